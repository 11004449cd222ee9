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
    /// Keys here are PascalCase, for example "PlayerMode", unlike the camelCase keys of
    /// DeployedStudy. Each DataMember Name must match the payload's casing for the value to be
    /// read.
    /// </summary>
    [DataContract(Name = "DisplaySettings")]
    public class DisplaySettings : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplaySettings" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected DisplaySettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplaySettings" /> class.
        /// </summary>
        /// <param name="playerMode">playerMode (required).</param>
        /// <param name="forceScreenSize">forceScreenSize (required).</param>
        /// <param name="scaleContent">scaleContent (required).</param>
        /// <param name="horizontalAlignment">horizontalAlignment (required).</param>
        /// <param name="verticalAlignment">verticalAlignment (required).</param>
        public DisplaySettings(string playerMode = default(string), bool forceScreenSize = default(bool), string scaleContent = default(string), string horizontalAlignment = default(string), string verticalAlignment = default(string))
        {
            // to ensure "playerMode" is required (not null)
            if (playerMode == null)
            {
                // All four string parameters default to null, so a call that omits any of them
                // throws. They are checked in the order playerMode, scaleContent,
                // horizontalAlignment, verticalAlignment. The values are not checked against any
                // fixed set, so any non-null text, including "", is accepted.
                throw new ArgumentNullException("playerMode is a required property for DisplaySettings and cannot be null");
            }
            else
            {
                this.PlayerMode = playerMode;
            }
            // A bool needs no null check; an omitted forceScreenSize becomes false and is still
            // written to JSON.
            this.ForceScreenSize = forceScreenSize;
            // to ensure "scaleContent" is required (not null)
            if (scaleContent == null)
            {
                throw new ArgumentNullException("scaleContent is a required property for DisplaySettings and cannot be null");
            }
            else
            {
                this.ScaleContent = scaleContent;
            }
            // to ensure "horizontalAlignment" is required (not null)
            if (horizontalAlignment == null)
            {
                throw new ArgumentNullException("horizontalAlignment is a required property for DisplaySettings and cannot be null");
            }
            else
            {
                this.HorizontalAlignment = horizontalAlignment;
            }
            // to ensure "verticalAlignment" is required (not null)
            if (verticalAlignment == null)
            {
                throw new ArgumentNullException("verticalAlignment is a required property for DisplaySettings and cannot be null");
            }
            else
            {
                this.VerticalAlignment = verticalAlignment;
            }
        }

        /// <summary>
        /// Gets or Sets PlayerMode
        /// </summary>
        [DataMember(Name = "PlayerMode", IsRequired = true, EmitDefaultValue = true)]
        public string PlayerMode { get; set; }

        /// <summary>
        /// Gets or Sets ForceScreenSize
        /// </summary>
        [DataMember(Name = "ForceScreenSize", IsRequired = true, EmitDefaultValue = true)]
        public bool ForceScreenSize { get; set; }

        /// <summary>
        /// Gets or Sets ScaleContent
        /// </summary>
        [DataMember(Name = "ScaleContent", IsRequired = true, EmitDefaultValue = true)]
        public string ScaleContent { get; set; }

        /// <summary>
        /// Gets or Sets HorizontalAlignment
        /// </summary>
        [DataMember(Name = "HorizontalAlignment", IsRequired = true, EmitDefaultValue = true)]
        public string HorizontalAlignment { get; set; }

        /// <summary>
        /// Gets or Sets VerticalAlignment
        /// </summary>
        [DataMember(Name = "VerticalAlignment", IsRequired = true, EmitDefaultValue = true)]
        public string VerticalAlignment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // ForceScreenSize prints as "True" or "False"; a null string prints nothing after its
            // label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DisplaySettings {\n");
            sb.Append("  PlayerMode: ").Append(PlayerMode).Append("\n");
            sb.Append("  ForceScreenSize: ").Append(ForceScreenSize).Append("\n");
            sb.Append("  ScaleContent: ").Append(ScaleContent).Append("\n");
            sb.Append("  HorizontalAlignment: ").Append(HorizontalAlignment).Append("\n");
            sb.Append("  VerticalAlignment: ").Append(VerticalAlignment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are written with the PascalCase names from the DataMember attributes.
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
