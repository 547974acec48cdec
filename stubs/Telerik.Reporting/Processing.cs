// Stand-in for Telerik Reporting's renderer, which is not served here: a report is "rendered" as
// the plain text of its text items, one a line, so that the code around the rendering runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Telerik.Reporting
{
    public abstract class ReportSource
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    public class InstanceReportSource : ReportSource
    {
        public IReportDocument ReportDocument { get; set; }
    }

    public interface IReportDocument
    {
        IEnumerable<Report> Reports { get; }
    }

    public class Parameter
    {
        public Parameter() { }
        public Parameter(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public void Add(string name, object value) { Add(new Parameter(name, value)); }
    }

    public partial class Report : IReportDocument
    {
        public IEnumerable<Report> Reports { get { yield return this; } }
    }
}

namespace Telerik.Reporting.Processing
{
    public delegate Stream CreateStream(string name, string extension, Encoding encoding, string mimeType);

    public class RenderingResult
    {
        public byte[] DocumentBytes { get; internal set; }
        public string DocumentName { get; internal set; }
        public string Extension { get; internal set; }
        public string MimeType { get; internal set; }
        public Encoding Encoding { get; internal set; }
        public bool HasErrors => Errors.Length > 0;
        public Exception[] Errors { get; internal set; } = new Exception[0];
    }

    public class ReportProcessor
    {
        private static byte[] Render(ReportSource source)
        {
            var report = (source as InstanceReportSource)?.ReportDocument as Report;
            if (report == null) throw new ArgumentException("The report source holds no report.");
            foreach (var parameter in source.Parameters)
            {
                var reportParameter = report.ReportParameters[parameter.Name];
                if (reportParameter != null) reportParameter.Value = parameter.Value;
            }
            return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, report.TextValues()));
        }

        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
        {
            return new RenderingResult
            {
                DocumentBytes = Render(reportSource),
                DocumentName = ((reportSource as InstanceReportSource)?.ReportDocument as Report)?.Name,
                Extension = format.ToLowerInvariant(),
                MimeType = "text/plain",
                Encoding = Encoding.UTF8
            };
        }

        public bool RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo, CreateStream createStreamCallback, out string documentName)
        {
            var bytes = Render(reportSource);
            documentName = ((reportSource as InstanceReportSource)?.ReportDocument as Report)?.Name;
            var stream = createStreamCallback(documentName ?? "report", "html", Encoding.UTF8, "text/html");
            stream.Write(bytes, 0, bytes.Length);
            return true;
        }
    }
}
