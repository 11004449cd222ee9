using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Alea.Services.Assessment.ManagementClient.Client
{
    /// <summary>
    /// Sends the requests of the API classes over an <see cref="HttpClient"/> and parses their responses.
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// The JSON settings of request and response bodies: camelCase, enums as strings.
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            Converters = { new StringEnumConverter() }
        };

        private readonly HttpClient httpClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient" /> class.
        /// </summary>
        /// <param name="httpClient">The HTTP client that sends the requests.</param>
        public ApiClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        /// <summary>
        /// Sends a request and returns its parsed response; an error status raises the exception of the exception factory.
        /// </summary>
        /// <typeparam name="T">Type of the response data; string for the plain body, object for none</typeparam>
        /// <param name="operationName">Name of the operation, for the exception</param>
        /// <param name="method">HTTP method</param>
        /// <param name="path">Path relative to the base path of the configuration</param>
        /// <param name="queryParameters">Query parameters</param>
        /// <param name="body">Request body, sent as JSON</param>
        /// <param name="configuration">Configuration with base path and default headers</param>
        /// <param name="exceptionFactory">Turns an error response into an exception</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (T)</returns>
        public async Task<ApiResponse<T>> CallApiAsync<T>(string operationName, HttpMethod method, string path,
            Multimap<string, string> queryParameters, object body, IReadableConfiguration configuration,
            ExceptionFactory exceptionFactory, CancellationToken cancellationToken)
        {
            var url = configuration.BasePath.TrimEnd('/') + path;
            if (queryParameters != null && queryParameters.Count > 0)
            {
                url += "?" + string.Join("&", queryParameters.SelectMany(p =>
                    p.Value.Select(v => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(v))));
            }

            using var request = new HttpRequestMessage(method, url);
            foreach (var header in configuration.DefaultHeaders)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body, SerializerSettings), Encoding.UTF8, "application/json");
            }

            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var rawContent = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            var headers = new Multimap<string, string>();
            foreach (var header in response.Headers.Concat(response.Content.Headers))
            {
                foreach (var value in header.Value)
                {
                    headers.Add(header.Key, value);
                }
            }

            var data = response.IsSuccessStatusCode ? Deserialize<T>(rawContent) : default;
            var apiResponse = new ApiResponse<T>(response.StatusCode, headers, data, rawContent);
            var exception = exceptionFactory?.Invoke(operationName, apiResponse);
            if (exception != null)
            {
                throw exception;
            }
            return apiResponse;
        }

        private static T Deserialize<T>(string content)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)content;
            }
            if (typeof(T) == typeof(object) || string.IsNullOrWhiteSpace(content))
            {
                return default;
            }
            return JsonConvert.DeserializeObject<T>(content, SerializerSettings);
        }
    }
}
