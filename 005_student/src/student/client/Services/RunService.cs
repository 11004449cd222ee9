/*
 * Wraps the assessment-management and student-management API clients for run handling; both share
 * one HttpClient and take base URLs from configuration. Each method catches ApiException, logs it
 * and returns a fallback value (null, an empty list or false), so callers such as the sign-in page
 * check the result instead of handling exceptions.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Alea.Services.Assessment.ManagementClient.Api;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.StudentManagementClient.Api;
using Alea.Services.StudentManagementClient.Model;
using Alea.Shared.Configuration;
using Alea.Shared.Json;
using Alea.Shared.Model;
using Microsoft.Extensions.Logging;

namespace Alea.Student.Client.Services
{
    public class RunService
    {
        private readonly ILogger logger;
        private readonly AssessmentManagementApi runApi;
        private readonly StudentManagementApi studentApi;
        public RunService(HttpClient httpClient, AleaServicesConfig config, ILogger<RunService> logger)
        {
            this.logger = logger;
            runApi = new AssessmentManagementApi(httpClient, $"{config.AssessmentManagementApiUrl}/api/assessment");
            studentApi = new StudentManagementApi(httpClient, $"{config.StudentManagementApiUrl}/api/student");
        }
        
        /// <summary>
        /// Returns the string from the API, or null after an ApiException. Index uses a non-null
        /// result as the new student id.
        /// </summary>
        public async Task<string> AddVidisStudent(string runName)
        {
            try
            {
               return await runApi.AddVidisStudentAsync(runName);
            }
            catch (ApiException ex)
            { 
                logger.LogError(ex,"Could not register a new vidis student.");
            }
            return null;
        }
        
        public async Task<List<Run>> GetMyRuns()
        {
            try
            {
                var res = await runApi.GetRunsOfStudentAsync(0, 0);
                // Converts the client-model list to the shared Run model through JsonHelper.Cast;
                // a null result becomes an empty list.
                return JsonHelper.Cast<List<Alea.Services.Assessment.ManagementClient.Model.Run>, List<Run>>(res.Data) ?? new List<Run>(); 
            }
            catch (ApiException ex)
            { 
                logger.LogError(ex,"Could not get runs of student.");
            }
            // Both paths return a list, so callers can search the result without a null check.
            return new List<Run>();
        }
         
        
        /// <summary>
        /// Returns true only when RegisterRunAsync finishes without an ApiException; Index
        /// navigates to the player only in that case.
        /// </summary>
        public async Task<bool> RegisterRunToStudentAccount(string runId, string studyId)
        {
            try
            {
                await studentApi.RegisterRunAsync(new RegisterRunDto
                {
                    RunId = runId, 
                    StudyId = studyId
                });
                return true;
            }
            catch (ApiException ex)
            { 
                logger.LogError(ex,"Could not register run '"+runId+"' to student.");
            }
            return false;
        }
        
        /// <summary>
        /// Same pattern as registration: true when the call completes, false after a logged
        /// ApiException.
        /// </summary>
        public async Task<bool> UnregisterRunFromStudentAccount()
        {
            try
            {
                await studentApi.UnregisterRunAsync();
                return true; 
            } 
            catch (ApiException ex) 
            { 
                logger.LogError(ex,"Could not unregister run from student.");
            } 
            return false; 
        } 
    }
}
