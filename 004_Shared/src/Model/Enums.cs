namespace Alea.Shared.Model;

public enum AccessKeyState
{
}

public enum GroupType
{
    Class
}

public enum LogSource
{
}

public enum PageType
{
}

public enum SchoolType
{
    Unbekannt
}

public enum SchoolSource
{
    ALEA
}

public enum StudentSource
{
}

/// <summary>
/// State of a run, with the names and values of the assessment management service's RunState.
/// </summary>
public enum RunState
{
    /// <summary>
    /// Numbering starts at 1 to match the service's RunState, so 0 is no defined state.
    /// </summary>
    Created = 1,
    Released = 2,
    Executed = 3,
    ResultsAvailable = 4,
    Suppressed = 5
}
