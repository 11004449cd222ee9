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
    /// SubTask
    /// </summary>
    [DataContract(Name = "SubTask")]
    public class SubTask : IValidatableObject
    {

        /// <summary>
        /// SubTask Type
        /// </summary>
        /// <value>SubTask Type</value>
        [DataMember(Name = "type", IsRequired = true, EmitDefaultValue = true)]
        public SubTaskType Type { get; set; }
        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected SubTask() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubTask" /> class.
        /// </summary>
        /// <param name="number">Number of a subtask (required).</param>
        /// <param name="taskNumber">Number of the embedding task (required).</param>
        /// <param name="name">Name of the subtask defined by the RT (required) (default to &quot;&quot;).</param>
        /// <param name="taskTitle">Title of the embedding task (required) (default to &quot;&quot;).</param>
        /// <param name="subTaskTitle">Title of the specific subtask (default to &quot;&quot;).</param>
        /// <param name="type">type (required).</param>
        /// <param name="className">Title of the specific subtask (default to &quot;&quot;).</param>
        /// <param name="box">box (required).</param>
        /// <param name="scorings">scorings (required).</param>
        /// <param name="buttons">buttons (required).</param>
        /// <param name="buttonStartBox">buttonStartBox (required).</param>
        public SubTask(int number = 0, int taskNumber = 0, string name = "", string taskTitle = "", string subTaskTitle = "", SubTaskType type = default(SubTaskType), string className = "", Box box = default(Box), List<SubTaskScoring> scorings = default(List<SubTaskScoring>), List<SubTaskScoringButton> buttons = default(List<SubTaskScoringButton>), Box buttonStartBox = default(Box))
        {
            // Number and TaskNumber default to 0 and are not range-checked, so 0 is accepted as a
            // real value.
            this.Number = number;
            this.TaskNumber = taskNumber;

            // to ensure "name" is required (not null)
            if (name == null)
            {
                // The default empty string passes; only an explicit null is rejected. Name and
                // TaskTitle can therefore be empty.
                throw new ArgumentNullException("name is a required property for SubTask and cannot be null");
            }
            this.Name = name;

            // to ensure "taskTitle" is required (not null)
            if (taskTitle == null)
            {
                throw new ArgumentNullException("taskTitle is a required property for SubTask and cannot be null");
            }
            this.TaskTitle = taskTitle;
            // Type is an enum and cannot be null. Left at default(SubTaskType) it holds the enum's
            // zero value, which is not checked here.
            this.Type = type;

            // to ensure "box" is required (not null)
            if (box == null)
            {
                // Box and ButtonStartBox are checked separately; nothing here stops the same Box
                // from being passed for both.
                throw new ArgumentNullException("box is a required property for SubTask and cannot be null");
            }
            this.Box = box;

            // to ensure "scorings" is required (not null)
            if (scorings == null)
            {
                // Empty Scorings or Buttons lists pass; only null is rejected.
                throw new ArgumentNullException("scorings is a required property for SubTask and cannot be null");
            }
            this.Scorings = scorings;

            // to ensure "buttons" is required (not null)
            if (buttons == null)
            {
                throw new ArgumentNullException("buttons is a required property for SubTask and cannot be null");
            }
            this.Buttons = buttons;

            // to ensure "buttonStartBox" is required (not null)
            if (buttonStartBox == null)
            {
                throw new ArgumentNullException("buttonStartBox is a required property for SubTask and cannot be null");
            }
            this.ButtonStartBox = buttonStartBox;
            // The optional titles are set only after every required check has passed. Null becomes
            // an empty string, which is still written as "" because EmitDefaultValue = false drops
            // only null.
            this.SubTaskTitle = subTaskTitle ?? "";
            this.ClassName = className ?? "";
        }

        /// <summary>
        /// Number of a subtask
        /// </summary>
        /// <value>Number of a subtask</value>
        [DataMember(Name = "number", IsRequired = true, EmitDefaultValue = true)]
        public int Number { get; set; }

        /// <summary>
        /// Number of the embedding task
        /// </summary>
        /// <value>Number of the embedding task</value>
        [DataMember(Name = "taskNumber", IsRequired = true, EmitDefaultValue = true)]
        public int TaskNumber { get; set; }

        /// <summary>
        /// Name of the subtask defined by the RT
        /// </summary>
        /// <value>Name of the subtask defined by the RT</value>
        [DataMember(Name = "name", IsRequired = true, EmitDefaultValue = true)]
        public string Name { get; set; }

        /// <summary>
        /// Title of the embedding task
        /// </summary>
        /// <value>Title of the embedding task</value>
        [DataMember(Name = "taskTitle", IsRequired = true, EmitDefaultValue = true)]
        public string TaskTitle { get; set; }

        /// <summary>
        /// Title of the specific subtask
        /// </summary>
        /// <value>Title of the specific subtask</value>
        [DataMember(Name = "subTaskTitle", EmitDefaultValue = false)]
        public string SubTaskTitle { get; set; }

        /// <summary>
        /// Title of the specific subtask
        /// </summary>
        /// <value>Title of the specific subtask</value>
        [DataMember(Name = "className", EmitDefaultValue = false)]
        public string ClassName { get; set; }

        /// <summary>
        /// Gets or Sets Box
        /// </summary>
        [DataMember(Name = "box", IsRequired = true, EmitDefaultValue = true)]
        public Box Box { get; set; }

        /// <summary>
        /// Gets or Sets Scorings
        /// </summary>
        [DataMember(Name = "scorings", IsRequired = true, EmitDefaultValue = true)]
        public List<SubTaskScoring> Scorings { get; set; }

        /// <summary>
        /// Gets or Sets Buttons
        /// </summary>
        [DataMember(Name = "buttons", IsRequired = true, EmitDefaultValue = true)]
        public List<SubTaskScoringButton> Buttons { get; set; }

        /// <summary>
        /// Gets or Sets ButtonStartBox
        /// </summary>
        [DataMember(Name = "buttonStartBox", IsRequired = true, EmitDefaultValue = true)]
        public Box ButtonStartBox { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class SubTask {\n");
            s.Append("  Number: ").Append(Number).Append("\n");
            s.Append("  TaskNumber: ").Append(TaskNumber).Append("\n");
            s.Append("  Name: ").Append(Name).Append("\n");
            s.Append("  TaskTitle: ").Append(TaskTitle).Append("\n");
            s.Append("  SubTaskTitle: ").Append(SubTaskTitle).Append("\n");
            // An enum appends as its member name, or as a number when the value matches no member.
            s.Append("  Type: ").Append(Type).Append("\n");
            s.Append("  ClassName: ").Append(ClassName).Append("\n");
            s.Append("  Box: ").Append(Box).Append("\n");
            // List<T>.ToString gives the type name, so the scoring and button entries are not
            // printed.
            s.Append("  Scorings: ").Append(Scorings).Append("\n");
            s.Append("  Buttons: ").Append(Buttons).Append("\n");
            s.Append("  ButtonStartBox: ").Append(ButtonStartBox).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A missing required key fails deserialization, but an explicit null is accepted.
            // Deserialized instances skip the constructor checks and the empty-string fallbacks
            // for SubTaskTitle and ClassName.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; nested Box and scoring objects are not validated from
            // here.
            yield break;
        }
    }

}
