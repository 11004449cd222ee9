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
    /// Encapsulates a page of Studies along with
    /// the total count of Study records available
    /// </summary>
    [DataContract(Name = "StudyPage")]
    public class StudyPage : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected StudyPage() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudyPage" /> class.
        /// </summary>
        /// <param name="totalCount">totalCount (required) (default to 0).</param>
        /// <param name="data">data (required).</param>
        /// <param name="currentState">currentState (required).</param>
        /// <param name="nextState">nextState (required).</param>
        public StudyPage(int totalCount = 0, List<Study> data = default(List<Study>), string currentState = default(string), string nextState = default(string))
        {
            // Only this public constructor checks for nulls. Instances built by Newtonsoft through
            // the protected constructor can hold null Data, CurrentState or NextState. TotalCount
            // is not range-checked, and its default of 0 reads the same as an empty result.
            this.TotalCount = totalCount;

            // to ensure "data" is required (not null)
            if (data == null)
            {
                // Checks run in parameter order, so when several arguments are null only the first
                // one is reported.
                throw new ArgumentNullException("data is a required property for StudyPage and cannot be null");
            }
            this.Data = data;
            // to ensure "currentState" is required (not null)
            if (currentState == null)
            {
                throw new ArgumentNullException("currentState is a required property for StudyPage and cannot be null");
            }
            this.CurrentState = currentState;
            // to ensure "nextState" is required (not null)
            if (nextState == null)
            {
                throw new ArgumentNullException("nextState is a required property for StudyPage and cannot be null");
            }
            this.NextState = nextState;
        }

        /// <summary>
        /// Gets or Sets TotalCount
        /// </summary>
        [DataMember(Name = "totalCount", IsRequired = true, EmitDefaultValue = true)]
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name = "data", IsRequired = true, EmitDefaultValue = true)]
        public List<Study> Data { get; set; }

        /// <summary>
        /// Gets or Sets CurrentState
        /// </summary>
        [DataMember(Name = "currentState", IsRequired = true, EmitDefaultValue = true)]
        public string CurrentState { get; set; }

        /// <summary>
        /// Gets or Sets NextState
        /// </summary>
        [DataMember(Name = "nextState", IsRequired = true, EmitDefaultValue = true)]
        public string NextState { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class StudyPage {\n");
            s.Append("  TotalCount: ").Append(TotalCount).Append("\n");
            // List<T>.ToString gives the type name, so the Study entries themselves are not
            // printed.
            s.Append("  Data: ").Append(Data).Append("\n");
            s.Append("  CurrentState: ").Append(CurrentState).Append("\n");
            s.Append("  NextState: ").Append(NextState).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys come out as "totalCount", "data", "currentState" and "nextState". IsRequired
            // maps to Required.AllowNull, so a missing key fails deserialization while an explicit
            // null is accepted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; the Study entries are not validated from here.
            yield break;
        }
    }

}
