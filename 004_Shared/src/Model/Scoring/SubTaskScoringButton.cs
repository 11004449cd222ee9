/*
 * A labelled, indexed button carrying its own SubTaskScoring, held in SubTask.Buttons.
 */
namespace Alea.Shared.Model.Scoring
{
    public class SubTaskScoringButton
    {
        public string Text { get; set; } = string.Empty;
        public int Index { get; set; } = 0;
        public SubTaskScoring Scoring { get; set; } = new SubTaskScoring();
    }
}
