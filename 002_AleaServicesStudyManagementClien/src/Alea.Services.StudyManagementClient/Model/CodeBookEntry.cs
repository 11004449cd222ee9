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
    /// With [DataContract] on the class, Newtonsoft.Json reads and writes only the [DataMember]
    /// properties, under the Name given there. Changing a Name changes the JSON key; renaming a
    /// property does not. A member with IsRequired set must be present as a key when parsing, but
    /// an explicit null value is accepted.
    /// </summary>
    [DataContract(Name = "CodeBookEntry")]
    public class CodeBookEntry : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CodeBookEntry" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected CodeBookEntry() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="CodeBookEntry" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="itemId">itemId (required).</param>
        /// <param name="itemName">itemName (required).</param>
        /// <param name="taskName">taskName (required) (default to &quot;Task01&quot;).</param>
        /// <param name="runtime">runtime (required) (default to &quot;9.8.0&quot;).</param>
        /// <param name="subTasks">subTasks (required).</param>
        public CodeBookEntry(string id = @"", string itemId = @"", string itemName = @"", string taskName = @"Task01", string runtime = @"9.8.0", List<SubTask> subTasks = default(List<SubTask>))
        {
            // to ensure "id" is required (not null)
            if (id == null)
            {
                // Only null is rejected, so an empty id such as the default "" passes. Parsed
                // instances never reach these checks because Newtonsoft.Json uses the protected
                // constructor. The public setters also accept null, so these properties can still
                // be null later.
                throw new ArgumentNullException("id is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.Id = id;
            }
            // to ensure "itemId" is required (not null)
            if (itemId == null)
            {
                throw new ArgumentNullException("itemId is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.ItemId = itemId;
            }
            // to ensure "itemName" is required (not null)
            if (itemName == null)
            {
                throw new ArgumentNullException("itemName is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.ItemName = itemName;
            }
            // to ensure "taskName" is required (not null)
            if (taskName == null)
            {
                throw new ArgumentNullException("taskName is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.TaskName = taskName;
            }
            // to ensure "runtime" is required (not null)
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.Runtime = runtime;
            }
            // to ensure "subTasks" is required (not null)
            if (subTasks == null)
            {
                // subTasks is the only parameter whose default is null, so new CodeBookEntry()
                // with no arguments throws here. An empty list is accepted.
                throw new ArgumentNullException("subTasks is a required property for CodeBookEntry and cannot be null");
            }
            else
            {
                this.SubTasks = subTasks;
            }
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", IsRequired = true, EmitDefaultValue = true)]
        public string Id { get; set; }
        /// <summary>
        /// Gets or Sets ItemId
        /// </summary>
        [DataMember(Name = "itemId", IsRequired = true, EmitDefaultValue = true)]
        public string ItemId { get; set; }
        /// <summary>
        /// Gets or Sets ItemName
        /// </summary>
        [DataMember(Name = "itemName", IsRequired = true, EmitDefaultValue = true)]
        public string ItemName { get; set; }
        /// <summary>
        /// Gets or Sets TaskName
        /// </summary>
        [DataMember(Name = "taskName", IsRequired = true, EmitDefaultValue = true)]
        public string TaskName { get; set; }
        /// <summary>
        /// Gets or Sets Runtime
        /// </summary>
        [DataMember(Name = "runtime", IsRequired = true, EmitDefaultValue = true)]
        public string Runtime { get; set; }
        /// <summary>
        /// Gets or Sets SubTasks
        /// </summary>
        [DataMember(Name = "subTasks", IsRequired = true, EmitDefaultValue = true)]
        public List<SubTask> SubTasks { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Append(SubTasks) prints the list's type name, not its entries. A null string appends
            // nothing, which leaves the label alone on its line, for example "  Id: ".
            StringBuilder sb = new StringBuilder();
            sb.Append("class CodeBookEntry {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ItemId: ").Append(ItemId).Append("\n");
            sb.Append("  ItemName: ").Append(ItemName).Append("\n");
            sb.Append("  TaskName: ").Append(TaskName).Append("\n");
            sb.Append("  Runtime: ").Append(Runtime).Append("\n");
            sb.Append("  SubTasks: ").Append(SubTasks).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only [DataMember] properties appear in the output. Required ones are written even
            // when null because EmitDefaultValue is true.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // This adds no results, so object-level validation of this type never fails.
            yield break;
        }
    }
}
