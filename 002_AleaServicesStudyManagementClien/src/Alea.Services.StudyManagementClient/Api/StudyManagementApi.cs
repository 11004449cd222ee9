using System;
using System.Net.Http;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.StudyManagementClient.Model;

namespace Alea.Services.StudyManagementClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudyManagementApi
    {
        private readonly ApiClient apiClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudyManagementApi"/> class
        /// that sends its requests with the given client to the given base path.
        /// </summary>
        /// <param name="client">The HTTP client, carrying the credentials of the signed-in user.</param>
        /// <param name="basePath">The base path of the service.</param>
        public StudyManagementApi(HttpClient client, string basePath)
        {
            apiClient = new ApiClient(client);
            Configuration = new Configuration(basePath);
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; } = Assessment.ManagementClient.Client.Configuration.DefaultExceptionFactory;

        /// <summary>
        /// Gets the study with the specified id
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Study</returns>
        public async System.Threading.Tasks.Task<Study> GetStudyAsync(string id, System.Threading.CancellationToken cancellationToken = default)
        {
            var localVarResponse = await apiClient.CallApiAsync<Study>("GetStudy", HttpMethod.Get, "/studies/" + Uri.EscapeDataString(id),
                null, null, Configuration, ExceptionFactory, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }
    }
}
