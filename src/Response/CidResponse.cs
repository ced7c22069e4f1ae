using VelraTro.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;

namespace VelraTro.Getui.Client.Response
{
    /// <summary>
    /// The reply is keyed by task id and then by cid, not by named fields, so a custom converter
    /// reads it.
    /// </summary>
    [JsonConverter(typeof(CidResponseJsonConverter))]
    public class CidResponse : IResponse
    {
        /// <summary>
        /// App的用户唯一标识
        /// </summary>
        [DisplayName("App的用户唯一标识")]
        [JsonProperty("cid")]
        public string CId { get; set; }

        /// <summary>
        /// 任务编号
        /// </summary>
        [DisplayName("任务编号")]
        [JsonProperty("taskid")]
        public string TaskId { get; set; }

        /// <summary>
        /// 推送结果
        /// </summary>
        [DisplayName("推送结果")]
        [JsonProperty("status")]
        public string Status { get; set; }

    }

    public class CidResponseJsonConverter : JsonConverter<CidResponse>
    {
        public override bool CanRead => true;

        public override bool CanWrite => false;

        /// <summary>
        /// Expects {"taskid":{"cid":"status"}}, for example {"t1":{"c1":"ok"}} gives TaskId t1, CId
        /// c1, Status ok. Only the first entry at each level is read. A JSON null, as in a failure
        /// reply's "data", yields null.
        /// </summary>
        public override CidResponse ReadJson(JsonReader reader, Type objectType, CidResponse existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;

            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonSerializationException();
            }

            JObject obj = JObject.Load(reader);
            var first = obj.First as JProperty;
            // An empty object yields null instead of an empty response.
            if (first == null) return null;

            var item = new CidResponse();
            item.TaskId = first.Name;

            var cidProperty = first.Value.First as JProperty;
            // If the inner object is empty, CId and Status stay null.
            item.CId = cidProperty?.Name;
            item.Status = cidProperty?.Value.Value<string>();

            return item;
        }

        /// <summary>
        /// Read-only converter. Writing a CidResponse throws.
        /// </summary>
        public override void WriteJson(JsonWriter writer, CidResponse value, JsonSerializer serializer)
        {
            throw new System.NotSupportedException();
        }
    }
}
