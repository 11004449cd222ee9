using System;
using System.Collections.Generic;
using System.Net;

namespace Alea.Services.Assessment.ManagementClient.Client
{
    /// <summary>
    /// API Response
    /// </summary>
    public interface IApiResponse
    {
        /// <summary>
        /// Gets or sets the data type of the response
        /// </summary>
        /// <value>The data type of the response</value>
        Type ResponseType { get; }

        /// <summary>
        /// Gets or sets the content of the response
        /// </summary>
        /// <value>The content of the response</value>
        Object Content { get; }

        /// <summary>
        /// Gets or sets the status code (HTTP status code)
        /// </summary>
        /// <value>The status code.</value>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Gets or sets the HTTP headers
        /// </summary>
        /// <value>HTTP headers</value>
        Multimap<string, string> Headers { get; }

        /// <summary>
        /// Gets or sets any error text defined by the calling client.
        /// </summary>
        /// <value>Human readable error description</value>
        string ErrorText { get; set; }

        /// <summary>
        /// Gets or sets any cookies passed along on the response.
        /// </summary>
        /// <value>A list of all cookies.</value>
        List<Cookie> Cookies { get; set; }

        /// <summary>
        /// Gets the raw content of the response.
        /// </summary>
        /// <value>The raw response content.</value>
        string RawContent { get; }
    }
}
