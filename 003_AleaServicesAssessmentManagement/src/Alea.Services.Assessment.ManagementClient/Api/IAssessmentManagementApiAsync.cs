using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.Assessment.ManagementClient.Model;
namespace Alea.Services.Assessment.ManagementClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentManagementApiAsync : IApiAccessor
    {
        /// <summary>
        /// Creates a test run for a student. The method must be called using Basic Auth with user name / password.
        /// </summary>
        /// <remarks>
        /// The method assumes for the user name a group name.
        /// </remarks>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runName"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> AddVidisStudentAsync(string runName, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a test run for a student. The method must be called using Basic Auth with user name / password.
        /// </summary>
        /// <remarks>
        /// The method assumes for the user name a group name.
        /// </remarks>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runName"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> AddVidisStudentWithHttpInfoAsync(string runName, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Creates a new test run
        /// </summary>
        /// <remarks>
        /// Meant for VIDIS and custom remote test runs
        /// </remarks>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="run"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task CreateRunAsync(Run run = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new test run
        /// </summary>
        /// <remarks>
        /// Meant for VIDIS and custom remote test runs
        /// </remarks>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="run"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> CreateRunWithHttpInfoAsync(Run run = default, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletes the test run with the specified id
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes the test run with the specified id
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletes all test runs related to an existing test group
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="groupId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteRunsOfGroupAsync(string groupId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes all test runs related to an existing test group
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="groupId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRunsOfGroupWithHttpInfoAsync(string groupId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletes all runs of a student. The method must be called using Basic Auth with user name / password.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of bool</returns>
        System.Threading.Tasks.Task<bool> DeleteStudentDataAsync(string studentId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes all runs of a student. The method must be called using Basic Auth with user name / password.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (bool)</returns>
        System.Threading.Tasks.Task<ApiResponse<bool>> DeleteStudentDataWithHttpInfoAsync(string studentId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a run with a new name, copied from the passed run, with the state set to \&quot;Created\&quot;, no result id\&#39;s, and a duration of 0.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Run</returns>
        System.Threading.Tasks.Task<Run> GetNewRunNameAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns a run with a new name, copied from the passed run, with the state set to \&quot;Created\&quot;, no result id\&#39;s, and a duration of 0.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Run)</returns>
        System.Threading.Tasks.Task<ApiResponse<Run>> GetNewRunNameWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets removed student ids
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;string&gt;</returns>
        System.Threading.Tasks.Task<List<string>> GetRemovedStudentIdsAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets removed student ids
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;string&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<string>>> GetRemovedStudentIdsWithHttpInfoAsync(System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a specific test run
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Run</returns>
        System.Threading.Tasks.Task<Run> GetRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a specific test run
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Run)</returns>
        System.Threading.Tasks.Task<ApiResponse<Run>> GetRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a run by run ID
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AnalyticsRunDto</returns>
        System.Threading.Tasks.Task<AnalyticsRunDto> GetRunByIdAnalyticsAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a run by run ID
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AnalyticsRunDto)</returns>
        System.Threading.Tasks.Task<ApiResponse<AnalyticsRunDto>> GetRunByIdAnalyticsWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a paged list of test runs of any state
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of RunPage</returns>
        System.Threading.Tasks.Task<RunPage> GetRunsAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a paged list of test runs of any state
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (RunPage)</returns>
        System.Threading.Tasks.Task<ApiResponse<RunPage>> GetRunsWithHttpInfoAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a paged list of test runs of any state for analytics purposes
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of AnalyticsRunPage</returns>
        System.Threading.Tasks.Task<AnalyticsRunPage> GetRunsAnalyticsAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a paged list of test runs of any state for analytics purposes
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (AnalyticsRunPage)</returns>
        System.Threading.Tasks.Task<ApiResponse<AnalyticsRunPage>> GetRunsAnalyticsWithHttpInfoAsync(int page, int pageSize, RunState? state = default, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a paged list of own test runs. The student\&#39;s id is determined from the access token being passed.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of RunPage</returns>
        System.Threading.Tasks.Task<RunPage> GetRunsOfStudentAsync(int page, int pageSize, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a paged list of own test runs. The student\&#39;s id is determined from the access token being passed.
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (RunPage)</returns>
        System.Threading.Tasks.Task<ApiResponse<RunPage>> GetRunsOfStudentWithHttpInfoAsync(int page, int pageSize, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Sets a run state to Released
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Run</returns>
        System.Threading.Tasks.Task<Run> ReleaseRunAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets a run state to Released
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Run)</returns>
        System.Threading.Tasks.Task<ApiResponse<Run>> ReleaseRunWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Sets a run state to ResultsAvailable (currently not in use)
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task SetResultsAvailableAsync(string runId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets a run state to ResultsAvailable (currently not in use)
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> SetResultsAvailableWithHttpInfoAsync(string runId, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Updates the test run with the specified id
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="run"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task UpdateRunAsync(string runId, Run run = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates the test run with the specified id
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="run"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> UpdateRunWithHttpInfoAsync(string runId, Run run = default, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Validates if a student is authorized to execute a test
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="studentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of bool</returns>
        System.Threading.Tasks.Task<bool> ValidateStudentAsync(string runId, string studentId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Validates if a student is authorized to execute a test
        /// </summary>
        /// <exception cref="Alea.Services.Assessment.ManagementClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="runId"></param>
        /// <param name="studentId"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (bool)</returns>
        System.Threading.Tasks.Task<ApiResponse<bool>> ValidateStudentWithHttpInfoAsync(string runId, string studentId, System.Threading.CancellationToken cancellationToken = default);
    }
}
