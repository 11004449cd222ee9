/*
 * Models a consent record whose completeness depends on its consent entries, pseudonym, state and
 * school type.
 */
using System;
using System.Linq;
using System.Text.Json.Serialization;
using Alea.Shared.Configuration;

namespace Alea.Shared.Model;

public class AleaConsent: ModelBase
{
    [JsonIgnore]
    public override string Id => Guid.Empty.ToString();

    public string Pseudonym { get; set; } = string.Empty;
        
    public string State { get; set; } = string.Empty;

    public TypeOfSchool TypeOfSchool { get; set; }

    public AccessKeyState KeyStatus { get; set; }
        
    /// <summary>
    /// False when any mandatory entry is not granted, when the pseudonym or state is blank, or when
    /// the school type is null or reports itself incomplete; entries marked optional never block
    /// completion.
    /// </summary>
    [JsonIgnore]
    public bool IsComplete => !ConsentConfig.Entries.Any(x => x.IsMandatory && !x.IsGranted) && 
                              !string.IsNullOrWhiteSpace(Pseudonym) &&
                              TypeOfSchool != null && TypeOfSchool.IsComplete && !string.IsNullOrWhiteSpace(State);
        
    public ConsentConfig ConsentConfig { get; set; } = new();
}

public class ConsentEntry
{
    public string Text { get; set; } = string.Empty;

    public bool IsMandatory { get; set; } = true; 

    public bool IsGranted { get; set; }
}
