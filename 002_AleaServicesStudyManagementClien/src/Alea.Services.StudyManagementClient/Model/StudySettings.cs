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
    /// Client configurations for a study
    /// </summary>
    [DataContract(Name = "StudySettings")]
    public class StudySettings : IValidatableObject
    {

        // Use default constructor for serializer
        [global::Newtonsoft.Json.JsonConstructorAttribute]
        protected StudySettings() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudySettings" /> class.
        /// </summary>
        /// <param name="display">display (required).</param>
        /// <param name="login">login (required).</param>
        /// <param name="adminMenu">adminMenu (required).</param>
        /// <param name="sessionEnd">sessionEnd (required).</param>
        /// <param name="idleTime">IdleTime settings (required).</param>
        /// <param name="clientUpdateInterval">Client update interval in ClientUpdateInterval (required).</param>
        /// <param name="clientItemScoreTimeout">Client run timeout in ClientUpdateInterval (required).</param>
        /// <param name="storeResults">StoreResults settings (required).</param>
        /// <param name="hasScreenCheck">HasScreenCheck settings (required).</param>
        /// <param name="useFocusLost">UseFocusLost settings (required).</param>
        /// <param name="clientType">Type of the client, i.e. Web or Unity future extensions possible (required).</param>
        /// <param name="deployOnlyItemRuntime">DeployOnlyItemRuntime settings (required).</param>
        public StudySettings(DisplaySettings display = default(DisplaySettings), LoginSettings login = default(LoginSettings), AdminMenuSettings adminMenu = default(AdminMenuSettings), SessionEndSettings sessionEnd = default(SessionEndSettings), int idleTime = default(int), int clientUpdateInterval = default(int), int clientItemScoreTimeout = default(int), bool storeResults = default(bool), bool hasScreenCheck = default(bool), bool useFocusLost = default(bool), string clientType = default(string), bool deployOnlyItemRuntime = default(bool))
        {
            // to ensure "display" is required (not null)
            if (display == null)
            {
                // Checks run display, login, adminMenu, sessionEnd, then clientType, and the first
                // null is the one reported.
                throw new ArgumentNullException("display is a required property for StudySettings and cannot be null");
            }
            this.Display = display;
            // to ensure "login" is required (not null)
            if (login == null)
            {
                throw new ArgumentNullException("login is a required property for StudySettings and cannot be null");
            }
            this.Login = login;
            // to ensure "adminMenu" is required (not null)
            if (adminMenu == null)
            {
                throw new ArgumentNullException("adminMenu is a required property for StudySettings and cannot be null");
            }
            this.AdminMenu = adminMenu;
            // to ensure "sessionEnd" is required (not null)
            if (sessionEnd == null)
            {
                throw new ArgumentNullException("sessionEnd is a required property for StudySettings and cannot be null");
            }
            this.SessionEnd = sessionEnd;
            // The three int settings are copied without range checks, so 0 and negative values
            // pass. 0 is also their default, so an omitted argument looks the same as an intended
            // 0.
            this.IdleTime = idleTime;
            this.ClientUpdateInterval = clientUpdateInterval;
            this.ClientItemScoreTimeout = clientItemScoreTimeout;
            // The bool settings default to false and are always serialized, so false is sent
            // explicitly rather than omitted.
            this.StoreResults = storeResults;
            this.HasScreenCheck = hasScreenCheck;
            this.UseFocusLost = useFocusLost;
            // to ensure "clientType" is required (not null)
            if (clientType == null)
            {
                // Any non-null string passes, including an empty one; no set of client types is
                // enforced here. The scalars were assigned above, but a throw discards the object,
                // so that order has no visible effect.
                throw new ArgumentNullException("clientType is a required property for StudySettings and cannot be null");
            }
            this.ClientType = clientType;
            this.DeployOnlyItemRuntime = deployOnlyItemRuntime;
        }

        /// <summary>
        /// Gets or Sets Display
        /// </summary>
        [DataMember(Name = "Display", IsRequired = true, EmitDefaultValue = true)]
        public DisplaySettings Display { get; set; }

        /// <summary>
        /// Gets or Sets Login
        /// </summary>
        [DataMember(Name = "Login", IsRequired = true, EmitDefaultValue = true)]
        public LoginSettings Login { get; set; }

        /// <summary>
        /// Gets or Sets AdminMenu
        /// </summary>
        [DataMember(Name = "AdminMenu", IsRequired = true, EmitDefaultValue = true)]
        public AdminMenuSettings AdminMenu { get; set; }

        /// <summary>
        /// Gets or Sets SessionEnd
        /// </summary>
        [DataMember(Name = "SessionEnd", IsRequired = true, EmitDefaultValue = true)]
        public SessionEndSettings SessionEnd { get; set; }

        /// <summary>
        /// IdleTime settings
        /// </summary>
        /// <value>IdleTime settings</value>
        [DataMember(Name = "IdleTime", IsRequired = true, EmitDefaultValue = true)]
        public int IdleTime { get; set; }

        /// <summary>
        /// Client update interval in ClientUpdateInterval
        /// </summary>
        /// <value>Client update interval in ClientUpdateInterval</value>
        [DataMember(Name = "ClientUpdateInterval", IsRequired = true, EmitDefaultValue = true)]
        public int ClientUpdateInterval { get; set; }

        /// <summary>
        /// Client run timeout in ClientUpdateInterval
        /// </summary>
        /// <value>Client run timeout in ClientUpdateInterval</value>
        [DataMember(Name = "ClientItemScoreTimeout", IsRequired = true, EmitDefaultValue = true)]
        public int ClientItemScoreTimeout { get; set; }

        /// <summary>
        /// StoreResults settings
        /// </summary>
        /// <value>StoreResults settings</value>
        [DataMember(Name = "StoreResults", IsRequired = true, EmitDefaultValue = true)]
        public bool StoreResults { get; set; }

        /// <summary>
        /// HasScreenCheck settings
        /// </summary>
        /// <value>HasScreenCheck settings</value>
        [DataMember(Name = "HasScreenCheck", IsRequired = true, EmitDefaultValue = true)]
        public bool HasScreenCheck { get; set; }

        /// <summary>
        /// UseFocusLost settings
        /// </summary>
        /// <value>UseFocusLost settings</value>
        [DataMember(Name = "UseFocusLost", IsRequired = true, EmitDefaultValue = true)]
        public bool UseFocusLost { get; set; }

        /// <summary>
        /// Type of the client, i.e. Web or Unity future extensions possible
        /// </summary>
        /// <value>Type of the client, i.e. Web or Unity future extensions possible</value>
        [DataMember(Name = "ClientType", IsRequired = true, EmitDefaultValue = true)]
        public string ClientType { get; set; }

        /// <summary>
        /// DeployOnlyItemRuntime settings
        /// </summary>
        /// <value>DeployOnlyItemRuntime settings</value>
        [DataMember(Name = "DeployOnlyItemRuntime", IsRequired = true, EmitDefaultValue = true)]
        public bool DeployOnlyItemRuntime { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append("class StudySettings {\n");
            // Nested settings are appended through their own ToString overrides.
            s.Append("  Display: ").Append(Display).Append("\n");
            s.Append("  Login: ").Append(Login).Append("\n");
            s.Append("  AdminMenu: ").Append(AdminMenu).Append("\n");
            s.Append("  SessionEnd: ").Append(SessionEnd).Append("\n");
            // The ints print as plain numbers with no unit attached.
            s.Append("  IdleTime: ").Append(IdleTime).Append("\n");
            s.Append("  ClientUpdateInterval: ").Append(ClientUpdateInterval).Append("\n");
            s.Append("  ClientItemScoreTimeout: ").Append(ClientItemScoreTimeout).Append("\n");
            s.Append("  StoreResults: ").Append(StoreResults).Append("\n");
            s.Append("  HasScreenCheck: ").Append(HasScreenCheck).Append("\n");
            s.Append("  UseFocusLost: ").Append(UseFocusLost).Append("\n");
            s.Append("  ClientType: ").Append(ClientType).Append("\n");
            s.Append("  DeployOnlyItemRuntime: ").Append(DeployOnlyItemRuntime).Append("\n");
            s.Append("}\n");
            return s.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Keys are capitalized ("Display", "IdleTime", "ClientType"...). A missing required
            // key fails deserialization. Nested settings are built through their own protected
            // constructors, so their null checks are skipped too.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always yields no results; nested settings are not validated from here.
            yield break;
        }
    }

}
