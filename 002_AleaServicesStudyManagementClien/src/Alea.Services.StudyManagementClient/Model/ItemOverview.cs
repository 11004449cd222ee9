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
    /// Keys are camelCase, and all four members are required strings.
    /// </summary>
    [DataContract(Name = "ItemOverview")]
    public class ItemOverview : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemOverview" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected ItemOverview() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemOverview" /> class.
        /// </summary>
        /// <param name="itemId">itemId (required).</param>
        /// <param name="item">item (required).</param>
        /// <param name="task">task (required).</param>
        /// <param name="runtime">runtime (required).</param>
        public ItemOverview(string itemId = default(string), string item = default(string), string task = default(string), string runtime = default(string))
        {
            // to ensure "itemId" is required (not null)
            if (itemId == null)
            {
                // All parameters default to null, so new ItemOverview() throws here for itemId
                // first. The checks then run in the order item, task, runtime. Empty strings pass.
                throw new ArgumentNullException("itemId is a required property for ItemOverview and cannot be null");
            }
            else
            {
                this.ItemId = itemId;
            }
            // to ensure "item" is required (not null)
            if (item == null)
            {
                throw new ArgumentNullException("item is a required property for ItemOverview and cannot be null");
            }
            else
            {
                this.Item = item;
            }
            // to ensure "task" is required (not null)
            if (task == null)
            {
                throw new ArgumentNullException("task is a required property for ItemOverview and cannot be null");
            }
            else
            {
                this.Task = task;
            }
            // to ensure "runtime" is required (not null)
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime is a required property for ItemOverview and cannot be null");
            }
            else
            {
                this.Runtime = runtime;
            }
        }

        /// <summary>
        /// Gets or Sets ItemId
        /// </summary>
        [DataMember(Name = "itemId", IsRequired = true, EmitDefaultValue = true)]
        public string ItemId { get; set; }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [DataMember(Name = "item", IsRequired = true, EmitDefaultValue = true)]
        public string Item { get; set; }

        /// <summary>
        /// Gets or Sets Task
        /// </summary>
        [DataMember(Name = "task", IsRequired = true, EmitDefaultValue = true)]
        public string Task { get; set; }

        /// <summary>
        /// Gets or Sets Runtime
        /// </summary>
        [DataMember(Name = "runtime", IsRequired = true, EmitDefaultValue = true)]
        public string Runtime { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property, which can come from parsing or a setter, prints as nothing after
            // its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ItemOverview {\n");
            sb.Append("  ItemId: ").Append(ItemId).Append("\n");
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  Task: ").Append(Task).Append("\n");
            sb.Append("  Runtime: ").Append(Runtime).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // All four members are written even when null because EmitDefaultValue is true.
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
