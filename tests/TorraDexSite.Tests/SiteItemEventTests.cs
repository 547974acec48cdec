using System.Xml.Linq;
using Dorneno.DornenoApp;
using Xunit;

namespace TorraDexSite.Tests
{
	/// <summary>The TorraDex site with Connect on (CONNECTENABLED) and an event subscription on its letters' book.</summary>
	public sealed class ConnectEventsSite : TorraDexSite
	{
		public ConnectEventsSite() : base("012_DornenoTorraDex", 44860, "i38_torradex_events")
		{
		}

		protected override void Configure(XElement appSettings)
		{
			appSettings.Add(new XElement("add", new XAttribute("key", "CONNECTENABLED"), new XAttribute("value", "1")));
		}

		protected override void Prepare(App app)
		{
			app.DataConn.SqlExec("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK) VALUES ('LETTERSDEF', 'DOCUMENT', 'DOCUMENT', 'LETTERSBOOK', 'LETTERS')");
			app.DataConn.SqlExec("INSERT INTO EVENTSUBSCRIPTION (EVENTSUBSCRIPTION_KEY, ENTITYDEFINITION_KEY, DESCRIPTION, URL) VALUES ('LETTERSSUB', 'LETTERSDEF', 'Letters', 'http://127.0.0.1:44862/events')");
			// A book of cases synchronised with the case type catalogue: its metadata item holds the case type.
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('PERMITS', 'CONTAINER', 'FOLDER', 'ROOT'), ('PERMITSDATA', 'BOOKDATA', NULL, 'PERMITS')");
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('PERMITSREL', 'PERMITS', 'CONTAINER', 'PERMITSDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			app.Item.SetMemoDataInXml("PERMITSDATA", Item.MemoNode.NodeXmlData, "<CaseType Id=\"" + System.Guid.NewGuid() + "\" VersionId=\"" + System.Guid.NewGuid() + "\" Description=\"Permit\" />");
		}
	}

	public class SiteItemEventTests : IClassFixture<ConnectEventsSite>
	{
		private readonly ConnectEventsSite m_Site;

		public SiteItemEventTests(ConnectEventsSite site)
		{
			m_Site = site;
		}

		/// <summary>A document made and saved through the site's edit-form service registers its New, then its Updates, in the
		/// order the worker delivers them (EVENT_SEQ): the engine started Connect's event plug-in beside the site.</summary>
		[Fact]
		public void ADocumentMadeAndSavedThroughTheSiteRegistersItsNewThenItsUpdate()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sKey = (string)m_Site.CallScript("EditFormServices", "WebSvcCreateItem", sCookie, new { sParentKey = "LETTERSBOOK", sItemType = "DOCUMENT" });
			Assert.False(string.IsNullOrEmpty(sKey));
			Assert.Equal(string.Empty, (string)m_Site.CallScript("EditFormServices", "WebSvcValidateAndSaveEditFormData", sCookie, new
			{
				sEditFormAction = "Item.aspx?I=" + sKey,
				sXmlItemData = "<ITEM key=\"" + sKey + "\"><SUBJECT1>Reply</SUBJECT1></ITEM>",
			}));
			// The New first, then its Updates (the creation time its first commit sets, then the saved subject).
			Assert.Matches("^NEW(\\|UPDATE)+$", m_Site.Query("SELECT GROUP_CONCAT(UPPER(EVENTTYPE_KEY) ORDER BY EVENT_SEQ SEPARATOR '|') FROM ITEMEVENT WHERE ITEM_KEY = '" + sKey + "'"));
			Assert.Contains("Reply", m_Site.Query("SELECT EVENT_DATA FROM ITEMEVENT WHERE ITEM_KEY = '" + sKey + "' ORDER BY EVENT_SEQ DESC LIMIT 1"));
		}

		/// <summary>A case made through the site in a book synchronised with the case type catalogue registers its ZGW events (the
		/// engine started the ZGW event plug-in, 471, beside the site); the letter above, in a book of no case type, none.</summary>
		[Fact]
		public void ACaseMadeThroughTheSiteInACaseTypesBookRegistersItsZgwEvents()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sKey = (string)m_Site.CallScript("EditFormServices", "WebSvcCreateItem", sCookie, new { sParentKey = "PERMITS", sItemType = "FOLDER" });
			Assert.False(string.IsNullOrEmpty(sKey));
			Assert.Matches("^NEW(\\|UPDATE)*$", m_Site.Query("SELECT GROUP_CONCAT(UPPER(EVENTTYPE_KEY) ORDER BY EVENT_SEQ SEPARATOR '|') FROM ITEMEVENT WHERE APPLICATION_KEY = 'ZGWEVENT' AND ITEM_KEY = '" + sKey + "'"));
			Assert.Equal("0", m_Site.Query("SELECT COUNT(*) FROM ITEMEVENT WHERE APPLICATION_KEY = 'ZGWEVENT' AND ITEM_KEY = '" + m_Site.DocumentKey + "'"));
		}
	}
}
