/*
 * Defines a code book entry with its sub tasks, and the scored result of one sub task. A
 * ScoredSubTask is built either from a matched SubTaskScoring, which copies its codes and keys and
 * sets the type to CodeBook, or from an unknown hit, which sets the type to Unscored. IsChanged
 * compares only the hit condition and the code, whereas Equals and GetHashCode cover every field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Alea.Shared.Model.Scoring;

public class CodeBookEntry
{
    public string Id { get; set; } = Guid.NewGuid().ToString();

    public string ItemId { get; set; } = string.Empty;

    public string ItemName { get; set; } = string.Empty;

    public string TaskName { get; set; } = "Task01"; // Default

    public string Runtime { get; set; } = "9.8.0"; // Default

    public List<SubTask> SubTasks { get; set; } = [];
    
    /// <summary>
    /// Returns the first sub task whose Number matches, or null when none does.
    /// </summary>
    public SubTask GetSubTask(int number)
    {
        return SubTasks.FirstOrDefault(t => t.Number == number);
    }
}

public class ScoredSubTask
{
    public string CodeBookEntryId { get; set; } = string.Empty;

    public ScoringType ScoringType { get; set; }

    public int SubTaskNumber { get; set; }

    public SubTaskScoring Scoring { get; set; } = new();

    public bool IsRawResult { get; set; }

    public bool IsSummary { get; set; }

    public bool ContainsPersonalOrOffensiveContent { get; set; }

    public string Comment { get; set; } = string.Empty;

    public ScoredSubTask()
    {
    }

    public ScoredSubTask(string codeBookEntryId, int subTaskNumber, SubTaskScoring scoring,
        string itemBuilderItem, string itemBuilderTask, string className, string resultText)
    {
        ScoringType = ScoringType.CodeBook;
        CodeBookEntryId = codeBookEntryId;
        SubTaskNumber = subTaskNumber;
        // A new SubTaskScoring is built instead of the argument being stored, so item, task, class
        // name and result text come from the parameters while the codes and summary keys come from
        // scoring.
        Scoring = new SubTaskScoring
        {
            ItemBuilderItem = itemBuilderItem,
            ItemBuilderTask = itemBuilderTask,
            ClassName = className,
            HitCondition = scoring.HitCondition,
            ResultText = resultText,
            Code = scoring.Code,
            DiagnosisId = scoring.DiagnosisId,
            ErrorDescriptionId = scoring.ErrorDescriptionId,
            RecommendationId = scoring.RecommendationId,
            SummaryKeysH = scoring.SummaryKeysH,
            SummaryKeysV = scoring.SummaryKeysV,
            SummaryKeysX = scoring.SummaryKeysX
        };
    }

    public ScoredSubTask(string unknownHit, string itemBuilderItem, string itemBuilderTask, string className,
        string resultText)
    {
        // CodeBookEntryId stays empty and SubTaskNumber stays zero here; the unmatched hit is kept
        // as the hit condition.
        ScoringType = ScoringType.Unscored;
        Scoring = new SubTaskScoring
        {
            ItemBuilderItem = itemBuilderItem,
            ItemBuilderTask = itemBuilderTask,
            ClassName = className,
            HitCondition = unknownHit,
            ResultText = resultText
        };
    }

    public bool IsChanged(ScoredSubTask otherSubTask)
    {
        // Two results with the same hit condition and code count as unchanged even when their
        // comments, flags or other scoring fields differ.
        return Scoring.HitCondition != otherSubTask.Scoring.HitCondition ||
               Scoring.Code != otherSubTask.Scoring.Code;
    }

    public override bool Equals(object obj)
    {
        // Objects of a derived type never equal a base instance, because their runtime types must
        // match.
        if (obj == null || GetType() != obj.GetType())
            return false;

        var other = (ScoredSubTask)obj;

        return CodeBookEntryId == other.CodeBookEntryId &&
               SubTaskNumber == other.SubTaskNumber &&
               IsRawResult == other.IsRawResult &&
               IsSummary == other.IsSummary &&
               ContainsPersonalOrOffensiveContent == other.ContainsPersonalOrOffensiveContent &&
               Comment.Equals(other.Comment) &&
               ScoringType == other.ScoringType &&
               Scoring.Equals(other.Scoring);
    }

    public override int GetHashCode()
    {
        // Combines the same fields that Equals compares, so equal objects hash alike as long as
        // Scoring's hash agrees with its Equals.
        return HashCode.Combine(CodeBookEntryId, SubTaskNumber, Scoring, IsRawResult, IsSummary,
            ContainsPersonalOrOffensiveContent, Comment, ScoringType);
    }

    public override string ToString()
    {
        return $"CodeBookEntryId: {CodeBookEntryId} | SubTaskNumber:{SubTaskNumber}";
    }
}
