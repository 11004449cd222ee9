/*
 * Hands out typed loggers. Each CreateLogger call builds a fresh LoggerFactory from whatever
 * ConfigureLogger holds at that moment, so set it first.
 */
using Microsoft.Extensions.Logging;

namespace Alea.Shared.Helper
{
    public static class LogManager
    {
        public static Action<ILoggingBuilder> ConfigureLogger { get; set; } = (builder) => { };

        public static ILogger<T> CreateLogger<T>()
        {
            var loggerFactory = LoggerFactory.Create(ConfigureLogger);
            return loggerFactory.CreateLogger<T>();
        }
    }
}
