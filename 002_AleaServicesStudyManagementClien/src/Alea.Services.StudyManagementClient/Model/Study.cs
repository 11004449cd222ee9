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
    /// Contains study data.
    /// </summary>
    [DataContract(Name = "Study")]
    public class Study : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected Study() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Study" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="rootName">rootName.</param>
        /// <param name="title">title.</param>
        /// <param name="subTitle">subTitle.</param>
        /// <param name="isDisabled">isDisabled (required) (default to false).</param>
        /// <param name="revision">revision (required).</param>
        /// <param name="created">created.</param>
        /// <param name="updated">updated.</param>
        public Study(string id = default(string), string name = default(string), string rootName = default(string), string title = default(string), string subTitle = default(string), bool isDisabled = false, string revision = default(string), DateTime created = default(DateTime), DateTime updated = default(DateTime))
        {
            // to ensure "id" is required (not null)
            if (id == null)
            {
                // Checks run id, name, revision in that order, and the first null is the one
                // reported. Empty strings pass all three.
                throw new ArgumentNullException("id is a required property for Study and cannot be null");
            }
            this.Id = id;
            // to ensure "name" is required (not null)
            if (name == null)
            {
                throw new ArgumentNullException("name is a required property for Study and cannot be null");
            }
            this.Name = name;
            // IsDisabled cannot be null, and false is both the default and "enabled". It is always
            // written, since EmitDefaultValue = true.
            this.IsDisabled = isDisabled;
            // to ensure "revision" is required (not null)
            if (revision == null)
            {
                throw new ArgumentNullException("revision is a required property for Study and cannot be null");
            }
            this.Revision = revision;
            // RootName, Title and SubTitle are optional. When null they are left out of the JSON;
            // an empty string is still written.
            this.RootName = rootName;
            this.Title = title;
            this.SubTitle = subTitle;
            // Created and Updated use EmitDefaultValue = false. Left at default(DateTime), which
            // is 0001-01-01T00:00:00, they drop the "created" and "updated" keys. Any other value,
            // however old, is written.
            this.Created = created;
            this.Updated = updated;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", IsRequired = true, EmitDefaultValue = true)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", IsRequired = true, EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets RootName
        /// </summary>
        [DataMember(Name = "rootName", EmitDefaultValue = false)]
        public string RootName { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets SubTitle
        /// </summary>
        [DataMember(Name = "subTitle", EmitDefaultValue = false)]
        public string SubTitle { get; set; }

        /// <summary>
        /// Gets or Sets IsDisabled
        /// </summary>
        [DataMember(Name = "isDisabled", IsRequired = true, EmitDefaultValue = true)]
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Gets or Sets Revision
        /// </summary>
        [DataMember(Name = "revision", IsRequired = true, EmitDefaultValue = true)]
        public string Revision { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or Sets Updated
        /// </summary>
        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime Updated { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class Study {\n");
            s.Append("  Id: ").Append(Id).Append("\n");
            s.Append("  Name: ").Append(Name).Append("\n");
            s.Append("  RootName: ").Append(RootName).Append("\n");
            s.Append("  Title: ").Append(Title).Append("\n");
            s.Append("  SubTitle: ").Append(SubTitle).Append("\n");
            s.Append("  IsDisabled: ").Append(IsDisabled).Append("\n");
            s.Append("  Revision: ").Append(Revision).Append("\n");
            // DateTime is formatted with the current culture here, so this text differs between
            // machines.
            s.Append("  Created: ").Append(Created).Append("\n");
            s.Append("  Updated: ").Append(Updated).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A missing "id", "name", "isDisabled" or "revision" key fails deserialization. An
            // explicit null is accepted, because deserialization bypasses the constructor checks.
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
