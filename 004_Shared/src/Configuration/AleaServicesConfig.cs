/*
 * Holds one base address per Alea service or web app as a nullable string with no initializer, so
 * an address that is never set stays null.
 */
namespace Alea.Shared.Configuration;

/// <summary>
/// Base URLs of the Alea services and web apps, read from the section 'API'.
/// </summary>
public class AleaServicesConfig
{
    /// <summary>
    /// No property checks its value, so an empty, relative or malformed address is stored exactly
    /// as given.
    /// </summary>
    public string? AssessmentManagementApiUrl { get; set; }
    public string? ContentUrl { get; set; }
    public string? LogApiUrl { get; set; }
    public string? ResultApiUrl { get; set; }
    public string? StudyManagementApiUrl { get; set; }
    public string? StudentManagementApiUrl { get; set; }
    public string? GroupManagementApiUrl { get; set; }
    public string? PresentationManagementApiUrl { get; set; }
    public string? ContentGroupManagementApiUrl { get; set; }
    public string? StudentUrl { get; set; }
    public string? PlayerUrl { get; set; }
    public string? TeacherUrl { get; set; }
    public string? LoginUrl { get; set; }
    public string? VidisLoginUrl { get; set; }
    public string? SchoolManagementApiUrl { get; set; }
    public string? TeacherManagementApiUrl { get; set; }
    public string? StaticContentApiUrl { get; set; }
    public string? SupportApiUrl { get; set; }
}
