using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Ztc.Tests
{
	/// <summary>A small working stand-in for the ZTC catalogue's web service (ZtcService.svc, SOAP 1.1 as the generated clients
	/// call it), on this machine: it answers each operation from the XML it was given for the id the request names (a status,
	/// result or case type id), the operation's own XML when the request names no id, and the published case types' ids.</summary>
	public sealed class ZtcCatalogueStandIn : IDisposable
	{
		private const string Tempuri = "http://tempuri.org/";
		private readonly HttpListener m_Listener = new HttpListener();
		private readonly Thread m_Thread;

		/// <summary>The XML kept per id (statuses, results, case types) and per operation name (roles, tables...).</summary>
		public Dictionary<string, string> Xml { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public List<Guid> PublishedCaseTypes { get; } = new List<Guid>();
		/// <summary>The operations asked for, in order.</summary>
		public List<string> Calls { get; } = new List<string>();
		public string Url { get; }

		public ZtcCatalogueStandIn(int iPort)
		{
			Url = "http://127.0.0.1:" + iPort + "/ZtcService.svc";
			m_Listener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
			m_Listener.Start();
			m_Thread = new Thread(Listen) { IsBackground = true };
			m_Thread.Start();
		}

		private void Listen()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = m_Listener.GetContext(); }
				catch (Exception) { return; }
				try { Answer(ctx); }
				catch (Exception e) { Console.Error.WriteLine(e); ctx.Response.StatusCode = 500; ctx.Response.Close(); }
			}
		}

		private void Answer(HttpListenerContext ctx)
		{
			XDocument request;
			using (var reader = new StreamReader(ctx.Request.InputStream))
				request = XDocument.Parse(reader.ReadToEnd());
			XElement operation = request.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
			string sOperation = operation.Name.LocalName;
			lock (Calls) Calls.Add(sOperation);

			string sResult;
			if (sOperation == "GetPublisedCaseTypes")
			{
				XNamespace arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
				sResult = string.Concat(PublishedCaseTypes.Select(g => new XElement(arrays + "guid", g).ToString()));
			}
			else
			{
				// The id the request names (a parameter other than the customer's) finds the XML kept for it.
				string sXml = operation.Elements().Where(p => !p.Name.LocalName.StartsWith("CustomerId") && !p.Name.LocalName.StartsWith("gCustomerId"))
					.Select(p => p.Value).Where(v => Xml.ContainsKey(v)).Select(v => Xml[v]).FirstOrDefault();
				if (sXml == null)
					Xml.TryGetValue(sOperation, out sXml);
				sResult = SecurityElement.Escape(sXml ?? string.Empty);
			}

			string sBody = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + sOperation + "Response xmlns=\"" + Tempuri + "\"><"
				+ sOperation + "Result>" + sResult + "</" + sOperation + "Result></" + sOperation + "Response></s:Body></s:Envelope>";
			byte[] ab = Encoding.UTF8.GetBytes(sBody);
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.ContentLength64 = ab.Length;
			ctx.Response.OutputStream.Write(ab, 0, ab.Length);
			ctx.Response.Close();
		}

		public void Dispose()
		{
			m_Listener.Stop();
			m_Listener.Close();
		}
	}
}
