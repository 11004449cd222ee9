/*
 * Fields common to player events; the assembly versions and study revision are filled in through
 * AppendVersionInformation.
 */
namespace Alea.Shared.Model.Player
{
    public class EventBase
    {
        public string SessionId { get; set; } = string.Empty;
        public SessionNavigationState Context { get; set; } = new();
        public DateTime Timestamp { get; set; }
        public List<AssemblyVersion> Assemblies { get; set; } = new();
        public string StudyRevision { get; set; } = string.Empty;

        /// <summary>
        /// Replaces both values; the caller's list itself is stored, not copied.
        /// </summary>
        public void AppendVersionInformation(List<AssemblyVersion> assemblies, string studyRevision)
        {
            Assemblies = assemblies;
            StudyRevision = studyRevision;
        }
    }
}
