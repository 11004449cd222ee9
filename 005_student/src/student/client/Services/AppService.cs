/*
 * Provides shared client helpers: it builds a student-management API client from the configured
 * base URL, asks whether the signed-in account comes from the "VIDIS" source, opens URLs through
 * JavaScript, and keeps an initialization flag.
 */
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components;
using System.Net.Http;
using System.Threading.Tasks;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.StudentManagementClient.Api;
using Alea.Shared.Configuration;

namespace Alea.Student.Client.Services
{
    public class AppService
    {
        protected readonly HttpClient httpClient;
        protected readonly ILogger logger;
        protected readonly IJSRuntime runtime;
        protected readonly NavigationManager navigationManager;
        private readonly StudentManagementApi studentApi;

        /// <summary>
        /// Static, so one value is shared by all instances. Index sets it during initialization.
        /// </summary>
        public static bool IsVidisStudent { get; set; }

        public bool IsInitialized { get; private set; }

        public AppService(HttpClient httpClient, ILogger<AppService> logger, IJSRuntime runtime, NavigationManager navigationManager, AleaServicesConfig config)
        {
            this.httpClient = httpClient;
            this.logger = logger;
            this.runtime = runtime;
            this.navigationManager = navigationManager;
            // The base URL is the configured student-management URL followed by "/api/student".
            studentApi = new StudentManagementApi(httpClient, $"{config.StudentManagementApiUrl}/api/student");
        }

        public async Task Init()
        {
            IsInitialized = true;
        }

        public async Task OnOpenUrl(string url)
        {
            // Calls the JavaScript open function with target "_blank"; a null URL is passed as an
            // empty string.
            await runtime.InvokeVoidAsync("open", url ?? "", "_blank");
        }

        public async Task<bool> IsVidisAccount()
        {
            try
            {
                // An ApiException is logged and gives false, so the student is then handled as a
                // non-VIDIS account; other exception types propagate.
                return await studentApi.IsAccountOfSourceAsync("VIDIS");
            }
            catch (ApiException ex)
            {
                logger.LogError(ex, "Could check account source.");
            }
            return false;
        }
    }
}
