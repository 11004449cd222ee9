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
    /// Contract for deploying a study
    /// </summary>
    [DataContract(Name = "StudyDto")]
    public class StudyDto : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected StudyDto() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudyDto" /> class.
        /// </summary>
        /// <param name="deployedStudy">deployedStudy (required).</param>
        /// <param name="code">This JavaScript code will be added to deployed study. (required).</param>
        /// <param name="codeBook">This string collection will be copied to codebook. (required).</param>
        public StudyDto(DeployedStudy deployedStudy = default(DeployedStudy), string code = default(string), CodeBook codeBook = default(CodeBook))
        {
            // to ensure "deployedStudy" is required (not null)
            if (deployedStudy == null)
            {
                // Checks run deployedStudy, code, codeBook in that order, and the first null is
                // the one reported.
                throw new ArgumentNullException("deployedStudy is a required property for StudyDto and cannot be null");
            }
            this.DeployedStudy = deployedStudy;
            // to ensure "code" is required (not null)
            if (code == null)
            {
                throw new ArgumentNullException("code is a required property for StudyDto and cannot be null");
            }
            // An empty Code string passes; only null is rejected, and the content is not
            // inspected.
            this.Code = code;
            // to ensure "codeBook" is required (not null)
            if (codeBook == null)
            {
                throw new ArgumentNullException("codeBook is a required property for StudyDto and cannot be null");
            }
            this.CodeBook = codeBook;
        }

        /// <summary>
        /// Gets or Sets DeployedStudy
        /// </summary>
        [DataMember(Name = "DeployedStudy", IsRequired = true, EmitDefaultValue = true)]
        public DeployedStudy DeployedStudy { get; set; }

        /// <summary>
        /// This JavaScript code will be added to deployed study.
        /// </summary>
        /// <value>This JavaScript code will be added to deployed study.</value>
        [DataMember(Name = "Code", IsRequired = true, EmitDefaultValue = true)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets CodeBook
        /// </summary>
        [DataMember(Name = "CodeBook", IsRequired = true, EmitDefaultValue = true)]
        public CodeBook CodeBook { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class StudyDto {\n");
            // DeployedStudy and CodeBook are appended through their own ToString overrides.
            s.Append("  DeployedStudy: ").Append(DeployedStudy).Append("\n");
            s.Append("  Code: ").Append(Code).Append("\n");
            s.Append("  CodeBook: ").Append(CodeBook).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are capitalized ("DeployedStudy", "Code", "CodeBook"), and nested objects use
            // their own DataMember names. A missing key fails deserialization; an explicit null is
            // accepted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; nested objects are not validated from here.
            yield break;
        }
    }

}
