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
    /// Runtime
    /// </summary>
    [DataContract(Name = "Runtime")]
    public class Runtime : IValidatableObject
    {
        /// <summary>
        /// A Type of run time that can be deployed with the study
        /// </summary>
        /// <value>A Type of run time that can be deployed with the study</value>
        [DataMember(Name = "Type", IsRequired = true, EmitDefaultValue = true)]
        public string Type { get; set; }
        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected Runtime() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Runtime" /> class.
        /// </summary>
        /// <param name="revision">Revision of the run time (required).</param>
        /// <param name="createdAt">createdAt</param>
        /// <param name="changedAt">changedAt</param>
        /// <param name="files">Source files of the run time (required).</param>
        /// <param name="type">A Type of run time that can be deployed with the study (required).</param>
        public Runtime(string revision = default(string), DateTime createdAt = default(DateTime), DateTime changedAt = default(DateTime), List<FileHash> files = default(List<FileHash>), string type = default(string))
        {
            // to ensure "revision" is required (not null)
            if (revision == null)
            {
                // Keys of this type are capitalized ("Revision", "Files", "Type"), unlike several
                // models beside it. Renaming a DataMember changes the wire format.
                throw new ArgumentNullException("revision is a required property for Runtime and cannot be null");
            }
            this.Revision = revision;
            // CreatedAt and ChangedAt are not checked. Left at their default they hold
            // DateTime.MinValue (0001-01-01), and with EmitDefaultValue = true that value is still
            // written to JSON.
            this.CreatedAt = createdAt;
            this.ChangedAt = changedAt;
            // to ensure "files" is required (not null)
            if (files == null)
            {
                // An empty Files list passes; only null is rejected.
                throw new ArgumentNullException("files is a required property for Runtime and cannot be null");
            }
            this.Files = files;
            // to ensure "type" is required (not null)
            if (type == null)
            {
                throw new ArgumentNullException("type is a required property for Runtime and cannot be null");
            }
            // Type is declared above the constructors, but only its DataMember name decides its
            // JSON key.
            this.Type = type;
        }

        /// <summary>
        /// Revision of the run time
        /// </summary>
        /// <value>Revision of the run time</value>
        [DataMember(Name = "Revision", IsRequired = true, EmitDefaultValue = true)]
        public string Revision { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [DataMember(Name = "CreatedAt", IsRequired = true, EmitDefaultValue = true)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets ChangedAt
        /// </summary>
        [DataMember(Name = "ChangedAt", IsRequired = true, EmitDefaultValue = true)]
        public DateTime ChangedAt { get; set; }

        /// <summary>
        /// Source files of the run time
        /// </summary>
        /// <value>Source files of the run time</value>
        [DataMember(Name = "Files", IsRequired = true, EmitDefaultValue = true)]
        public List<FileHash> Files { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class Runtime {\n");
            s.Append("  Revision: ").Append(Revision).Append("\n");
            // DateTime is formatted with the current culture here, so this text differs between
            // machines.
            s.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            s.Append("  ChangedAt: ").Append(ChangedAt).Append("\n");
            s.Append("  Files: ").Append(Files).Append("\n");
            s.Append("  Type: ").Append(Type).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A missing required key fails deserialization. An explicit null is accepted, because
            // deserialization bypasses the constructor checks.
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
