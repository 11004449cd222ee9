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
    /// Keys are PascalCase, and every member is required.
    /// </summary>
    [DataContract(Name = "ItemDefinition")]
    public class ItemDefinition : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemDefinition" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected ItemDefinition() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemDefinition" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="task">task (required).</param>
        /// <param name="tags">tags (required).</param>
        /// <param name="revision">revision (required).</param>
        /// <param name="runtimeVersion">runtimeVersion (required).</param>
        /// <param name="typeName">typeName (required).</param>
        /// <param name="itemWidth">itemWidth (required).</param>
        /// <param name="itemHeight">itemHeight (required).</param>
        public ItemDefinition(string id = default(string), string name = default(string), string task = default(string), List<string> tags = default(List<string>), string revision = default(string), string runtimeVersion = default(string), string typeName = default(string), int itemWidth = default(int), int itemHeight = default(int))
        {
            // to ensure "id" is required (not null)
            if (id == null)
            {
                // The string and list parameters default to null, so each must be passed. They are
                // checked in the order id, name, task, tags, revision, runtimeVersion, typeName,
                // and the first null one is reported.
                throw new ArgumentNullException("id is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.Id = id;
            }
            // to ensure "name" is required (not null)
            if (name == null)
            {
                throw new ArgumentNullException("name is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.Name = name;
            }
            // to ensure "task" is required (not null)
            if (task == null)
            {
                throw new ArgumentNullException("task is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.Task = task;
            }
            // to ensure "tags" is required (not null)
            if (tags == null)
            {
                // An empty tags list passes; only null is rejected. Entries inside the list are
                // not checked, so a null tag is kept.
                throw new ArgumentNullException("tags is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.Tags = tags;
            }
            // to ensure "revision" is required (not null)
            if (revision == null)
            {
                throw new ArgumentNullException("revision is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.Revision = revision;
            }
            // to ensure "runtimeVersion" is required (not null)
            if (runtimeVersion == null)
            {
                throw new ArgumentNullException("runtimeVersion is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.RuntimeVersion = runtimeVersion;
            }
            // to ensure "typeName" is required (not null)
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName is a required property for ItemDefinition and cannot be null");
            }
            else
            {
                this.TypeName = typeName;
            }
            // The width and height are not range-checked. An omitted value becomes 0, and 0 or
            // negative values are kept and written to JSON because EmitDefaultValue is true.
            this.ItemWidth = itemWidth;
            this.ItemHeight = itemHeight;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", IsRequired = true, EmitDefaultValue = true)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true, EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Task
        /// </summary>
        [DataMember(Name = "Task", IsRequired = true, EmitDefaultValue = true)]
        public string Task { get; set; }

        /// <summary>
        /// Gets or Sets Tags
        /// </summary>
        [DataMember(Name = "Tags", IsRequired = true, EmitDefaultValue = true)]
        public List<string> Tags { get; set; }

        /// <summary>
        /// Gets or Sets Revision
        /// </summary>
        [DataMember(Name = "Revision", IsRequired = true, EmitDefaultValue = true)]
        public string Revision { get; set; }

        /// <summary>
        /// Gets or Sets RuntimeVersion
        /// </summary>
        [DataMember(Name = "RuntimeVersion", IsRequired = true, EmitDefaultValue = true)]
        public string RuntimeVersion { get; set; }

        /// <summary>
        /// Gets or Sets TypeName
        /// </summary>
        [DataMember(Name = "TypeName", IsRequired = true, EmitDefaultValue = true)]
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or Sets ItemWidth
        /// </summary>
        [DataMember(Name = "ItemWidth", IsRequired = true, EmitDefaultValue = true)]
        public int ItemWidth { get; set; }

        /// <summary>
        /// Gets or Sets ItemHeight
        /// </summary>
        [DataMember(Name = "ItemHeight", IsRequired = true, EmitDefaultValue = true)]
        public int ItemHeight { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Tags prints as the list type name, not the tag values; the integers print as plain
            // numbers.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ItemDefinition {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Task: ").Append(Task).Append("\n");
            sb.Append("  Tags: ").Append(Tags).Append("\n");
            sb.Append("  Revision: ").Append(Revision).Append("\n");
            sb.Append("  RuntimeVersion: ").Append(RuntimeVersion).Append("\n");
            sb.Append("  TypeName: ").Append(TypeName).Append("\n");
            sb.Append("  ItemWidth: ").Append(ItemWidth).Append("\n");
            sb.Append("  ItemHeight: ").Append(ItemHeight).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Every member is written, including nulls set through the setters and 0 sizes.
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
