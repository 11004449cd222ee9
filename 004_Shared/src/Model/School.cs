/*
 * Describes a school by identifier, name, location and federal state, with a consent flag, linked
 * content group ids, and a type and source that have fixed defaults.
 */
using System.Collections.Generic;

namespace Alea.Shared.Model;

public class School : ModelBase
{
    public SchoolType Schooltype { get; set; } = SchoolType.Unbekannt;
        
    public bool ConsentAvailable { get; set; }

    public string SchoolIdentifier { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Location { get; set; } = string.Empty;

    public string FederalState { get; set; } = string.Empty;

    public List<string> ContentGroupIds { get; set; } = new();
        
    public SchoolSource Source { get; set; } = SchoolSource.ALEA;
}
