/*
 * Keeps one shared JsonSerializerOptions for the program, created lazily and configured by Init,
 * and builds string round-trips on it. Because the instance is cached, MaxDepth and the
 * writeIndented argument take effect only on the first CreateOptions call; later calls return the
 * same instance whatever they pass.
 */
using Alea.Shared.Model.Scoring;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Alea.Shared.Json
{
    public static class JsonHelper
    {
        public static int MaxDepth { get; set; } = 128;
        private static JsonSerializerOptions? options = null;
        private static object optionsCreationLock = new object();
        public static JsonSerializerOptions CreateOptions(bool writeIndented = false)
        {
            if (options == null)
            {
                lock (optionsCreationLock)
                {
                    // Re-checked inside the lock because another thread may have created the
                    // options while this one waited.
                    if (options == null)
                    {
                        var newOptions = new JsonSerializerOptions();
                        newOptions.Init();
                        newOptions.WriteIndented = writeIndented;
                        options = newOptions;
                    }
                }
            }
            return options;
        }

        public static void Init(this JsonSerializerOptions options)
        {
            options.PropertyNameCaseInsensitive = true;
            options.IgnoreReadOnlyProperties = true;
            options.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull;
            options.MaxDepth = MaxDepth;
            // Adds the factory that wraps abstract types marked with JsonIncludeTypeAttribute in a
            // Type/Object envelope.
            options.Converters.Add(new PolymorphicConverterFactory(options.PropertyNamingPolicy));
            options.Converters.Add(new JsonStringEnumConverter());
        }

        /// <summary>
        /// Serializes to JSON and reads it back as TOut, so properties carry over by name, matched
        /// case-insensitively.
        /// </summary>
        public static TOut Cast<TIn, TOut>(TIn input)
        {
            string resultJson = ToString<TIn>(input);
            return resultJson.FromString<TOut>();
        }

        public static string ToString<TIn>(this TIn input)
        {
            JsonSerializerOptions options = CreateOptions(true);
            return JsonSerializer.Serialize(input, options);
        }

        public static T? FromString<T>(this string input)
        {
            var options = CreateOptions(true);
            return JsonSerializer.Deserialize<T?>(input, options);
        }
    }
}
