/*
 * Makes System.Text.Json use PolymorphicConverter<T> for abstract classes marked with
 * JsonIncludeTypeAttribute. CreateConverter builds the closed generic converter by reflection and
 * caches it per type in a static dictionary shared by every factory instance. So the naming policy
 * kept for a type is that of whichever factory first creates its converter.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Alea.Shared.Json
{
    public class PolymorphicConverterFactory : JsonConverterFactory
    {
        public PolymorphicConverterFactory(JsonNamingPolicy? namingPolicy)
        {
            NamingPolicy = namingPolicy;
        }

        protected JsonNamingPolicy? NamingPolicy { get; }

        protected static ConcurrentDictionary<Type, JsonConverter> Converters = new();

        public override bool CanConvert(Type typeToConvert)
        {
            return typeToConvert.IsClass && typeToConvert.IsAbstract && typeToConvert.IsDefined(typeof(JsonIncludeTypeAttribute));
        }

        public override JsonConverter? CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            JsonConverter? converter = null;

            if (!Converters.TryGetValue(typeToConvert, out converter))
            {
                var genericReflectionType = typeof(PolymorphicConverter<>).MakeGenericType(typeToConvert);
                var result = Activator.CreateInstance(genericReflectionType, NamingPolicy);
                if (result != null)
                {
                    converter = (JsonConverter)result;
                    // If another thread already cached a converter for this type, TryAdd fails and
                    // this call returns its own instance.
                    Converters.TryAdd(typeToConvert, converter);
                }
            }
            return converter;
        }
    }
}
