/*
 * Holds a teacher account's username, acronym, source, research id, school identifier, status
 * flags and creation time; it does not derive from ModelBase.
 */
using System;
using System.Text.Json.Serialization;
using JetBrains.Annotations;

namespace Alea.Shared.Model;

public class Teacher
{
    public string Username { get; set; } = string.Empty;

    public string Acronym { get; set; } = string.Empty;

    public string Source { get; set; } = string.Empty;

    public string ResearchId { get; set; } = string.Empty;

    public string SchoolIdentifier { get; set; } = string.Empty;

    public bool IsEnabled { get; set; }

    public bool EmailVerified { get; set; }

    public DateTime Created { get; set; }
}
