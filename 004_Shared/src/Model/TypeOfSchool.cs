/*
 * Describes a school type that may require a free-text description, and treats two types as equal
 * when their names match.
 */
using System.Text.Json.Serialization;
using JetBrains.Annotations;

namespace Alea.Shared.Model;

public class TypeOfSchool
{
    public string Name { get; set; } = string.Empty;

    public string Description { get; set; }

    public string HelperText { get; set; }

    public string DescriptionText { get; set; }

    public bool RequireDescription { get; set; }

    [JsonIgnore]
    public bool IsComplete => !RequireDescription || (RequireDescription && !string.IsNullOrEmpty(Description));

    [UsedImplicitly]
    public override bool Equals(object o)
    {
        return (o as TypeOfSchool)?.Name == Name;
    }

    [UsedImplicitly]
    public override int GetHashCode()
    {
        return Name.GetHashCode();
    }
}
