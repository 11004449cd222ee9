/*
 * Exposes the assessment management service's run, student and analytics endpoints as typed calls
 * over one shared ApiClient. Every operation comes in four forms: a sync call, a sync WithHttpInfo
 * call returning the whole ApiResponse, an async call, and an async WithHttpInfo call. The first
 * three all funnel into the last, which alone builds the path and query and hands them to
 * ApiClient.CallApiAsync. Configuration and ExceptionFactory are read afresh on each call, so
 * replacing them after construction affects every later request. With the default factory, any
 * status of 400 or above surfaces as an ApiException.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.Assessment.ManagementClient.Model;

namespace Alea.Services.Assessment.ManagementClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class AssessmentManagementApi : IAssessmentManagementApiSync, IAssessmentManagementApiAsync
    {
        /// <summary>
        /// Shared by every operation. It only wraps the HttpClient passed to the constructor, and
        /// nothing here disposes that HttpClient, so its lifetime and handlers stay with the
        /// caller.
        /// </summary>
        private readonly ApiClient apiClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssessmentManagementApi"/> class
        /// that sends its requests with the given client to the given base path.
        /// </summary>
        /// <param name="client">The HTTP client, carrying the credentials of the signed-in user.</param>
        /// <param name="basePath">The base path of the service.</param>
        public AssessmentManagementApi(HttpClient client, string basePath)
        {
            // Wraps the caller's HttpClient without copying its settings. Requests go out with
            // whatever default headers that HttpClient already has, plus the Configuration's
            // DefaultHeaders, which ApiClient adds to each request.
            apiClient = new ApiClient(client);
            // Starts with empty DefaultHeaders. ApiClient reads only BasePath and DefaultHeaders
            // from it and trims a trailing slash from BasePath before appending each path, so base
            // "…/api/" plus "/runs" becomes "…/api/runs".
            Configuration = new Client.Configuration(basePath);
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; } = Client.Configuration.DefaultExceptionFactory;

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public string GetBasePath()
        {
            // Reads the current Configuration, so it reflects a Configuration replaced after
            // construction rather than the constructor's basePath.
            return Configuration.BasePath;
        }

        /// <inheritdoc />
        public string AddVidisStudent(string runName)
        {
            // Returns the response body unparsed, because ApiClient hands string responses back
            // as-is, so a JSON-encoded string keeps its quotes. If the status is an error and
            // ExceptionFactory returns no exception, the result is null.
            return AddVidisStudentWithHttpInfo(runName).Data;
        }

        /// <inheritdoc />
        public ApiResponse<string> AddVidisStudentWithHttpInfo(string runName)
        {
            // Blocks the calling thread until the async call finishes and passes no cancellation
            // token, as every sync form here does. GetAwaiter().GetResult() rethrows an
            // ApiException directly instead of wrapping it in an AggregateException.
            return AddVidisStudentWithHttpInfoAsync(runName).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<string> AddVidisStudentAsync(string runName, System.Threading.CancellationToken cancellationToken = default)
        {
            // Unwraps Data after the await and drops the status code and headers; use the
            // WithHttpInfo form when those matter.
            return (await AddVidisStudentWithHttpInfoAsync(runName, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<string>> AddVidisStudentWithHttpInfoAsync(string runName, System.Threading.CancellationToken cancellationToken = default)
        {
            // runName travels in the query string, not a body, so a name like "a b" is sent as
            // runName=a%20b and the POST carries no JSON content.
            return apiClient.CallApiAsync<string>("AddVidisStudent", HttpMethod.Post, "/vidis-students",
                new Multimap<string, string> { { "runName", runName } }, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public void CreateRun(Run run = default)
        {
            // Discards the ApiResponse, so failures show only as the exception from
            // ExceptionFactory. If that property is set to null, an error status passes silently.
            CreateRunWithHttpInfo(run);
        }

        /// <inheritdoc />
        public ApiResponse<object> CreateRunWithHttpInfo(Run run = default)
        {
            return CreateRunWithHttpInfoAsync(run).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task CreateRunAsync(Run run = default, System.Threading.CancellationToken cancellationToken = default)
        {
            await CreateRunWithHttpInfoAsync(run, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<object>> CreateRunWithHttpInfoAsync(Run run = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // ApiClient serializes run with camelCase property names and enums as strings. When
            // run is left null, no body or content type is sent at all. T is object, so Data is
            // always null and only StatusCode, Headers and RawContent carry information.
            return apiClient.CallApiAsync<object>("CreateRun", HttpMethod.Post, "/runs",
                null, run, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public void DeleteRun(string runId)
        {
            DeleteRunWithHttpInfo(runId);
        }

        /// <inheritdoc />
        public ApiResponse<object> DeleteRunWithHttpInfo(string runId)
        {
            return DeleteRunWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task DeleteRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            await DeleteRunWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<object>> DeleteRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            // A null runId makes Uri.EscapeDataString throw ArgumentNullException before any
            // request is sent. Reserved characters are escaped, so "a/b" becomes the single
            // segment "a%2Fb" rather than two segments.
            return apiClient.CallApiAsync<object>("DeleteRun", HttpMethod.Delete, "/runs/" + Uri.EscapeDataString(runId),
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public void DeleteRunsOfGroup(string groupId)
        {
            DeleteRunsOfGroupWithHttpInfo(groupId);
        }

        /// <inheritdoc />
        public ApiResponse<object> DeleteRunsOfGroupWithHttpInfo(string groupId)
        {
            return DeleteRunsOfGroupWithHttpInfoAsync(groupId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task DeleteRunsOfGroupAsync(string groupId, System.Threading.CancellationToken cancellationToken = default)
        {
            await DeleteRunsOfGroupWithHttpInfoAsync(groupId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<object>> DeleteRunsOfGroupWithHttpInfoAsync(string groupId, System.Threading.CancellationToken cancellationToken = default)
        {
            // The escaped group id is the middle segment, so a single DELETE targets the runs
            // collection under that group. The response body is ignored, as with the other
            // object-typed calls.
            return apiClient.CallApiAsync<object>("DeleteRunsOfGroup", HttpMethod.Delete, "/groups/" + Uri.EscapeDataString(groupId) + "/runs",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public bool DeleteStudentData(string studentId)
        {
            // Parses the JSON body as a bool. An empty or whitespace body yields false rather than
            // an error, so false alone cannot tell a negative answer from no content.
            return DeleteStudentDataWithHttpInfo(studentId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<bool> DeleteStudentDataWithHttpInfo(string studentId)
        {
            return DeleteStudentDataWithHttpInfoAsync(studentId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<bool> DeleteStudentDataAsync(string studentId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await DeleteStudentDataWithHttpInfoAsync(studentId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<bool>> DeleteStudentDataWithHttpInfoAsync(string studentId, System.Threading.CancellationToken cancellationToken = default)
        {
            return apiClient.CallApiAsync<bool>("DeleteStudentData", HttpMethod.Delete, "/students/" + Uri.EscapeDataString(studentId),
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public Run GetNewRunName(string runId)
        {
            // Issues a GET on the new-name subresource and parses the body as a whole Run, not as
            // a string.
            return GetNewRunNameWithHttpInfo(runId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<Run> GetNewRunNameWithHttpInfo(string runId)
        {
            return GetNewRunNameWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Run> GetNewRunNameAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetNewRunNameWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<Run>> GetNewRunNameWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            return apiClient.CallApiAsync<Run>("GetNewRunName", HttpMethod.Get, "/runs/" + Uri.EscapeDataString(runId) + "/new-name",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public List<string> GetRemovedStudentIds()
        {
            // An empty body yields null rather than an empty list, so callers iterating the result
            // must check for null.
            return GetRemovedStudentIdsWithHttpInfo().Data;
        }

        /// <inheritdoc />
        public ApiResponse<List<string>> GetRemovedStudentIdsWithHttpInfo()
        {
            return GetRemovedStudentIdsWithHttpInfoAsync().GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<List<string>> GetRemovedStudentIdsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRemovedStudentIdsWithHttpInfoAsync(cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<List<string>>> GetRemovedStudentIdsWithHttpInfoAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return apiClient.CallApiAsync<List<string>>("GetRemovedStudentIds", HttpMethod.Get, "/students/removed",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public Run GetRun(string runId)
        {
            return GetRunWithHttpInfo(runId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<Run> GetRunWithHttpInfo(string runId)
        {
            return GetRunWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Run> GetRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRunWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<Run>> GetRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Sends a GET to /runs/ followed by the escaped id, and maps the camelCase JSON
            // response onto Run.
            return apiClient.CallApiAsync<Run>("GetRun", HttpMethod.Get, "/runs/" + Uri.EscapeDataString(runId),
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public AnalyticsRunDto GetRunByIdAnalytics(string runId)
        {
            return GetRunByIdAnalyticsWithHttpInfo(runId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<AnalyticsRunDto> GetRunByIdAnalyticsWithHttpInfo(string runId)
        {
            return GetRunByIdAnalyticsWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<AnalyticsRunDto> GetRunByIdAnalyticsAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRunByIdAnalyticsWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<AnalyticsRunDto>> GetRunByIdAnalyticsWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Takes the same id as GetRun but uses the analytics prefix and parses the response
            // into AnalyticsRunDto instead of Run.
            return apiClient.CallApiAsync<AnalyticsRunDto>("GetRunByIdAnalytics", HttpMethod.Get, "/analytics/runs/" + Uri.EscapeDataString(runId),
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public RunPage GetRuns(int page, int pageSize, RunState? state = default)
        {
            return GetRunsWithHttpInfo(page, pageSize, state).Data;
        }

        /// <inheritdoc />
        public ApiResponse<RunPage> GetRunsWithHttpInfo(int page, int pageSize, RunState? state = default)
        {
            return GetRunsWithHttpInfoAsync(page, pageSize, state).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<RunPage> GetRunsAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRunsWithHttpInfoAsync(page, pageSize, state, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<RunPage>> GetRunsWithHttpInfoAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // page and pageSize are always sent, even when zero or negative; no range check
            // happens here. For page 2, pageSize 20 and no state, the request carries only page=2
            // and pageSize=20.
            var localVarQueryParams = new Multimap<string, string> { { "page", page.ToString() }, { "pageSize", pageSize.ToString() } };
            // A null state leaves the parameter out entirely, so no state filter is sent.
            if (state != null)
            {
                // Sends the enum member name returned by ToString, which ApiClient then escapes
                // into the query.
                localVarQueryParams.Add("state", state.ToString());
            }
            return apiClient.CallApiAsync<RunPage>("GetRuns", HttpMethod.Get, "/runs",
                localVarQueryParams, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public AnalyticsRunPage GetRunsAnalytics(int page, int pageSize, RunState? state = default)
        {
            return GetRunsAnalyticsWithHttpInfo(page, pageSize, state).Data;
        }

        /// <inheritdoc />
        public ApiResponse<AnalyticsRunPage> GetRunsAnalyticsWithHttpInfo(int page, int pageSize, RunState? state = default)
        {
            return GetRunsAnalyticsWithHttpInfoAsync(page, pageSize, state).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<AnalyticsRunPage> GetRunsAnalyticsAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRunsAnalyticsWithHttpInfoAsync(page, pageSize, state, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<AnalyticsRunPage>> GetRunsAnalyticsWithHttpInfoAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // Builds the same query as GetRuns; only the path and the response type differ.
            var localVarQueryParams = new Multimap<string, string> { { "page", page.ToString() }, { "pageSize", pageSize.ToString() } };
            if (state != null)
            {
                localVarQueryParams.Add("state", state.ToString());
            }
            return apiClient.CallApiAsync<AnalyticsRunPage>("GetRunsAnalytics", HttpMethod.Get, "/analytics/runs",
                localVarQueryParams, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public RunPage GetRunsOfStudent(int page, int pageSize)
        {
            return GetRunsOfStudentWithHttpInfo(page, pageSize).Data;
        }

        /// <inheritdoc />
        public ApiResponse<RunPage> GetRunsOfStudentWithHttpInfo(int page, int pageSize)
        {
            return GetRunsOfStudentWithHttpInfoAsync(page, pageSize).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<RunPage> GetRunsOfStudentAsync(int page, int pageSize, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await GetRunsOfStudentWithHttpInfoAsync(page, pageSize, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<RunPage>> GetRunsOfStudentWithHttpInfoAsync(int page, int pageSize, System.Threading.CancellationToken cancellationToken = default)
        {
            // Only paging is sent. The request names no student id, so any identity must come from
            // headers that the HttpClient or DefaultHeaders add.
            var localVarQueryParams = new Multimap<string, string> { { "page", page.ToString() }, { "pageSize", pageSize.ToString() } };
            return apiClient.CallApiAsync<RunPage>("GetRunsOfStudent", HttpMethod.Get, "/runs/student",
                localVarQueryParams, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public Run ReleaseRun(string runId)
        {
            return ReleaseRunWithHttpInfo(runId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<Run> ReleaseRunWithHttpInfo(string runId)
        {
            return ReleaseRunWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<Run> ReleaseRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await ReleaseRunWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<Run>> ReleaseRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            // A POST with no body, whose target is named by the path alone; the response body is
            // parsed as a Run.
            return apiClient.CallApiAsync<Run>("ReleaseRun", HttpMethod.Post, "/runs/" + Uri.EscapeDataString(runId) + "/release",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public void SetResultsAvailable(string runId)
        {
            SetResultsAvailableWithHttpInfo(runId);
        }

        /// <inheritdoc />
        public ApiResponse<object> SetResultsAvailableWithHttpInfo(string runId)
        {
            return SetResultsAvailableWithHttpInfoAsync(runId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task SetResultsAvailableAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            await SetResultsAvailableWithHttpInfoAsync(runId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<object>> SetResultsAvailableWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default)
        {
            // A bodyless POST whose response is typed as object, so Data stays null and only the
            // status decides success.
            return apiClient.CallApiAsync<object>("SetResultsAvailable", HttpMethod.Post, "/runs/" + Uri.EscapeDataString(runId) + "/results-available",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public void UpdateRun(string runId, Run run = default)
        {
            // Like CreateRun, returns nothing and relies on ExceptionFactory to report an error
            // status.
            UpdateRunWithHttpInfo(runId, run);
        }

        /// <inheritdoc />
        public ApiResponse<object> UpdateRunWithHttpInfo(string runId, Run run = default)
        {
            return UpdateRunWithHttpInfoAsync(runId, run).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task UpdateRunAsync(string runId, Run run = default, System.Threading.CancellationToken cancellationToken = default)
        {
            await UpdateRunWithHttpInfoAsync(runId, run, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<object>> UpdateRunWithHttpInfoAsync(string runId, Run run = default, System.Threading.CancellationToken cancellationToken = default)
        {
            // A PUT with run as the JSON body and the escaped runId in the path. A null run sends
            // the PUT with no content at all.
            return apiClient.CallApiAsync<object>("UpdateRun", HttpMethod.Put, "/runs/" + Uri.EscapeDataString(runId),
                null, run, Configuration, ExceptionFactory, cancellationToken);
        }

        /// <inheritdoc />
        public bool ValidateStudent(string runId, string studentId)
        {
            return ValidateStudentWithHttpInfo(runId, studentId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<bool> ValidateStudentWithHttpInfo(string runId, string studentId)
        {
            return ValidateStudentWithHttpInfoAsync(runId, studentId).GetAwaiter().GetResult();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<bool> ValidateStudentAsync(string runId, string studentId, System.Threading.CancellationToken cancellationToken = default)
        {
            return (await ValidateStudentWithHttpInfoAsync(runId, studentId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ApiResponse<bool>> ValidateStudentWithHttpInfoAsync(string runId, string studentId, System.Threading.CancellationToken cancellationToken = default)
        {
            // Each id is escaped separately, so a slash in either stays inside its own segment.
            // The bool result follows the same empty-body-gives-false rule as DeleteStudentData.
            return apiClient.CallApiAsync<bool>("ValidateStudent", HttpMethod.Get, "/runs/" + Uri.EscapeDataString(runId) + "/students/" + Uri.EscapeDataString(studentId) + "/validate",
                null, null, Configuration, ExceptionFactory, cancellationToken);
        }
    }
}
