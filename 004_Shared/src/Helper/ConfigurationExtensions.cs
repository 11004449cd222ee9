/*
 * Extension methods that read service URLs and settings objects from an IConfiguration. Each URL
 * getter reads one string key, nearly all under the API section, and returns null when that key is
 * absent, so callers must handle a missing URL. GetGeneralConfig and GetPrintSettings bind whole
 * sections into objects and never return null. GetServicesConfig calls many of the URL getters
 * once each and copies their results into one AleaServicesConfig, so a key missing from
 * configuration leaves the matching property null there.
 */
using Alea.Shared.Configuration;
using Microsoft.Extensions.Configuration;

namespace Alea.Shared.Helper
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// The colon is the section separator of Microsoft.Extensions.Configuration. This key means
        /// MgtRequestUrl inside the API section: in JSON that is {"API":{"MgtRequestUrl":"..."}},
        /// and in environment variables it is API__MgtRequestUrl. The same layout holds for each
        /// API: key below.
        /// </summary>
        public static string? GetMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:MgtRequestUrl");
        }

        public static string? GetLogApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:LogRequestUrl");
        }

        public static string? GetContentUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:ContentUrl");
        }

        public static string? GetResultApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:ResultRequestUrl");
        }

        /// <summary>
        /// GetValue&lt;string&gt; does no conversion here, so the configured text is returned as it
        /// stands, with no check that it is a well-formed URL.
        /// </summary>
        public static string? GetDataExtractionApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:DataExtractionRequestUrl");
        }

        public static string? GetSchoolMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:SchoolMgtRequestUrl");
        }

        public static string? GetTeacherMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:TeacherMgtRequestUrl");
        }

        public static string? GetStudyMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:StudyMgtRequestUrl");
        }

        public static string? GetStudentMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:StudentMgtRequestUrl");
        }

        public static string? GetGroupMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:GroupMgtRequestUrl");
        }

        public static string? GetStaticContentMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:StaticContentMgtRequestUrl");
        }

        public static string? GetContentGroupMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:ContentGroupMgtRequestUrl");
        }

        public static string? GetPresentationMgtApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:PresentationMgtRequestUrl");
        }

        public static string? GetSupportApiUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:SupportRequestUrl");
        }

        /// <summary>
        /// Get&lt;GeneralConfig&gt;() yields null when the section has no values, so a missing
        /// General section falls back to a GeneralConfig with its own defaults instead of null.
        /// </summary>
        public static GeneralConfig GetGeneralConfig(this IConfiguration configuration)
        {
            return configuration.GetSection("General")?.Get<GeneralConfig>() ?? new GeneralConfig();
        }

        /// <summary>
        /// Same fallback as GetGeneralConfig: a missing PrintSettings section returns a new
        /// PrintSettings rather than null.
        /// </summary>
        public static PrintSettings GetPrintSettings(this IConfiguration configuration)
        {
            return configuration.GetSection("PrintSettings")?.Get<PrintSettings>() ?? new PrintSettings();
        }

        public static string? GetStudentUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:StudentUrl");
        }

        public static string? GetPlayerUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:PlayerUrl");
        }

        public static string? GetTeacherUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:TeacherUrl");
        }
        public static string? GetLoginUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:LoginUrl");
        }

        public static string? GetVidisLoginUrl(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("API:VidisLoginUrl");
        }

        /// <summary>
        /// ChartVersion is read from the configuration root, not from the API section.
        /// </summary>
        public static string? GetChartVersion(this IConfiguration configuration)
        {
            return configuration.GetValue<string>("ChartVersion");
        }

        /// <summary>
        /// Each call builds a new AleaServicesConfig and re-reads every key it uses from the
        /// configuration.
        /// </summary>
        public static AleaServicesConfig GetServicesConfig(this IConfiguration configuration)
        {
            return new AleaServicesConfig()
            {
                AssessmentManagementApiUrl = configuration.GetMgtApiUrl(),
                ContentUrl = configuration.GetContentUrl(),
                LogApiUrl = configuration.GetLogApiUrl(),
                ResultApiUrl = configuration.GetResultApiUrl(),
                StudyManagementApiUrl = configuration.GetStudyMgtApiUrl(),
                StudentManagementApiUrl = configuration.GetStudentMgtApiUrl(),
                GroupManagementApiUrl = configuration.GetGroupMgtApiUrl(),
                PresentationManagementApiUrl = configuration.GetPresentationMgtApiUrl(),
                ContentGroupManagementApiUrl = configuration.GetContentGroupMgtApiUrl(),
                StudentUrl = configuration.GetStudentUrl(),
                PlayerUrl = configuration.GetPlayerUrl(),
                TeacherUrl = configuration.GetTeacherUrl(),
                LoginUrl = configuration.GetLoginUrl(),
                VidisLoginUrl = configuration.GetVidisLoginUrl(),
                SchoolManagementApiUrl = configuration.GetSchoolMgtApiUrl(),
                TeacherManagementApiUrl = configuration.GetTeacherMgtApiUrl(),
                StaticContentApiUrl = configuration.GetStaticContentMgtApiUrl(),
                SupportApiUrl = configuration.GetSupportApiUrl()
            };
        }
    }
}
