/*
 * Carries the progress of a study download, where Progress counts toward ProgressMax, which
 * defaults to 100.
 */
namespace Alea.Shared.Model;

public class StudyUpdateState
{
    public const string Topic = "study-update/state";
    
    public string StudyToDownload { get; set; } = string.Empty;
    
    public bool IsDownloading { get; set; }
    
    public int ProgressMax { get; set; } = 100;

    public int Progress { get; set; }
}
