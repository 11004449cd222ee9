using System;

namespace Alea.Services.Assessment.ManagementClient.Client
{
    /// <summary>
    /// Represents configuration aspects required to interact with the API endpoints.
    /// </summary>
    public interface IApiAccessor
    {
        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets the base path
        /// </summary>
        /// <returns>Base path</returns>
        String GetBasePath();

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        ExceptionFactory ExceptionFactory { get; set; }

    }
}
