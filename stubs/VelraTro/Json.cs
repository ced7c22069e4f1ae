// Stand-in for the maker's VelraTro.Json package, which no registry serves: only the members the client calls.
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace VelraTro.Json
{
    public static class Constant
    {
        /// <summary>Writes requests and reads replies; a DateTime travels as a millisecond timestamp.</summary>
        public static JsonSerializerSettings WebApiSerializerSettings { get; } = new JsonSerializerSettings
        {
            Converters = { new MillisecondDateTimeConverter() }
        };
    }

    /// <summary>Reads a millisecond Unix time, sent as a number or a string, as a local DateTime.</summary>
    public class MillisecondDateTimeConverter : JsonConverter<DateTime>
    {
        public override DateTime ReadJson(JsonReader reader, Type objectType, DateTime existingValue, bool hasExistingValue, JsonSerializer serializer)
            => DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture)).LocalDateTime;

        public override void WriteJson(JsonWriter writer, DateTime value, JsonSerializer serializer)
            => writer.WriteValue(new DateTimeOffset(value).ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture));
    }
}
