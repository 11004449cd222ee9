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
    /// Keys are PascalCase. LoginMode is the only optional member, and Token is the only one with a
    /// null check.
    /// </summary>
    [DataContract(Name = "LoginSettings")]
    public class LoginSettings : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginSettings" /> class
        /// for deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected LoginSettings() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginSettings" /> class.
        /// </summary>
        /// <param name="loginMode">loginMode.</param>
        /// <param name="token">token (required).</param>
        /// <param name="cookieLifeTimeInDays">cookieLifeTimeInDays (required).</param>
        /// <param name="useCookies">useCookies (required).</param>
        /// <param name="allowEmptyLogin">allowEmptyLogin (required).</param>
        /// <param name="useGroups">useGroups (required).</param>
        public LoginSettings(string loginMode = default(string), TokenSettings token = default(TokenSettings), decimal cookieLifeTimeInDays = default(decimal), bool useCookies = default(bool), bool allowEmptyLogin = default(bool), bool useGroups = default(bool))
        {
            // to ensure "token" is required (not null)
            if (token == null)
            {
                // token has no non-null default, so a call that omits it throws. The value types
                // that follow cannot be null and are stored unchecked.
                throw new ArgumentNullException("token is a required property for LoginSettings and cannot be null");
            }
            else
            {
                this.Token = token;
            }
            // cookieLifeTimeInDays is not range-checked: 0, negative and fractional values such as
            // 0.5 are kept. It is written to JSON even when 0.
            this.CookieLifeTimeInDays = cookieLifeTimeInDays;
            this.UseCookies = useCookies;
            this.AllowEmptyLogin = allowEmptyLogin;
            this.UseGroups = useGroups;
            // loginMode may be null. Because EmitDefaultValue is false, a null LoginMode is left
            // out of the JSON.
            this.LoginMode = loginMode;
        }

        /// <summary>
        /// Gets or Sets LoginMode
        /// </summary>
        [DataMember(Name = "LoginMode", EmitDefaultValue = false)]
        public string LoginMode { get; set; }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name = "Token", IsRequired = true, EmitDefaultValue = true)]
        public TokenSettings Token { get; set; }

        /// <summary>
        /// Gets or Sets CookieLifeTimeInDays
        /// </summary>
        [DataMember(Name = "CookieLifeTimeInDays", IsRequired = true, EmitDefaultValue = true)]
        public decimal CookieLifeTimeInDays { get; set; }

        /// <summary>
        /// Gets or Sets UseCookies
        /// </summary>
        [DataMember(Name = "UseCookies", IsRequired = true, EmitDefaultValue = true)]
        public bool UseCookies { get; set; }

        /// <summary>
        /// Gets or Sets AllowEmptyLogin
        /// </summary>
        [DataMember(Name = "AllowEmptyLogin", IsRequired = true, EmitDefaultValue = true)]
        public bool AllowEmptyLogin { get; set; }

        /// <summary>
        /// Gets or Sets UseGroups
        /// </summary>
        [DataMember(Name = "UseGroups", IsRequired = true, EmitDefaultValue = true)]
        public bool UseGroups { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Append(decimal) formats with the current culture, so 2.5 can print as "2,5". Token
            // prints whatever its own ToString returns.
            StringBuilder sb = new StringBuilder();
            sb.Append("class LoginSettings {\n");
            sb.Append("  LoginMode: ").Append(LoginMode).Append("\n");
            sb.Append("  Token: ").Append(Token).Append("\n");
            sb.Append("  CookieLifeTimeInDays: ").Append(CookieLifeTimeInDays).Append("\n");
            sb.Append("  UseCookies: ").Append(UseCookies).Append("\n");
            sb.Append("  AllowEmptyLogin: ").Append(AllowEmptyLogin).Append("\n");
            sb.Append("  UseGroups: ").Append(UseGroups).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The decimal is written as a JSON number and does not depend on the current culture.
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
