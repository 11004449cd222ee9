/*
 * Scoring enums with implicit values from zero, so each first member is its type's default.
 */
namespace Alea.Shared.Model.Scoring;

public enum ScoringType
{
    CodeBook,
    Unscored
}

public enum SubTaskType
{
    M
}

public enum SubTaskScoringCode
{
    NoItemScore
}
