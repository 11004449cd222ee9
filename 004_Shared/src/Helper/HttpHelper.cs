using Alea.Shared.Json;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Alea.Shared.Helper
{
    public static class HttpHelper
    {
        /// <summary>
        /// Shared options from JsonHelper, so requests and responses use the same converters and
        /// case-insensitive property names as the rest of the code.
        /// </summary>
        private static readonly JsonSerializerOptions options = JsonHelper.CreateOptions();

        /// <summary>
        /// Create GET request and deserialize the response content
        /// </summary>
        /// <typeparam name="Return">Generic type of response content</typeparam>
        /// <param name="httpClient">HTTP Client</param>
        /// <param name="url">Url of get request</param>
        /// <returns>Tuple of (result of response, deserialized content from response stream, status code)</returns>
        public static async Task<(bool Result, Return? Content, HttpStatusCode StatusCode)> GetFromJsonAsync<Return>(this HttpClient httpClient, string url)
        {
            var response = await httpClient.GetAsync(url);
            // On a non-success status the body is never read and Content is default; callers must
            // branch on Result, not on Content.
            if (!response.IsSuccessStatusCode)
            {
                return (response.IsSuccessStatusCode, default, response.StatusCode);
            }
            var stringContent = await response.Content.ReadAsStringAsync();
            // A success with an empty or whitespace body also gives default Content, so default
            // alone does not mean failure; invalid JSON throws JsonException.
            return (response.IsSuccessStatusCode, string.IsNullOrWhiteSpace(stringContent) ? default : JsonSerializer.Deserialize<Return>(stringContent, options), response.StatusCode);
        }

        /// <summary>
        /// Create PUT request with specified value as content
        /// </summary>
        /// <typeparam name="T">Generic type of value</typeparam>
        /// <param name="httpClient">HTTP Client</param>
        /// <param name="url">Url of post request</param>
        /// <param name="value">Content being serialized</param>
        /// <returns>Tuple of (result of response, deserialized content from response stream, status code)</returns>
        public static async Task<(bool Result, Return? Content, HttpStatusCode StatusCode)> PutAsJsonAsync<T, Return>(this HttpClient httpClient, string url, T value)
        {
            // Passing options selects the HttpClientJsonExtensions overload rather than this
            // helper, so the call does not recurse.
            var result = await httpClient.PutAsJsonAsync(url, value, options);
            if (!result.IsSuccessStatusCode)
            {
                return (result.IsSuccessStatusCode, default, result.StatusCode);
            }
            var stringContent = await result.Content.ReadAsStringAsync();
            return (result.IsSuccessStatusCode, string.IsNullOrWhiteSpace(stringContent) ? default : JsonSerializer.Deserialize<Return>(stringContent, options), result.StatusCode);
        }

        /// <summary>
        /// Create PUT request with specified value as content
        /// </summary>
        /// <typeparam name="T">Generic type of value</typeparam>
        /// <param name="httpClient">HTTP Client</param>
        /// <param name="url">Url of post request</param>
        /// <param name="value">Content being serialized</param>
        /// <returns>Tuple of (result of response, status code)</returns>
        public static async Task<(bool Result, HttpStatusCode StatusCode)> PutAsJsonAsync<T>(this HttpClient httpClient, string url, T value)
        {
            // The response body is ignored here; only success and status code are reported.
            var result = await httpClient.PutAsJsonAsync(url, value, options);
            return (result.IsSuccessStatusCode, result.StatusCode);
        }

        /// <summary>
        /// Create POST request with specified value as content
        /// </summary>
        /// <typeparam name="T">Generic type of value</typeparam>
        /// <param name="httpClient">HTTP Client</param>
        /// <param name="url">Url of post request</param>
        /// <param name="value">Content being serialized</param>
        /// <returns>Tuple of (result of response, deserialized content from response stream, status code)</returns>
        public static async Task<(bool Result, Return? Content, HttpStatusCode StatusCode)> PostAsJsonAsync<T, Return>(this HttpClient httpClient, string url, T value)
        {
            var result = await httpClient.PostAsJsonAsync(url, value, options);
            if (!result.IsSuccessStatusCode)
            {
                return (false, default, result.StatusCode);
            }
            var stringContent = await result.Content.ReadAsStringAsync();
            // Same rule as the GET helper: an empty body on success yields default Content.
            return (true, string.IsNullOrWhiteSpace(stringContent) ? default : JsonSerializer.Deserialize<Return>(stringContent, options), result.StatusCode);
        }

        /// <summary>
        /// Create POST request with specified value as content
        /// </summary>
        /// <typeparam name="T">Generic type of value</typeparam>
        /// <param name="httpClient">HTTP Client</param>
        /// <param name="url">Url of post request</param>
        /// <param name="value">Content being serialized</param>
        /// <returns>Tuple of (result of response, content from response stream as plain string, status code)</returns>
        public static async Task<(bool Result, string? Content, HttpStatusCode StatusCode)> PostAsJsonAsync<T>(this HttpClient httpClient, string url, T value)

        {
            var result = await httpClient.PostAsJsonAsync(url, value, options);
            if (!result.IsSuccessStatusCode)
            {
                return (false, default, result.StatusCode);
            }

            var stringContent = await result.Content.ReadAsStringAsync();

            // Returns the raw body without deserializing it; on success this can be an empty
            // string.
            return (true, stringContent, result.StatusCode);
        }
    }
}
