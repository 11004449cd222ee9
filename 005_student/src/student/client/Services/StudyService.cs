/*
 * Fetches a study by id from the study-management API, whose base URL comes from configuration,
 * and converts it to the shared Study model with JsonHelper.Cast.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.StudyManagementClient.Api;
using Alea.Shared.Configuration;
using Alea.Shared.Json;
using Alea.Shared.Model;
using Microsoft.Extensions.Logging;

namespace Alea.Student.Client.Services
{
    public class StudyService
    {
        private readonly ILogger logger;
        private readonly StudyManagementApi api;
        
        public StudyService(HttpClient httpClient, AleaServicesConfig config, ILogger<RunService> logger)
        {
            this.logger = logger;
            api = new StudyManagementApi(httpClient, $"{config.StudyManagementApiUrl}/api/study");
        }
        
        public async Task<Study> Get(string id)
        {
            try
            {
                // The API result is cast directly, so whatever null handling JsonHelper.Cast has
                // applies here.
                return JsonHelper.Cast<Alea.Services.StudyManagementClient.Model.Study, Study>(await api.GetStudyAsync(id));
            }
            catch (ApiException ex)
            { 
                logger.LogError(ex,"Could not get study with id "+id+".");
            }
            // Reached only after an ApiException has been logged together with the requested id;
            // callers receive null.
            return null;
        }
    }
}
