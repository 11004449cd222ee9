/*
 * One scoring rule: the item and task it refers to, a hit condition, a result text, ids for error
 * description, diagnosis and recommendation, a code, and three lists of summary keys that all
 * start empty.
 */
namespace Alea.Shared.Model.Scoring
{
    public class SubTaskScoring
    {
        public string ItemBuilderItem { get; set; } = string.Empty;
        public string ItemBuilderTask { get; set; } = string.Empty;
        public string ClassName { get; set; } = string.Empty;
        public string HitCondition { get; set; } = string.Empty;
        public string ResultText { get; set; } = string.Empty;
        public string ErrorDescriptionId { get; set; } = string.Empty;
        public string DiagnosisId { get; set; } = string.Empty;
        public string RecommendationId { get; set; } = string.Empty;
        /// <summary>
        /// Stays NoItemScore when no code is set or deserialized.
        /// </summary>
        public SubTaskScoringCode Code { get; set; } = SubTaskScoringCode.NoItemScore;

        public List<string> SummaryKeysH { get; set; } = new List<string>();
        public List<string> SummaryKeysV { get; set; } = new List<string>();
        public List<string> SummaryKeysX { get; set; } = new List<string>();
    }
}
