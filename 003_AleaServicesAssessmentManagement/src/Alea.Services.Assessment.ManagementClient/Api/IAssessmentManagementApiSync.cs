using System;
using System.Collections.Generic;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.Assessment.ManagementClient.Model;
namespace Alea.Services.Assessment.ManagementClient.Api
{
    /// <summary>
    /// Represents a collection of synchronous functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentManagementApiSync : IApiAccessor
    {
        /// <summary>
        /// Creates a test run for a student.
        /// </summary>
        /// <param name="runName"></param>
        /// <returns>string</returns>
        string AddVidisStudent(string runName);

        /// <summary>
        /// Creates a test run for a student.
        /// </summary>
        /// <param name="runName"></param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse<string> AddVidisStudentWithHttpInfo(string runName);
        /// <summary>
        /// Creates a new test run
        /// </summary>
        /// <param name="run"></param>
        void CreateRun(Run run = default);

        /// <summary>
        /// Creates a new test run
        /// </summary>
        /// <param name="run"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> CreateRunWithHttpInfo(Run run = default);
        /// <summary>
        /// Deletes the test run with the specified id
        /// </summary>
        /// <param name="runId"></param>
        void DeleteRun(string runId);

        /// <summary>
        /// Deletes the test run with the specified id
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteRunWithHttpInfo(string runId);
        /// <summary>
        /// Deletes all test runs related to an existing test group
        /// </summary>
        /// <param name="groupId"></param>
        void DeleteRunsOfGroup(string groupId);

        /// <summary>
        /// Deletes all test runs related to an existing test group
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteRunsOfGroupWithHttpInfo(string groupId);
        /// <summary>
        /// Deletes all runs of a student.
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns>bool</returns>
        bool DeleteStudentData(string studentId);

        /// <summary>
        /// Deletes all runs of a student.
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns>ApiResponse of bool</returns>
        ApiResponse<bool> DeleteStudentDataWithHttpInfo(string studentId);
        /// <summary>
        /// Returns a run with a new name, copied from the passed run.
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>Run</returns>
        Run GetNewRunName(string runId);

        /// <summary>
        /// Returns a run with a new name, copied from the passed run.
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of Run</returns>
        ApiResponse<Run> GetNewRunNameWithHttpInfo(string runId);
        /// <summary>
        /// Gets removed student ids
        /// </summary>
        /// <returns>List&lt;string&gt;</returns>
        List<string> GetRemovedStudentIds();

        /// <summary>
        /// Gets removed student ids
        /// </summary>
        /// <returns>ApiResponse of List&lt;string&gt;</returns>
        ApiResponse<List<string>> GetRemovedStudentIdsWithHttpInfo();
        /// <summary>
        /// Gets a specific test run
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>Run</returns>
        Run GetRun(string runId);

        /// <summary>
        /// Gets a specific test run
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of Run</returns>
        ApiResponse<Run> GetRunWithHttpInfo(string runId);
        /// <summary>
        /// Gets a run by run ID
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>AnalyticsRunDto</returns>
        AnalyticsRunDto GetRunByIdAnalytics(string runId);

        /// <summary>
        /// Gets a run by run ID
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of AnalyticsRunDto</returns>
        ApiResponse<AnalyticsRunDto> GetRunByIdAnalyticsWithHttpInfo(string runId);
        /// <summary>
        /// Gets a paged list of test runs of any state
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <returns>RunPage</returns>
        RunPage GetRuns(int page, int pageSize, RunState? state = default);

        /// <summary>
        /// Gets a paged list of test runs of any state
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <returns>ApiResponse of RunPage</returns>
        ApiResponse<RunPage> GetRunsWithHttpInfo(int page, int pageSize, RunState? state = default);
        /// <summary>
        /// Gets a paged list of test runs of any state for analytics purposes
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <returns>AnalyticsRunPage</returns>
        AnalyticsRunPage GetRunsAnalytics(int page, int pageSize, RunState? state = default);

        /// <summary>
        /// Gets a paged list of test runs of any state for analytics purposes
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="state"></param>
        /// <returns>ApiResponse of AnalyticsRunPage</returns>
        ApiResponse<AnalyticsRunPage> GetRunsAnalyticsWithHttpInfo(int page, int pageSize, RunState? state = default);
        /// <summary>
        /// Gets a paged list of own test runs.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns>RunPage</returns>
        RunPage GetRunsOfStudent(int page, int pageSize);

        /// <summary>
        /// Gets a paged list of own test runs.
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns>ApiResponse of RunPage</returns>
        ApiResponse<RunPage> GetRunsOfStudentWithHttpInfo(int page, int pageSize);
        /// <summary>
        /// Sets a run state to Released
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>Run</returns>
        Run ReleaseRun(string runId);

        /// <summary>
        /// Sets a run state to Released
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of Run</returns>
        ApiResponse<Run> ReleaseRunWithHttpInfo(string runId);
        /// <summary>
        /// Sets a run state to ResultsAvailable
        /// </summary>
        /// <param name="runId"></param>
        void SetResultsAvailable(string runId);

        /// <summary>
        /// Sets a run state to ResultsAvailable
        /// </summary>
        /// <param name="runId"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> SetResultsAvailableWithHttpInfo(string runId);
        /// <summary>
        /// Updates the test run with the specified id
        /// </summary>
        /// <param name="runId"></param>
        /// <param name="run"></param>
        void UpdateRun(string runId, Run run = default);

        /// <summary>
        /// Updates the test run with the specified id
        /// </summary>
        /// <param name="runId"></param>
        /// <param name="run"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> UpdateRunWithHttpInfo(string runId, Run run = default);
        /// <summary>
        /// Validates if a student is authorized to execute a test
        /// </summary>
        /// <param name="runId"></param>
        /// <param name="studentId"></param>
        /// <returns>bool</returns>
        bool ValidateStudent(string runId, string studentId);

        /// <summary>
        /// Validates if a student is authorized to execute a test
        /// </summary>
        /// <param name="runId"></param>
        /// <param name="studentId"></param>
        /// <returns>ApiResponse of bool</returns>
        ApiResponse<bool> ValidateStudentWithHttpInfo(string runId, string studentId);
    }
}
