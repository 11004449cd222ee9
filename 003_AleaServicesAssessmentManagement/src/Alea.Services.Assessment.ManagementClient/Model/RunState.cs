using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Alea.Services.Assessment.ManagementClient.Client;
namespace Alea.Services.Assessment.ManagementClient.Model
{
    /// <summary>Defines RunState</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RunState
    {
        /// <summary>Enum Created for Created</summary>
        [EnumMember(Value = "Created")]
        Created = 1,
        /// <summary>Enum Released for Released</summary>
        [EnumMember(Value = "Released")]
        Released = 2,
        /// <summary>Enum Executed for Executed</summary>
        [EnumMember(Value = "Executed")]
        Executed = 3,
        /// <summary>Enum ResultsAvailable for ResultsAvailable</summary>
        [EnumMember(Value = "ResultsAvailable")]
        ResultsAvailable = 4,
        /// <summary>Enum Suppressed for Suppressed</summary>
        [EnumMember(Value = "Suppressed")]
        Suppressed = 5    }

}
