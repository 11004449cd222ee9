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
    /// Keys are PascalCase, and all four members are required.
    /// </summary>
    [DataContract(Name = "ItemContainer")]
    public class ItemContainer : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemContainer" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected ItemContainer() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemContainer" /> class.
        /// </summary>
        /// <param name="items">items (required).</param>
        /// <param name="runtimeVersion">runtimeVersion (required).</param>
        /// <param name="hashTable">hashTable (required).</param>
        /// <param name="typeRegistry">typeRegistry (required).</param>
        public ItemContainer(List<ItemDefinition> items = default(List<ItemDefinition>), string runtimeVersion = default(string), List<FileHash> hashTable = default(List<FileHash>), BlockTypeRegistry typeRegistry = default(BlockTypeRegistry))
        {
            // to ensure "items" is required (not null)
            if (items == null)
            {
                // Every parameter defaults to null, so a call that omits one throws. The checks
                // run in the order items, runtimeVersion, hashTable, typeRegistry. Empty lists
                // pass.
                throw new ArgumentNullException("items is a required property for ItemContainer and cannot be null");
            }
            else
            {
                this.Items = items;
            }
            // to ensure "runtimeVersion" is required (not null)
            if (runtimeVersion == null)
            {
                throw new ArgumentNullException("runtimeVersion is a required property for ItemContainer and cannot be null");
            }
            else
            {
                this.RuntimeVersion = runtimeVersion;
            }
            // to ensure "hashTable" is required (not null)
            if (hashTable == null)
            {
                throw new ArgumentNullException("hashTable is a required property for ItemContainer and cannot be null");
            }
            else
            {
                this.HashTable = hashTable;
            }
            // to ensure "typeRegistry" is required (not null)
            if (typeRegistry == null)
            {
                throw new ArgumentNullException("typeRegistry is a required property for ItemContainer and cannot be null");
            }
            else
            {
                // The lists and the registry are stored as the references passed in. Changes the
                // caller makes to them afterwards show through this instance.
                this.TypeRegistry = typeRegistry;
            }
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name = "Items", IsRequired = true, EmitDefaultValue = true)]
        public List<ItemDefinition> Items { get; set; }

        /// <summary>
        /// Gets or Sets RuntimeVersion
        /// </summary>
        [DataMember(Name = "RuntimeVersion", IsRequired = true, EmitDefaultValue = true)]
        public string RuntimeVersion { get; set; }

        /// <summary>
        /// Gets or Sets HashTable
        /// </summary>
        [DataMember(Name = "HashTable", IsRequired = true, EmitDefaultValue = true)]
        public List<FileHash> HashTable { get; set; }

        /// <summary>
        /// Gets or Sets TypeRegistry
        /// </summary>
        [DataMember(Name = "TypeRegistry", IsRequired = true, EmitDefaultValue = true)]
        public BlockTypeRegistry TypeRegistry { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Items and HashTable print as the list type name. TypeRegistry prints whatever its
            // own ToString returns.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ItemContainer {\n");
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  RuntimeVersion: ").Append(RuntimeVersion).Append("\n");
            sb.Append("  HashTable: ").Append(HashTable).Append("\n");
            sb.Append("  TypeRegistry: ").Append(TypeRegistry).Append("\n");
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
