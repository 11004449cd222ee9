using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Alea.Services.StudyManagementClient.Client.OpenAPIDateConverter;

namespace Alea.Services.StudyManagementClient.Model
{
    /// <summary>
    /// Recommendation
    /// </summary>
    [DataContract(Name = "Recommendation")]
    public class Recommendation : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected Recommendation() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Recommendation" /> class.
        /// </summary>
        /// <param name="primary">primary (required) (default to &quot;&quot;).</param>
        /// <param name="accentuation">accentuation (default to &quot;&quot;).</param>
        public Recommendation(string primary = "", string accentuation = "")
        {
            // to ensure "primary" is required (not null)
            if (primary == null)
            {
                // Only an explicit null is rejected. The default empty string passes, so a
                // Recommendation with no primary text is accepted.
                throw new ArgumentNullException("primary is a required property for Recommendation and cannot be null");
            }
            this.Primary = primary;
            // Null becomes an empty string. EmitDefaultValue = false only drops null, so an empty
            // Accentuation is still written as "accentuation": "".
            this.Accentuation = accentuation ?? "";
        }

        /// <summary>
        /// Gets or Sets Primary
        /// </summary>
        [DataMember(Name = "primary", IsRequired = true, EmitDefaultValue = true)]
        public string Primary { get; set; }

        /// <summary>
        /// Gets or Sets Accentuation
        /// </summary>
        [DataMember(Name = "accentuation", EmitDefaultValue = false)]
        public string Accentuation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class Recommendation {\n");
            s.Append("  Primary: ").Append(Primary).Append("\n");
            s.Append("  Accentuation: ").Append(Accentuation).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Instances deserialized through the protected constructor skip the checks above.
            // Accentuation may then be null, and it is left out of the JSON.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; no property rules are enforced.
            yield break;
        }
    }

}
