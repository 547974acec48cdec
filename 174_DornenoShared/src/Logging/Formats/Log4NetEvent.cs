using System;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Dorneno.Logging.Formats
{
    /// <summary>
    /// One log entry in log4net's XML event layout (log4j schema), as log viewers that listen on
    /// UDP read it.
    /// </summary>
    public class Log4NetEvent
    {
        public string Message { get; set; }
        public string Source { get; set; }
        public string Level { get; set; }
        public string Thread { get; set; }
        public DateTimeOffset Timestamp { get; set; }
        public string Application { get; set; }
        public string UserName { get; set; }

        public string Serialize()
        {
            var sb = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment };
            using (var w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("log4j", "event", "http://jakarta.apache.org/log4j/");
                w.WriteAttributeString("logger", Source ?? string.Empty);
                w.WriteAttributeString("timestamp", Timestamp.ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("level", Level ?? string.Empty);
                w.WriteAttributeString("thread", Thread ?? string.Empty);
                w.WriteElementString("log4j", "message", "http://jakarta.apache.org/log4j/", Message ?? string.Empty);
                w.WriteStartElement("log4j", "properties", "http://jakarta.apache.org/log4j/");
                WriteProperty(w, "log4japp", Application);
                WriteProperty(w, "log4net:UserName", UserName);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static void WriteProperty(XmlWriter w, string name, string value)
        {
            w.WriteStartElement("log4j", "data", "http://jakarta.apache.org/log4j/");
            w.WriteAttributeString("name", name);
            w.WriteAttributeString("value", value ?? string.Empty);
            w.WriteEndElement();
        }
    }
}
