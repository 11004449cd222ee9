using Microsoft.Extensions.Logging;
using System;
using SoftwareDriven.Persistence;

namespace Alea.Shared.Model;

/// <summary>
/// Represents an entry within the student attempts log.
/// </summary>
public class LogEvent: PersistenceModelBase
{
    /// <summary>
    /// Timestamp when the event was generated.
    /// </summary>
    public DateTime Timestamp { get; set; } = DateTime.Now;

    /// <summary>
    /// The log source where the event was created.
    /// </summary>
    public LogSource Source { get; set; }

    /// <summary>
    /// The log level of this event.
    /// </summary>
    public LogLevel Level { get; set; }

    /// <summary>
    /// Type of event, used for filtering.
    /// </summary>
    public string Type { get; set; } = string.Empty;

    /// <summary>
    /// Log data body, can contain references to additional records. 
    /// </summary>
    public string Data { get; set; }

    /// <summary>
    /// When the source is user-centric, this field contains the user (student) identifier.
    /// </summary>
    public string UserId { get; set; }
}
