using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Alea.Services.StudentManagementClient.Model
{
    /// <summary>
    /// Registers a run as the current run of the signed-in student.
    /// </summary>
    [DataContract(Name = "RegisterRunDto")]
    public class RegisterRunDto : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets RunId
        /// </summary>
        [DataMember(Name = "runId", EmitDefaultValue = true)]
        public string RunId { get; set; }

        /// <summary>
        /// Gets or Sets StudyId
        /// </summary>
        [DataMember(Name = "studyId", EmitDefaultValue = true)]
        public string StudyId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RegisterRunDto {\n");
            sb.Append("  RunId: ").Append(RunId).Append("\n");
            sb.Append("  StudyId: ").Append(StudyId).Append("\n");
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
