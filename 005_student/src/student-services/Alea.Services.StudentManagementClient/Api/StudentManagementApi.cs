using System;
using System.Net.Http;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.StudentManagementClient.Model;

namespace Alea.Services.StudentManagementClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentManagementApi
    {
        private readonly ApiClient apiClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentManagementApi"/> class
        /// that sends its requests with the given client to the given base path.
        /// </summary>
        /// <param name="client">The HTTP client, carrying the credentials of the signed-in user.</param>
        /// <param name="basePath">The base path of the service.</param>
        public StudentManagementApi(HttpClient client, string basePath)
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
        /// Tells whether the account of the signed-in user comes from the given source
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="source">The account source, e.g. ALEA or VIDIS</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of bool</returns>
        public async System.Threading.Tasks.Task<bool> IsAccountOfSourceAsync(string source, System.Threading.CancellationToken cancellationToken = default)
        {
            var localVarResponse = await apiClient.CallApiAsync<bool>("IsAccountOfSource", HttpMethod.Get, "/account/source/" + Uri.EscapeDataString(source),
                null, null, Configuration, ExceptionFactory, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Registers a run as the current run of the signed-in student
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="registerRunDto"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task RegisterRunAsync(RegisterRunDto registerRunDto, System.Threading.CancellationToken cancellationToken = default)
        {
            await apiClient.CallApiAsync<object>("RegisterRun", HttpMethod.Post, "/runs",
                null, registerRunDto, Configuration, ExceptionFactory, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Clears the current run of the signed-in student
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task UnregisterRunAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            await apiClient.CallApiAsync<object>("UnregisterRun", HttpMethod.Delete, "/runs",
                null, null, Configuration, ExceptionFactory, cancellationToken).ConfigureAwait(false);
        }
    }
}
