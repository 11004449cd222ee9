/*
 * Extension methods that write LogEvent records at Trace level through ILogger, plus a
 * registration method that adds a provider forwarding them to a backend log API.
 */
using Alea.Shared.Model;
using Microsoft.Extensions.Logging;

namespace Alea.Client.Shared.Services;

public static class LoggingServiceExtensions {
    public static void LogToBackend(this ILogger logger, string eventType, string? eventData = null) {
        logger.LogToBackend(new LogEvent {Type = eventType, Data = eventData});
    }
    public static void LogToBackend(this ILogger logger, LogEvent e) {
        // The LogEvent itself is passed as the log state, so a provider can read Type and Data
        // from it. The formatter returns an empty string, so providers that only use the formatted
        // text get no message.
        logger.Log(LogLevel.Trace, 0, e, null, formatLogEvent);
    }

    /// <summary>
    /// Sends the events of <see cref="LogToBackend(ILogger, LogEvent)"/> to the log service at {logApiUrl}/api/log.
    /// </summary>
    public static ILoggingBuilder AddBackendLogging(this ILoggingBuilder builder, string? logApiUrl) {
        builder.AddProvider(new BackendLoggerProvider(new HttpClient(), logApiUrl));
        // The filter lets Trace-level entries reach this provider.
        return builder.AddFilter<BackendLoggerProvider>(null, LogLevel.Trace);
    }

    private static string formatLogEvent(LogEvent l, Exception? x) {
        return string.Empty;
    }
}
