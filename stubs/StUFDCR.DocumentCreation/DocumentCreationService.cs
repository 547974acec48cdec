// Stand-in for the document creation application (its StUF-DCR 0310 OntvangSynchroon service), which is
// not served here: on an HttpListener prefix (the DCAServiceURL setting, pointing at this machine) it keeps
// the templates it is given and the jobs it is sent (startDocumentcreatieDi02). A job whose template it
// holds is merged at once: each {name} in the template is replaced by the value of the job's free-content
// element of that name, and the document is answered as klaar (leverDocumentcreatieResultaatDu02). A job
// whose template it lacks waits for the user: it is answered onderbroken with an interaction URL, and a
// resume (hervatDocumentcreatieDi02) merges it once the template is there. An unknown job gets a Fo02 fault.
// The user finishes a waiting job by posting the document's template text to its interaction URL: the job
// is merged with it and, when ResultUrl is set (the back office's result reception service, 051), the
// document is delivered there (verstrekDocumentcreatieResultaatDi01).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StUFDCR.DocumentCreation
{
    public sealed class DocumentCreationService : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Dcr = "http://www.kinggemeenten.nl/StUF/sector/dcr/0310";
        const string StUF = "http://www.egem.nl/StUF/StUF0301";

        readonly HttpListener _listener = new HttpListener();
        readonly string _prefix;

        /// <summary>Template text per template id; {name} marks a free-content field.</summary>
        public ConcurrentDictionary<string, string> Templates { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Where finished interactive jobs are delivered (the DcV result reception service), if anywhere.</summary>
        public string ResultUrl { get; set; }

        /// <summary>The jobs received, per job id.</summary>
        public ConcurrentDictionary<string, Job> Jobs { get; } = new ConcurrentDictionary<string, Job>();

        public sealed class Job
        {
            public string TemplateId;
            public string Sender;
            public XElement Request;
            public ConcurrentDictionary<string, string> Fields = new ConcurrentDictionary<string, string>();
            public string Status;
            public byte[] Document;
        }

        /// <summary>Serves under the prefix, e.g. http://127.0.0.1:22510/dca/ (any path below it).</summary>
        public DocumentCreationService(string prefix)
        {
            _prefix = prefix;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public static void Main(string[] args)
        {
            using (var service = new DocumentCreationService(args.Length > 0 ? args[0] : "http://127.0.0.1:22510/dca/"))
            {
                // Second argument: the result reception service's URL; further arguments: template files, each
                // registered under its file name without extension.
                service.ResultUrl = args.Length > 1 ? args[1] : null;
                foreach (var file in args.Skip(2))
                {
                    service.Templates[Path.GetFileNameWithoutExtension(file)] = File.ReadAllText(file);
                }
                Console.WriteLine("Document creation stand-in running; Enter stops it.");
                Console.ReadLine();
            }
        }

        void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(Answer, null);
            var response = context.Response;
            try
            {
                string reply;
                try
                {
                    string text;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        text = reader.ReadToEnd();
                    }
                    var path = context.Request.Url.AbsolutePath;
                    if (path.Contains("/interactie/"))
                    {
                        Interact(Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1)), text, response);
                        return;
                    }
                    var body = XDocument.Parse(text).Root.Element(Soap + "Body").Elements().First();
                    reply = Handle(body);
                    response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    reply = "<s:Fault><faultcode>s:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring>"
                        + "<detail><Fo02Bericht xmlns=\"" + StUF + "\"><body><code>StUF058</code><plek>server</plek><omschrijving>"
                        + SecurityElement.Escape(ex.Message) + "</omschrijving></body></Fo02Bericht></detail></s:Fault>";
                    response.StatusCode = 500;
                }
                var bytes = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body>" + reply + "</s:Body></s:Envelope>");
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            finally
            {
                response.Close();
            }
        }

        string Handle(XElement body)
        {
            var jobId = Value(body, "jobidentificatie");
            if (string.IsNullOrEmpty(jobId))
            {
                throw new InvalidOperationException("Geen jobidentificatie in " + body.Name.LocalName);
            }
            Job job;
            if (body.Name.LocalName == "verzoekStartenDocumentcreatieDi02")
            {
                job = new Job { TemplateId = Value(body, "sjabloonidentificatie"), Request = body, Sender = Value(body.Descendants().FirstOrDefault(e => e.Name.LocalName == "zender"), "applicatie") };
                // Every free-content element of the job, by name (the first one of a name counts).
                foreach (var element in body.Descendants().Where(e => e.Name.LocalName == "element" && e.Attribute("naam") != null))
                {
                    job.Fields.TryAdd(element.Attribute("naam").Value, element.Value);
                }
                Jobs[jobId] = job;
            }
            else if (body.Name.LocalName == "verzoekHervattenDocumentcreatieDi02")
            {
                if (!Jobs.TryGetValue(jobId, out job))
                {
                    throw new InvalidOperationException("Onbekende job " + jobId);
                }
            }
            else
            {
                throw new InvalidOperationException("Onbekend bericht " + body.Name.LocalName);
            }

            string template = null;
            string document = string.Empty;
            string parameters;
            // A job the user has finished keeps its document; otherwise a template that is now known is merged.
            if (job.Status == "klaar" || (job.TemplateId != null && Templates.TryGetValue(job.TemplateId, out template)))
            {
                if (job.Status != "klaar")
                {
                    job.Document = Merge(template, job);
                    job.Status = "klaar";
                }
                parameters = "<jobidentificatie>" + SecurityElement.Escape(jobId) + "</jobidentificatie><creatieJobStatus>klaar</creatieJobStatus>";
                document = "<document><inhoud>" + Convert.ToBase64String(job.Document) + "</inhoud></document>";
            }
            else
            {
                job.Status = "onderbroken";
                parameters = "<jobidentificatie>" + SecurityElement.Escape(jobId) + "</jobidentificatie><creatieJobStatus>onderbroken</creatieJobStatus>"
                    + "<gebruikersinteractieUrl>" + SecurityElement.Escape(_prefix + "interactie/" + Uri.EscapeDataString(jobId)) + "</gebruikersinteractieUrl>";
            }
            // The answer's element takes the namespace that the question's element came in; its contents are in the DCR namespace.
            return "<leverDocumentcreatieResultaatDu02 xmlns=\"" + body.Name.NamespaceName + "\"><stuurgegevens xmlns=\"" + Dcr + "\"><berichtcode xmlns=\"" + StUF + "\">Du02</berichtcode></stuurgegevens>"
                + "<parameters xmlns=\"" + Dcr + "\">" + parameters + "</parameters>" + document.Replace("<document>", "<document xmlns=\"" + Dcr + "\">") + "</leverDocumentcreatieResultaatDu02>";
        }

        // The user's part: the posted text is the job's template; the merged document is delivered to ResultUrl.
        void Interact(string jobId, string template, HttpListenerResponse response)
        {
            Job job;
            if (!Jobs.TryGetValue(jobId, out job))
            {
                response.StatusCode = 404;
                return;
            }
            job.Document = Merge(template, job);
            job.Status = "klaar";
            if (!string.IsNullOrEmpty(ResultUrl))
            {
                // The message element goes without a namespace, its contents in the DCR namespace: the form in
                // which Mono's WCF binds an unwrapped message body.
                var result = "<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body><verstrekDocumentcreatieResultaatDi01>"
                    + "<stuurgegevens xmlns=\"" + Dcr + "\"><berichtcode xmlns=\"" + StUF + "\">Di01</berichtcode>"
                    + "<zender xmlns=\"" + StUF + "\"><applicatie>DCA</applicatie></zender>"
                    + "<ontvanger xmlns=\"" + StUF + "\"><applicatie>" + SecurityElement.Escape(job.Sender) + "</applicatie></ontvanger>"
                    + "<referentienummer xmlns=\"" + StUF + "\">" + Guid.NewGuid() + "</referentienummer>"
                    + "<tijdstipBericht xmlns=\"" + StUF + "\">" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "</tijdstipBericht></stuurgegevens>"
                    + "<parameters xmlns=\"" + Dcr + "\"><jobidentificatie>" + SecurityElement.Escape(jobId) + "</jobidentificatie><creatieJobStatus>klaar</creatieJobStatus></parameters>"
                    + "<document xmlns=\"" + Dcr + "\"><inhoud xmlns:StUF=\"" + StUF + "\" StUF:bestandsnaam=\"" + SecurityElement.Escape(jobId) + ".txt\">" + Convert.ToBase64String(job.Document) + "</inhoud></document>"
                    + "</verstrekDocumentcreatieResultaatDi01></s:Body></s:Envelope>";
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    client.Headers["SOAPAction"] = "\"" + Dcr + "/ontvangDocumentcreatieResultaatDi01\"";
                    client.UploadString(ResultUrl, result);
                }
            }
            response.StatusCode = 200;
        }

        static byte[] Merge(string template, Job job)
        {
            return Encoding.UTF8.GetBytes(Regex.Replace(template, @"\{([^{}]+)\}", m => job.Fields.TryGetValue(m.Groups[1].Value, out var v) ? v : string.Empty));
        }

        static string Value(XElement parent, string localName)
        {
            return parent?.Descendants().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
