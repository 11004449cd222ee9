using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Alea.Tests.ClientShared;

/// <summary>
/// Takes the place of the log service: records the URL and the type and data of each posted LogEvent.
/// </summary>
public class LogRecorder : HttpMessageHandler
{
    public List<(string Url, string Type, string? Data)> Events { get; } = new();

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // The body is read synchronously. It must be a JSON object with a string Type, and Data
        // may be missing, null or a string; anything else throws here.
        using var json = JsonDocument.Parse(request.Content!.ReadAsStringAsync(cancellationToken).Result);
        var data = json.RootElement.TryGetProperty("Data", out var value) ? value.GetString() : null;
        // Posts may arrive on several threads, so adding is locked.
        lock (Events)
            Events.Add((request.RequestUri!.ToString(), json.RootElement.GetProperty("Type").GetString()!, data));
        return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK));
    }
}
