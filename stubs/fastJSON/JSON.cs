// Part of the stand-in for fastJSON: JSON.ToJSON / JSON.ToObject<T> handed to System.Text.Json.
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace fastJSON
{
    /// <summary>The settings the game passes to fastJSON.</summary>
    public sealed class JSONParameters
    {
        /// <summary>Write members whose value is null (fastJSON's default: true).</summary>
        public bool SerializeNullValues = true;

        /// <summary>fastJSON's "$type"/"$types" extensions. This stand-in never writes them.</summary>
        public bool UseExtensions = true;
    }

    /// <summary>fastJSON's static entry points, as the game calls them.</summary>
    public static class JSON
    {
        /// <summary>Writes obj (its run-time type) with its public fields and public read/write properties.</summary>
        public static string ToJSON(object obj, JSONParameters param)
        {
            if (obj == null)
                return "null";
            return JsonSerializer.Serialize(obj, obj.GetType(), Options(param));
        }

        /// <summary>Reads json into a new T; unknown members are skipped, missing ones keep their defaults.</summary>
        public static T ToObject<T>(string json, JSONParameters param)
        {
            return JsonSerializer.Deserialize<T>(json, Options(param));
        }

        static JsonSerializerOptions withNulls;
        static JsonSerializerOptions withoutNulls;

        static JsonSerializerOptions Options(JSONParameters param)
        {
            bool nulls = param == null || param.SerializeNullValues;
            if (nulls)
                return withNulls ??= Make(true);
            return withoutNulls ??= Make(false);
        }

        static JsonSerializerOptions Make(bool serializeNulls)
        {
            var o = new JsonSerializerOptions
            {
                // fastJSON writes public fields as well as properties, but not read-only ones.
                IncludeFields = true,
                IgnoreReadOnlyProperties = true,
                IgnoreReadOnlyFields = true,
                DefaultIgnoreCondition = serializeNulls ? JsonIgnoreCondition.Never : JsonIgnoreCondition.WhenWritingNull,
                // fastJSON matches member names ignoring case and converts "12" into a number member.
                PropertyNameCaseInsensitive = true,
                NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
                AllowTrailingCommas = true,
                ReadCommentHandling = JsonCommentHandling.Skip,
            };
            // fastJSON writes enums by name and reads a name or a number.
            o.Converters.Add(new JsonStringEnumConverter(null, true));
            return o;
        }
    }
}
