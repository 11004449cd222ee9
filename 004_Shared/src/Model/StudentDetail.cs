namespace Alea.Shared.Model;

/// <summary>
/// The personal details of a student.
/// </summary>
public class StudentDetail : ModelBase
{
    /// <summary>
    /// Both names default to empty strings rather than null.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    public string FirstName { get; set; } = string.Empty;
}
