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
    /// SessionEndSettings
    /// </summary>
    [DataContract(Name = "SessionEndSettings")]
    public class SessionEndSettings : IValidatableObject
    {
        /// <summary>
        /// Type of the session end actions
        /// </summary>
        /// <value>Type of the session end actions</value>
        [DataMember(Name = "Type", IsRequired = true, EmitDefaultValue = true)]
        public string Type { get; set; }
        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected SessionEndSettings() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionEndSettings" /> class.
        /// </summary>
        /// <param name="type">Type of the session end actions (required).</param>
        /// <param name="url">Url of the web page (required).</param>
        /// <param name="message">message.</param>
        /// <param name="itemId">itemId.</param>
        /// <param name="itemName">itemName.</param>
        public SessionEndSettings(string type = default(string), string url = default(string), string message = default(string), string itemId = default(string), string itemName = default(string))
        {
            // to ensure "type" is required (not null)
            if (type == null)
            {
                // Type and Url are the only checked arguments, and an empty string passes for
                // both.
                throw new ArgumentNullException("type is a required property for SessionEndSettings and cannot be null");
            }
            this.Type = type;
            // to ensure "url" is required (not null)
            if (url == null)
            {
                throw new ArgumentNullException("url is a required property for SessionEndSettings and cannot be null");
            }
            this.Url = url;
            // Message, ItemId and ItemName may stay null. With EmitDefaultValue = false a null is
            // left out of the JSON entirely, while an empty string is written.
            this.Message = message;
            this.ItemId = itemId;
            this.ItemName = itemName;
        }

        /// <summary>
        /// Url of the web page
        /// </summary>
        /// <value>Url of the web page</value>
        [DataMember(Name = "Url", IsRequired = true, EmitDefaultValue = true)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name = "Message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets ItemId
        /// </summary>
        [DataMember(Name = "ItemId", EmitDefaultValue = false)]
        public string ItemId { get; set; }

        /// <summary>
        /// Gets or Sets ItemName
        /// </summary>
        [DataMember(Name = "ItemName", EmitDefaultValue = false)]
        public string ItemName { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class SessionEndSettings {\n");
            s.Append("  Type: ").Append(Type).Append("\n");
            s.Append("  Url: ").Append(Url).Append("\n");
            // StringBuilder.Append(null) adds nothing, so an unset optional field shows as an
            // empty value after its label.
            s.Append("  Message: ").Append(Message).Append("\n");
            s.Append("  ItemId: ").Append(ItemId).Append("\n");
            s.Append("  ItemName: ").Append(ItemName).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys use the capitalized DataMember names ("Type", "Url", "Message", "ItemId",
            // "ItemName"). Deserialized instances skip the constructor checks, so Type or Url may
            // be null there.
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
