/*
 * Diagnosis and recommendation texts, each with a detail variant, grouped under one Key and all
 * empty by default.
 */
namespace Alea.Shared.Model.Scoring
{
    public class SummaryStrings
    {
        public string Key { get; set; } = string.Empty;
        public string Diagnosis { get; set; } = string.Empty;
        public string DiagnosisDetail { get; set; } = string.Empty;
        public string Recommendation { get; set; } = string.Empty;
        public string RecommendationDetail { get; set; } = string.Empty;
    }
}
