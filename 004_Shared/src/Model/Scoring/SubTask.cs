/*
 * One subtask of a scoring task, with its numbers, titles, type, layout boxes, scoring rules and
 * buttons.
 */
namespace Alea.Shared.Model.Scoring
{
    public class SubTask
    {
        public int Number { get; set; }
        public int TaskNumber { get; set; }
        public string Name { get; set; } = string.Empty;
        public string TaskTitle { get; set; } = string.Empty;
        public string SubTaskTitle { get; set; } = string.Empty;
        public SubTaskType Type { get; set; }
        /// <summary>
        /// Derived from Type and true only for SubTaskType.M. Having no setter, it is left out when
        /// serialized with JsonHelper's options.
        /// </summary>
        public bool IsManualCoding => Type == SubTaskType.M;
        public string ClassName { get; set; } = string.Empty;
        public Box Box { get; set; } = new Box();
        public List<SubTaskScoring> Scorings { get; set; } = new List<SubTaskScoring>();
        public List<SubTaskScoringButton> Buttons { get; set; } = new();
        public Box ButtonStartBox { get; set; } = new();
    }
}
