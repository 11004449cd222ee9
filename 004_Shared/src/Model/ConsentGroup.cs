/*
 * Describes a named group of consents with its texts, file reference and lists of required and
 * optional consents. Groups count as equal when their names match, so hash-based collections treat
 * two groups with the same name as duplicates.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Alea.Shared.Model
{
    public class ConsentGroup : ModelBase
    {
        public string Name { get; set; } = string.Empty;
        public string FederalState { get; set; } = string.Empty;
        public string Headline { get; set; } = string.Empty;
        public string Prolog { get; set; } = string.Empty;
        public string Intermezzo { get; set; } = string.Empty;
        public string Epilog { get; set; } = string.Empty;
        public string StaticContentId { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;

        public bool IsConsentRequired { get; set; }

        public List<Consent> RequiredConsents { get; set; } = new();
        public List<Consent> OptionalConsents { get; set; } = new();

        /// <summary>
        /// Compares only Name; a null or non-ConsentGroup argument puts null on the left, which
        /// matches only when Name itself is null.
        /// </summary>
        public override bool Equals(object o)
        {
            return (o as ConsentGroup)?.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name?.GetHashCode() ?? 0;
        }

        [UsedImplicitly]
        public override string ToString()
        {
            return Name;
        }
    }
}
