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
    /// RecommendationTask
    /// </summary>
    [DataContract(Name = "RecommendationTask")]
    public class RecommendationTask : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected RecommendationTask() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecommendationTask" /> class.
        /// </summary>
        /// <param name="name">name (default to &quot;&quot;).</param>
        /// <param name="page">page (required) (default to 0).</param>
        /// <param name="recommendations">recommendations (required).</param>
        public RecommendationTask(string name = "", int page = 0, List<Recommendation> recommendations = default(List<Recommendation>))
        {
            // Page is not range-checked; 0 is both the default and an accepted value.
            this.Page = page;

            // to ensure "recommendations" is required (not null)
            if (recommendations == null)
            {
                // Setting Page before this check leaves no trace, because the throw discards the
                // half-built object.
                throw new ArgumentNullException("recommendations is a required property for RecommendationTask and cannot be null");
            }
            this.Recommendations = recommendations;
            // Null becomes an empty string. That is still written as "name": "", since
            // EmitDefaultValue = false skips only null.
            this.Name = name ?? "";
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Page
        /// </summary>
        [DataMember(Name = "page", IsRequired = true, EmitDefaultValue = true)]
        public int Page { get; set; }

        /// <summary>
        /// Gets or Sets Recommendations
        /// </summary>
        [DataMember(Name = "recommendations", IsRequired = true, EmitDefaultValue = true)]
        public List<Recommendation> Recommendations { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class RecommendationTask {\n");
            s.Append("  Name: ").Append(Name).Append("\n");
            s.Append("  Page: ").Append(Page).Append("\n");
            // Prints the list's type name, not the Recommendation entries.
            s.Append("  Recommendations: ").Append(Recommendations).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A missing "page" or "recommendations" key fails deserialization. An explicit null is
            // accepted and bypasses the constructor check.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; no property rules are enforced.
            yield break;
        }
    }

}
