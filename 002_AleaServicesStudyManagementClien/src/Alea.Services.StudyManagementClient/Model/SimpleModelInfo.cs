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
    /// SimpleModelInfo
    /// </summary>
    [DataContract(Name = "SimpleModelInfo")]
    public class SimpleModelInfo : IValidatableObject
    {
        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected SimpleModelInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleModelInfo" /> class.
        /// </summary>
        /// <param name="name">Name of the model (required).</param>
        public SimpleModelInfo(string name = default(string))
        {
            // to ensure "name" is required (not null)
            if (name == null)
            {
                // Only null is rejected; an empty name is accepted.
                throw new ArgumentNullException("name is a required property for SimpleModelInfo and cannot be null");
            }
            this.Name = name;
        }

        /// <summary>
        /// Name of the model
        /// </summary>
        /// <value>Name of the model</value>
        [DataMember(Name = "name", IsRequired = true, EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class SimpleModelInfo {\n");
            s.Append("  Name: ").Append(Name).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The key is the lower-case "name". A JSON object without it fails deserialization,
            // but "name": null is accepted and bypasses the check above.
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
