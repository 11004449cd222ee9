/*
 * Extends a student detail with a login, an acronym and consent flags, and converts to and from
 * the plain detail form.
 */
using System.Text.Json.Serialization;

namespace Alea.Shared.Model;

public class Student : StudentDetail
{
    public string Login { get; set; } = string.Empty;

    public string Akronym { get; set; } = string.Empty;

    public string DistinguishHelper { get; set; } = string.Empty;

    public bool IsParentConsentAvailable { get; set; } = true;
        
    public bool IsSocioDemoConsentAvailable { get; set; }
        
    public bool IsResearchIdConsentAvailable { get; set; }
        
    public StudentSource Source { get; set; }

    [JsonIgnore]
    public override string DisplayName
    {
        // Falls back to the acronym and the distinguish helper joined by a space when the base
        // display name is blank.
        get => string.IsNullOrWhiteSpace(base.DisplayName) ? Akronym + " " + DistinguishHelper : base.DisplayName;
    }
        
    [JsonIgnore]
    public StudentDetail Detail => new()
    {
        Id = Id,
        Created = Created,
        Updated = Updated,
        Name = Name,
        FirstName = FirstName
    };

    public void AddDetail(StudentDetail detail)
    {
        FirstName = detail.FirstName;
        Name = detail.Name;
    }
}
