/*
 * Serializes values of an abstract base type T as an envelope {"Type": <Type.ToString() of the
 * runtime type>, "Object": <the value serialized as that runtime type>} and reads the same shape
 * back. When reading, the Type string must equal the ToString() of one of the types named by
 * JsonIncludeTypeAttribute on T. Any other name, or a missing Type or Object property, throws
 * JsonException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Alea.Shared.Json
{
    public class PolymorphicConverter<T> : JsonConverter<T>
    {
        protected List<Type> KnownTypes { get; set; } = new List<Type>();
        public PolymorphicConverter(JsonNamingPolicy? namingPolicy)
        {
            var includeTypeAttrs = typeof(T).GetCustomAttributes<JsonIncludeTypeAttribute>();
            if (null == includeTypeAttrs)
            {
                return;
            }

            foreach (var includeTypeAttr in includeTypeAttrs)
            {
                KnownTypes.Add(includeTypeAttr.Type);
            }
        }

        public override T? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartObject)
            {
                throw new JsonException("Start object token type expected");
            }

            // ParseValue reads the whole object and moves the reader past it, as a converter must
            // do before it returns.
            using var jsonDocument = JsonDocument.ParseValue(ref reader);

            JsonElement typeDiscriminatorProp;
            // TryGetProperty matches case-sensitively, so the keys must be exactly Type and Object
            // even though the options ignore case.
            if (!jsonDocument.RootElement.TryGetProperty("Type", out typeDiscriminatorProp))
            {
                throw new JsonException("Failed to find the required type property");
            }

            string typeName = typeDiscriminatorProp.GetString();

            Type? targetType = KnownTypes.FirstOrDefault(t => t.ToString() == typeName);

            if (targetType is null)
            {
                throw new JsonException($"Failed to find the derived type with the specified discriminator value '{typeName}'");
            }

            JsonElement objectProp;
            if (!jsonDocument.RootElement.TryGetProperty("Object", out objectProp))
            {
                throw new JsonException("Failed to find the required object property");
            }
            // Deserializes the inner object as the concrete type with the same options. As long as
            // that type is not itself abstract, the factory does not pick it, so this converter is
            // not re-entered.
            var newElement = JsonSerializer.Deserialize(objectProp.GetRawText(), targetType, options);

            if (newElement is null)
            {
                return default;
            }

            return (T)newElement;
        }

        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                return;
            }

            writer.WriteStartObject();

            writer.WriteString("Type", value.GetType().ToString());

            writer.WritePropertyName("Object");
            JsonSerializer.Serialize(writer, value, value.GetType(), options);

            writer.WriteEndObject();
        }
    }
}
