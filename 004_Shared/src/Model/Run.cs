using System;
using System.Text.Json.Serialization;

namespace Alea.Shared.Model;

/// <summary>
/// A run is a user session.
/// </summary>
public class Run : ModelBase
{
    /// <summary>
    /// Id of the corresponding study
    /// </summary>
    public string StudyId { get; set; } = string.Empty;

    /// <summary>
    /// Empty until assigned.
    /// </summary>
    public string GroupId { get; set; } = string.Empty;

    /// <summary>
    /// The run's displayed name, usually consumed by the front-end.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Date and time when this run is automatically (recommended) blocked from further execution
    /// </summary>
    public DateTime Expires { get; set; } = DateTime.MaxValue;

    /// <summary>
    /// New runs start as Executed unless set otherwise.
    /// </summary>
    public RunState State { get; set; } = RunState.Executed;

    /// <summary>
    /// Date and time when this run is scheduled for execution. By convention: default when not set
    /// </summary>
    public DateTime Scheduled { get; set; }

    /// <summary>
    /// This marks the run as not executable (suppressed) when the reason is set.
    /// </summary>
    [JsonIgnore]
    public bool IsSuppressed => !string.IsNullOrWhiteSpace(SuppressReason);
        
    /// <summary>
    /// Starts true, so a run counts as having unscored manual tasks until this is cleared.
    /// </summary>
    public bool HasUnscoredManualCodingTasks { get; set; } = true;

    /// <summary>
    /// Blank or whitespace means the run is not suppressed.
    /// </summary>
    public string SuppressReason { get; set; } = string.Empty;
}
