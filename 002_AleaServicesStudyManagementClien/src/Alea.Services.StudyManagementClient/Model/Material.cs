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
    /// Keys are camelCase, and all four members are required.
    /// </summary>
    [DataContract(Name = "Material")]
    public class Material : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Material" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected Material() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Material" /> class.
        /// </summary>
        /// <param name="studyId">studyId (required).</param>
        /// <param name="studyName">studyName (required).</param>
        /// <param name="recommendationFile">recommendationFile (required).</param>
        /// <param name="recommendationsTasks">recommendationsTasks (required).</param>
        public Material(string studyId = @"", string studyName = @"", string recommendationFile = @"", List<RecommendationTask> recommendationsTasks = default(List<RecommendationTask>))
        {
            // to ensure "studyId" is required (not null)
            if (studyId == null)
            {
                // The three strings default to "", which passes these checks, so only an explicit
                // null throws.
                throw new ArgumentNullException("studyId is a required property for Material and cannot be null");
            }
            else
            {
                this.StudyId = studyId;
            }
            // to ensure "studyName" is required (not null)
            if (studyName == null)
            {
                throw new ArgumentNullException("studyName is a required property for Material and cannot be null");
            }
            else
            {
                this.StudyName = studyName;
            }
            // to ensure "recommendationFile" is required (not null)
            if (recommendationFile == null)
            {
                throw new ArgumentNullException("recommendationFile is a required property for Material and cannot be null");
            }
            else
            {
                this.RecommendationFile = recommendationFile;
            }
            // to ensure "recommendationsTasks" is required (not null)
            if (recommendationsTasks == null)
            {
                // recommendationsTasks defaults to null, so new Material() with no arguments
                // throws here. An empty list is accepted.
                throw new ArgumentNullException("recommendationsTasks is a required property for Material and cannot be null");
            }
            else
            {
                this.RecommendationsTasks = recommendationsTasks;
            }
        }
        
        /// <summary>
        /// Gets or Sets StudyId
        /// </summary>
        [DataMember(Name = "studyId", IsRequired = true, EmitDefaultValue = true)]
        public string StudyId { get; set; }
        /// <summary>
        /// Gets or Sets StudyName
        /// </summary>
        [DataMember(Name = "studyName", IsRequired = true, EmitDefaultValue = true)]
        public string StudyName { get; set; }
        /// <summary>
        /// Gets or Sets RecommendationFile
        /// </summary>
        [DataMember(Name = "recommendationFile", IsRequired = true, EmitDefaultValue = true)]
        public string RecommendationFile { get; set; }
        /// <summary>
        /// Gets or Sets RecommendationsTasks
        /// </summary>
        [DataMember(Name = "recommendationsTasks", IsRequired = true, EmitDefaultValue = true)]
        public List<RecommendationTask> RecommendationsTasks { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // RecommendationsTasks prints as the list type name, not its entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class Material {\n");
            sb.Append("  StudyId: ").Append(StudyId).Append("\n");
            sb.Append("  StudyName: ").Append(StudyName).Append("\n");
            sb.Append("  RecommendationFile: ").Append(RecommendationFile).Append("\n");
            sb.Append("  RecommendationsTasks: ").Append(RecommendationsTasks).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // All four members are written, and the defaults appear as "" rather than being
            // omitted.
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
