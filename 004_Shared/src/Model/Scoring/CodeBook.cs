using System;
using System.Collections.Generic;
using System.Linq;

namespace Alea.Shared.Model.Scoring
{
    public class CodeBook : ModelBase
    {
        public string StudyId { get; set; } = string.Empty;

        /// <summary>
        /// True if any subtask in any entry needs manual coding; an empty code book gives false.
        /// </summary>
        public bool HasManualCodingTasks => CodeBookEntries.Any(c => c.SubTasks.Any(s => s.IsManualCoding));

        /// <summary>All entries are called codes.Each entry decorates a testing task.</summary>
        public List<CodeBookEntry> CodeBookEntries { get; set; } = [];

        /// <summary>Error Descriptions in the studies' language</summary>
        public Dictionary<string, string> ErrorDescriptions { get; set; } = [];

        /// <summary>Diagnoses in the studies' language</summary>
        public Dictionary<string, string> Diagnoses { get; set; } = [];

        /// <summary>Recommendations in the studies' language</summary>
        public Dictionary<string, string> Recommendations { get; set; } = [];

        /// <summary>For the summary task FTV - Keys for vertically calculated areas (lines, columns)</summary>
        public List<SummaryStrings> SummaryStringsV { get; set; } = [];
        
        /// <summary>For the summary task FTV - Keys for horizontally calculated areas (rows)</summary>
        public List<SummaryStrings> SummaryStringsH { get; set; } = [];

        /// <summary>For the summary task FTV - Compound Recommendations from multiple error categories</summary>
        public Dictionary<string, string> SummaryRecommendations { get; set; } = [];

        /// <summary>For the recommendation task FTV - Manipulations to recommendation texts</summary>
        public List<RecommendationTask> RecommendationsTasks { get; set; } = [];

        /// <summary>For the recommendation task FTV - Maps Countings page/rec to the respective pdf</summary>
        public string RecommendationFile { get; set; } = string.Empty;
        
        /// <summary>For the versioning - Read this from Summary pdf result</summary>
        public string VersionInfo { get; set; } = string.Empty;
        
        public CodeBookEntry GetCodeBookEntry(string entryId)
        {
            // Returns null when no entry has this Id, and the first match if Ids repeat.
            return CodeBookEntries.FirstOrDefault(e => e.Id == entryId);
        }

        public string GetErrorDescription(string errorDescriptionId)
        {
            // Returns null for an unknown key; a null key throws ArgumentNullException.
            return ErrorDescriptions.GetValueOrDefault(errorDescriptionId);
        }

        public string GetDiagnosis(string diagnosisId)
        {
            return Diagnoses.GetValueOrDefault(diagnosisId);
        }

        public string GetRecommendation(string recommendationId)
        {
            return Recommendations.GetValueOrDefault(recommendationId);
        }

        public CodeBookEntry GetNextCodeBookEntry(CodeBookEntry codeBookEntry)
        {
            // A null entry restarts at the first entry, or null for an empty code book.
            if (codeBookEntry == null)
                return CodeBookEntries.FirstOrDefault();

            // We are in a sorted list, so lookup is enough for finding the next codeBookEntry
            var foundMatch = false;
            foreach (var entry in CodeBookEntries)
            {
                if (foundMatch)
                    return entry;

                // Reference comparison: an equal-looking entry from another instance is not found,
                // and the result is null.
                if (codeBookEntry == entry)
                    foundMatch = true;
            }
            return null;
        }

        public CodeBookEntry GetPreviousCodeBookEntry(CodeBookEntry codeBookEntry)
        {
            // A null entry starts from the last entry. The first entry or an unknown one yields
            // null.
            if (codeBookEntry == null)
                return CodeBookEntries.LastOrDefault();

            var foundMatch = false;
            foreach (var entry in CodeBookEntries.AsEnumerable().Reverse())
            {
                if (foundMatch)
                    return entry;

                if (codeBookEntry == entry)
                    foundMatch = true;
            }
            return null;
        }

        public List<TaskDescription> GetTasks()
        {
            // Subtasks are grouped by TaskNumber. The first subtask seen sets the title, and each
            // later one only raises the count.
            var taskDescription = new Dictionary<int, TaskDescription>();
            var entries = CodeBookEntries.SelectMany(entry => entry.SubTasks);

            foreach (var subTask in entries)
                if (taskDescription.ContainsKey(subTask.TaskNumber))
                    taskDescription[subTask.TaskNumber].SubTaskCount++;
                else
                    taskDescription.Add(subTask.TaskNumber, new TaskDescription()
                    {
                        TaskTitle = string.Join(" ", subTask.TaskTitle.Split(" ").Skip(1)),
                        TaskNumber = subTask.TaskNumber,
                        SubTaskCount = 1
                    });

            return taskDescription.Values.ToList();
        }
    }
    
    /// <summary>
    /// One task with the number of its subtasks across all entries.
    /// </summary>
    public class TaskDescription
    {
        public int TaskNumber { get; set; }

        public string TaskTitle { get; set; } = string.Empty;

        public int SubTaskCount { get; set; }
    }

    public class RecommendationTask
    {
        public int Page { get; set; }
        public string Name { get; set; } = string.Empty;
        public List<Recommendation> Recommendations { get; set; } = new();
    }

    public class Recommendation
    {
        public string Primary { get; set; } = string.Empty;
        public string Accentuation { get; set; } = string.Empty;
    }
}
