using System.Collections.Generic;
using Alea.Shared.Model;

namespace Alea.Shared.Configuration;

/// <summary>
/// The consent entries a user is asked for.
/// </summary>
public class ConsentConfig
{
    /// <summary>
    /// Starts empty, so a missing section yields no entries, not null.
    /// </summary>
    public List<ConsentEntry> Entries { get; set; } = new();
}
