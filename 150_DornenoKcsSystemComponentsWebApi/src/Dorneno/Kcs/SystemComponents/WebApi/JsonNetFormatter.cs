using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.SystemComponents.WebApi
{
    /// <summary>
    /// Writes the feeds with Json.NET, so that the models' JsonProperty names apply: a feed is a plain
    /// array. A request with a callback query value gets it wrapped as callback(...); (JSONP), as the
    /// browser pages and the components' "callback=?" calls read it.
    /// </summary>
    public class JsonNetFormatter : MediaTypeFormatter
    {
        private readonly JsonSerializerSettings _settings;
        private readonly string _callback;

        public JsonNetFormatter(JsonSerializerSettings settings) : this(settings, null)
        {
        }

        private JsonNetFormatter(JsonSerializerSettings settings, string callback)
        {
            _settings = settings ?? new JsonSerializerSettings();
            _callback = callback;
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/json"));
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/javascript"));
            SupportedEncodings.Add(new UTF8Encoding(false));
            MediaTypeMappings.Add(new QueryStringMapping("callback", "?", "text/javascript"));
        }

        public override bool CanReadType(Type type)
        {
            return true;
        }

        public override bool CanWriteType(Type type)
        {
            return true;
        }

        public override MediaTypeFormatter GetPerRequestFormatterInstance(Type type, HttpRequestMessage request, MediaTypeHeaderValue mediaType)
        {
            var callback = request.GetQueryNameValuePairs().Where(p => p.Key == "callback").Select(p => p.Value).FirstOrDefault();
            return new JsonNetFormatter(_settings, callback);
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            using (var reader = new StreamReader(readStream, SelectCharacterEncoding(content?.Headers)))
            {
                return Task.FromResult(JsonConvert.DeserializeObject(reader.ReadToEnd(), type, _settings));
            }
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContent content, TransportContext transportContext)
        {
            var json = JsonConvert.SerializeObject(value, _settings);
            if (!string.IsNullOrEmpty(_callback))
            {
                json = _callback + "(" + json + ");";
            }
            var bytes = new UTF8Encoding(false).GetBytes(json);
            return writeStream.WriteAsync(bytes, 0, bytes.Length);
        }
    }
}
