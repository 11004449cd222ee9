using System;
using System.Text.Json.Serialization;
using SoftwareDriven.Persistence;

namespace Alea.Shared.Model;

/// <summary>
/// Both timestamps take local time at construction; nothing here refreshes Updated on change.
/// </summary>
public class ModelBase : PersistenceModelBase
{
    /// <summary>
    /// Timestamp is the DateTime that is set when this object is initially created.
    /// </summary>
    public DateTime Created { get; set; } = DateTime.Now;

    /// <summary>
    /// Timestamp is the DateTime that is set when this object was updated.
    /// </summary>
    public DateTime Updated { get; set; } = DateTime.Now;
}
