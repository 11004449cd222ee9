using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Alea.Services.Assessment.ManagementClient.Model
{
    /// <summary>
    /// A run is a user session.
    /// </summary>
    [DataContract(Name = "Run")]
    public class Run : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = true)]
        public string Id { get; set; }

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
        /// Id of the corresponding study
        /// </summary>
        [DataMember(Name = "studyId", EmitDefaultValue = true)]
        public string StudyId { get; set; }

        /// <summary>
        /// Gets or Sets GroupId
        /// </summary>
        [DataMember(Name = "groupId", EmitDefaultValue = true)]
        public string GroupId { get; set; }

        /// <summary>
        /// The run's displayed name, usually consumed by the front-end.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Date and time when this run is automatically (recommended) blocked from further execution
        /// </summary>
        [DataMember(Name = "expires", EmitDefaultValue = false)]
        public DateTime Expires { get; set; }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public RunState State { get; set; }

        /// <summary>
        /// Date and time when this run is scheduled for execution. By convention: default when not set
        /// </summary>
        [DataMember(Name = "scheduled", EmitDefaultValue = false)]
        public DateTime Scheduled { get; set; }

        /// <summary>
        /// Gets or Sets HasUnscoredManualCodingTasks
        /// </summary>
        [DataMember(Name = "hasUnscoredManualCodingTasks", EmitDefaultValue = true)]
        public bool HasUnscoredManualCodingTasks { get; set; }

        /// <summary>
        /// This marks the run as not executable (suppressed) when the reason is set.
        /// </summary>
        [DataMember(Name = "suppressReason", EmitDefaultValue = true)]
        public string SuppressReason { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Run {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  StudyId: ").Append(StudyId).Append("\n");
            sb.Append("  GroupId: ").Append(GroupId).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
