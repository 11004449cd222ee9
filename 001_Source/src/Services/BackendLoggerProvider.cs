using Alea.Shared.Helper;
using Alea.Shared.Model;
using Microsoft.Extensions.Logging;

namespace Alea.Client.Shared.Services;

/// <summary>
/// Sends the <see cref="LogEvent"/>s that <see cref="LoggingServiceExtensions.LogToBackend(ILogger, LogEvent)"/> writes
/// to the log service at {LogApiUrl}/api/log; every other log entry is ignored.
/// </summary>
public class BackendLoggerProvider : ILoggerProvider, ILogger {
    private readonly HttpClient httpClient;
    private readonly string url;

    public BackendLoggerProvider(HttpClient httpClient, string? logApiUrl) {
        this.httpClient = httpClient;
        url = $"{logApiUrl}/api/log";
    }

    /// <summary>
    /// One instance serves every category, so the category name never reaches the backend.
    /// </summary>
    public ILogger CreateLogger(string categoryName) => this;

    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

    /// <summary>
    /// All levels report enabled; the only filter is the LogEvent type check in Log.
    /// </summary>
    public bool IsEnabled(LogLevel logLevel) => true;

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) {
        if (state is LogEvent logEvent) {
            // Fire-and-forget: the task is discarded, so logging never waits for the request and
            // never sees its failures.
            _ = HttpHelper.PostAsJsonAsync(httpClient, url, logEvent);
        }
    }

    public void Dispose() { }
}
