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
    /// JSON keys for this type are camelCase. RootName, Title, Description and ItemContainers are
    /// the only optional members, and they are the only ones the public constructor does not
    /// null-check.
    /// </summary>
    [DataContract(Name = "DeployedStudy")]
    public class DeployedStudy : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeployedStudy" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected DeployedStudy() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DeployedStudy" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="rootId">rootId (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="rootName">rootName.</param>
        /// <param name="title">title.</param>
        /// <param name="description">description.</param>
        /// <param name="revision">revision (required).</param>
        /// <param name="isOnline">isOnline (required).</param>
        /// <param name="isPreliminary">isPreliminary (required).</param>
        /// <param name="assets">assets (required).</param>
        /// <param name="runtimes">runtimes (required).</param>
        /// <param name="itemContainers">itemContainers.</param>
        /// <param name="settings">settings (required).</param>
        public DeployedStudy(string id = default(string), string rootId = default(string), string name = default(string), string rootName = default(string), string title = default(string), string description = default(string), string revision = default(string), bool isOnline = default(bool), bool isPreliminary = default(bool), List<AssetsBase> assets = default(List<AssetsBase>), List<Runtime> runtimes = default(List<Runtime>), List<ItemContainer> itemContainers = default(List<ItemContainer>), StudySettings settings = default(StudySettings))
        {
            // to ensure "id" is required (not null)
            if (id == null)
            {
                // Every parameter defaults to null or false, so a call that omits any required
                // reference argument throws. The checks run in the order id, rootId, name,
                // revision, assets, runtimes, settings. If several are missing, the exception
                // names the first of them: omitting both name and settings reports name.
                throw new ArgumentNullException("id is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Id = id;
            }
            // to ensure "rootId" is required (not null)
            if (rootId == null)
            {
                throw new ArgumentNullException("rootId is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.RootId = rootId;
            }
            // to ensure "name" is required (not null)
            if (name == null)
            {
                throw new ArgumentNullException("name is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Name = name;
            }
            // to ensure "revision" is required (not null)
            if (revision == null)
            {
                throw new ArgumentNullException("revision is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Revision = revision;
            }
            // The two booleans cannot be null, so they are copied without a check. An omitted
            // isOnline or isPreliminary becomes false, and it is still written to JSON because
            // EmitDefaultValue is true.
            this.IsOnline = isOnline;
            this.IsPreliminary = isPreliminary;
            // to ensure "assets" is required (not null)
            if (assets == null)
            {
                throw new ArgumentNullException("assets is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Assets = assets;
            }
            // to ensure "runtimes" is required (not null)
            if (runtimes == null)
            {
                throw new ArgumentNullException("runtimes is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Runtimes = runtimes;
            }
            // to ensure "settings" is required (not null)
            if (settings == null)
            {
                throw new ArgumentNullException("settings is a required property for DeployedStudy and cannot be null");
            }
            else
            {
                this.Settings = settings;
            }
            // The optional members are assigned only after every required check has passed, and
            // null is allowed for them. Because their DataMember sets EmitDefaultValue to false, a
            // null value is left out of the JSON rather than written as null.
            this.RootName = rootName;
            this.Title = title;
            this.Description = description;
            this.ItemContainers = itemContainers;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", IsRequired = true, EmitDefaultValue = true)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets RootId
        /// </summary>
        [DataMember(Name = "rootId", IsRequired = true, EmitDefaultValue = true)]
        public string RootId { get; set; }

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
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Revision
        /// </summary>
        [DataMember(Name = "revision", IsRequired = true, EmitDefaultValue = true)]
        public string Revision { get; set; }

        /// <summary>
        /// Gets or Sets IsOnline
        /// </summary>
        [DataMember(Name = "isOnline", IsRequired = true, EmitDefaultValue = true)]
        public bool IsOnline { get; set; }

        /// <summary>
        /// Gets or Sets IsPreliminary
        /// </summary>
        [DataMember(Name = "isPreliminary", IsRequired = true, EmitDefaultValue = true)]
        public bool IsPreliminary { get; set; }

        /// <summary>
        /// Gets or Sets Assets
        /// </summary>
        [DataMember(Name = "assets", IsRequired = true, EmitDefaultValue = true)]
        public List<AssetsBase> Assets { get; set; }

        /// <summary>
        /// Gets or Sets Runtimes
        /// </summary>
        [DataMember(Name = "runtimes", IsRequired = true, EmitDefaultValue = true)]
        public List<Runtime> Runtimes { get; set; }

        /// <summary>
        /// Gets or Sets ItemContainers
        /// </summary>
        [DataMember(Name = "itemContainers", EmitDefaultValue = false)]
        public List<ItemContainer> ItemContainers { get; set; }

        /// <summary>
        /// Gets or Sets Settings
        /// </summary>
        [DataMember(Name = "settings", IsRequired = true, EmitDefaultValue = true)]
        public StudySettings Settings { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Assets, Runtimes and ItemContainers print as the list type name, not their elements.
            // Booleans print as "True" or "False".
            StringBuilder sb = new StringBuilder();
            sb.Append("class DeployedStudy {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  RootId: ").Append(RootId).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  RootName: ").Append(RootName).Append("\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  Revision: ").Append(Revision).Append("\n");
            sb.Append("  IsOnline: ").Append(IsOnline).Append("\n");
            sb.Append("  IsPreliminary: ").Append(IsPreliminary).Append("\n");
            sb.Append("  Assets: ").Append(Assets).Append("\n");
            sb.Append("  Runtimes: ").Append(Runtimes).Append("\n");
            sb.Append("  ItemContainers: ").Append(ItemContainers).Append("\n");
            sb.Append("  Settings: ").Append(Settings).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The output contains the members marked IsRequired even when null; the four optional
            // ones appear only when non-null.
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
