using System;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using TorraDexSite.Tests;
using Xunit;

namespace MideTec.Tests
{
	/// <summary>
	/// The MideTec site (011) served by the ASP.NET host from a copy of its folder on the engine over MariaDB (the TorraDex
	/// site's fixture: the book LETTERSBOOK with a document and its file, the user JDOE), the user holding the DornenoDirect
	/// module (the user item's NUM5 flag 4) that the site's server service asks for.
	/// </summary>
	public sealed class MideTecSite : TorraDexSite.Tests.TorraDexSite
	{
		public const int SitePort = 44890;

		public MideTecSite() : base("011_Dorneno", SitePort, "x1_midetec_site")
		{
		}

		protected override void Prepare(App app)
		{
			app.DataConn.SqlExec("UPDATE ITEM SET NUM5 = 4 WHERE ITEM_KEY = 'U1'");
		}
	}

	public class MideTecSiteTests : IClassFixture<MideTecSite>
	{
		private static readonly XNamespace Ns = "http://www.dorneno.example/decosdirect/server";
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
		private static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";
		private static readonly XNamespace Actions = "http://www.vendor.example/workflow/defaultcomputeractions";
		private readonly MideTecSite m_Site;
		/// <summary>The client's id (32 hexadecimal digits) and its session id, the id encrypted, as the client sends them.</summary>
		private readonly string m_sClientId = Guid.NewGuid().ToString("N").ToUpperInvariant();

		public MideTecSiteTests(MideTecSite site)
		{
			m_Site = site;
		}

		/// <summary>Calls a method of the site's server service (Server.asmx) over SOAP 1.1 with the client's header; gives its result.</summary>
		private XElement Call(string sMethod, string sUserId, params (string Name, object Value)[] args)
		{
			return Call("Server.asmx", Ns, sMethod, sUserId, args);
		}

		/// <summary>Calls a web method of one of the site's services over SOAP 1.1 (with the server service's client header when a user is given).</summary>
		private XElement Call(string sService, XNamespace ns, string sMethod, string sUserId, params (string Name, object Value)[] args)
		{
			var header = new XElement(Ns + "AuthHeader", new XElement(Ns + "ClientId", m_sClientId),
				new XElement(Ns + "SessionId", NortaLia.DornenoEncrypt(m_sClientId)), new XElement(Ns + "UserId", sUserId));
			var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "xsd", Xsd.NamespaceName), new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
				new XElement(Soap + "Body", new XElement(ns + sMethod, Array.ConvertAll(args, a => a.Value is XElement value ? value : new XElement(ns + a.Name, a.Value)))));
			if (sUserId != null)
				envelope.AddFirst(new XElement(Soap + "Header", header));
			var response = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, m_Site.Url + sService)
				{ Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml") };
				message.Headers.Add("SOAPAction", "\"" + ns.NamespaceName + "/" + sMethod + "\"");
				return message;
			});
			string sAnswer = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + sAnswer);
			XElement answer = XDocument.Parse(sAnswer).Root.Element(Soap + "Body").Element(ns + sMethod + "Response");
			Assert.True(answer != null, sAnswer);
			return answer.Element(ns + sMethod + "Result");
		}

		/// <summary>Signs in through the server service's Login (the password encrypted as the client sends it); gives its answer.</summary>
		private int Login(string sPassword)
		{
			return (int)Call("Login", "", ("sUser", "JDOE"), ("sPassWord", DornenoGlobal.DornenoEncrypt2(sPassword)));
		}

		/// <summary>The site starts (its pre-start on the engine from its settings) and a user signs in through the server
		/// service's login method; a wrong password is refused.</summary>
		[Fact]
		public void AUserSignsInThroughTheServerService()
		{
			Assert.Equal(4, Login("wrong"));
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
		}

		/// <summary>A signed-in client lists the documents of a book; a client that has not signed in gets none.</summary>
		[Fact]
		public void ASignedInClientListsABooksDocuments()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			var list = Call("GetListItems", "JDOE", ("sFields", "A.SUBJECT1"), ("sFilter", "A.ITEMTYPE_KEY = 'DOCUMENT' AND A.IT_PARENT_KEY = 'LETTERSBOOK'"),
				("sProcessName", ""), ("bIsSaveForm", "false"));
			Assert.Contains(m_Site.DocumentKey, list.ToString());
			Assert.Contains("Offer", list.ToString());
		}

		/// <summary>A signed-in client opens a document's file (the title it shows: book, document and file) and saves a field of
		/// the document; the engine holds the new subject.</summary>
		[Fact]
		public void ASignedInClientOpensADocumentAndSavesAField()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Assert.StartsWith("Letters\\", (string)Call("GetDocumentTitle", "JDOE", ("sDocumentId", m_Site.BlobKey)));
			Call("UpdateItems", "JDOE", ("sItemKey", m_Site.DocumentKey), ("sXml", "<ITEMS><ITEM><ITEMTYPE_KEY>DOCUMENT</ITEMTYPE_KEY><SUBJECT1>Final offer</SUBJECT1></ITEM></ITEMS>"));
			Assert.Equal("Final offer", m_Site.Query("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
		}

		/// <summary>The server service tells a DornenoDirect user and a stored file's extension; a user name left empty is no such user.</summary>
		[Fact]
		public void ServerServiceAnswersForUsersAndBooks()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Assert.True((bool)Call("IsDornenoDirectUser", "", ("sUser", "JDOE")));
			Assert.False((bool)Call("IsDornenoDirectUser", "", ("sUser", "")));
			Assert.Equal("txt", ((string)Call("GetExtension", "JDOE", ("sItemKey", m_Site.BlobKey))).TrimStart('.').ToLowerInvariant());
		}

		/// <summary>A workflow step's computer action (DefaultComputerActions.asmx, as the workflow designer's web calls name it)
		/// sets a field of an item; a field left empty is not set.</summary>
		[Fact]
		public void ComputerActionSetsAFieldOfAnItem()
		{
			Func<string, bool> change = sField => (bool)Call("DefaultComputerActions.asmx", Actions, "ChangeItemFieldValue", null,
				("sComputeractionLinkInstance", ""), ("sComputerActionPath", ""), ("sSourceItemKey", m_Site.DocumentKey), ("sFieldToSet", sField),
				("oValueToSet", new XElement(Actions + "oValueToSet", new XAttribute(Xsi + "type", "xsd:string"), "Approved")), ("bIsMacroValue", "false"));
			Assert.True(change("TEXT9"));
			Assert.Equal("Approved", m_Site.Query("SELECT TEXT9 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
			Assert.False(change(""));
		}
	}
}
