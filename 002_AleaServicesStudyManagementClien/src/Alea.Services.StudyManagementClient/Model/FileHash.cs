using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Alea.Services.StudyManagementClient.Model
{
    /// <summary>
    /// Keys are PascalCase. Name and Hash are required, and Size is optional.
    /// </summary>
    [DataContract(Name = "FileHash")]
    public class FileHash : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileHash" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected FileHash() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileHash" /> class.
        /// </summary>
        /// <param name="name">name (required).</param>
        /// <param name="hash">hash (required).</param>
        /// <param name="size">size.</param>
        public FileHash(string name = default(string), string hash = default(string), int size = default(int))
        {
            // to ensure "name" is required (not null)
            if (name == null)
            {
                // Both strings default to null, so a call that omits either one throws, with name
                // checked first. The content of hash is not checked, so an empty string passes.
                throw new ArgumentNullException("name is a required property for FileHash and cannot be null");
            }
            else
            {
                this.Name = name;
            }
            // to ensure "hash" is required (not null)
            if (hash == null)
            {
                throw new ArgumentNullException("hash is a required property for FileHash and cannot be null");
            }
            else
            {
                this.Hash = hash;
            }
            // Size is not range-checked, so negative values are kept. Because EmitDefaultValue is
            // false, a Size of 0 is left out of JSON: new FileHash("a", "h") serializes with only
            // Name and Hash. A reader then gets 0 again, since that is the default of int.
            this.Size = size;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true, EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Hash
        /// </summary>
        [DataMember(Name = "Hash", IsRequired = true, EmitDefaultValue = true)]
        public string Hash { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name = "Size", EmitDefaultValue = false)]
        public int Size { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Size prints as its number, including 0, even though ToJson omits 0.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FileHash {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Hash: ").Append(Hash).Append("\n");
            sb.Append("  Size: ").Append(Size).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }
}
