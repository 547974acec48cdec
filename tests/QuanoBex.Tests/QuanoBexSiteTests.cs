using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The management site (395) served by the ASP.NET host on the engine over MariaDB, as the TorraDex site's
	/// fixture serves its site (a book LETTERSBOOK holding letters of the profile PLETTER); its user JDOE is an administrator
	/// (the user item's BOL1), as the site lets only those in.</summary>
	public sealed class QuanoBexSite : TorraDexSite.Tests.TorraDexSite
	{
		public QuanoBexSite() : base("395_Dorneno", 44880, "w1_quanobex_site")
		{
			Query("UPDATE ITEM SET BOL1 = 1 WHERE ITEM_KEY = 'U1'");
		}

		protected override bool ChecksXsrf => true;

		/// <summary>The served copy of the site's folder, beside the engine's DOCROOT.</summary>
		public string WebRoot { get; private set; }
		public string CommonPath { get; private set; }

		/// <summary>The site's COMMONPATH (where uploads are kept), beside the engine's DOCROOT.</summary>
		protected override void Configure(System.Xml.Linq.XElement appSettings)
		{
			string sRoot = System.IO.Path.GetDirectoryName((string)appSettings.Elements("add").First(a => (string)a.Attribute("key") == "DOCROOT").Attribute("value"));
			WebRoot = System.IO.Path.Combine(sRoot, "web");
			CommonPath = System.IO.Path.Combine(sRoot, "common");
			appSettings.Add(new System.Xml.Linq.XElement("add", new System.Xml.Linq.XAttribute("key", "COMMONPATH"), new System.Xml.Linq.XAttribute("value", CommonPath)));
			// The users' language (the texts of the entity types).
			appSettings.Add(new System.Xml.Linq.XElement("add", new System.Xml.Linq.XAttribute("key", "DEFAULTLANGUAGE"), new System.Xml.Linq.XAttribute("value", "EN")));
		}

		/// <summary>Signs in on Login.aspx as the administrator; gives the cookies and the token the services take (GetToken).</summary>
		public string SignInWithToken(out string sToken)
		{
			string sCookie = SignIn("jdoe", Password);
			sToken = (string)CallScript("BookService", "GetToken", sCookie, new { });
			return sCookie;
		}
	}

	/// <summary>The one served site, shared by the site's test classes.</summary>
	[CollectionDefinition("QuanoBexSite")]
	public class QuanoBexSiteCollection : ICollectionFixture<QuanoBexSite> { }

	[Collection("QuanoBexSite")]
	public class QuanoBexSiteTests
	{
		private readonly QuanoBexSite m_Site;
		private readonly string m_sCookie;
		private readonly string m_sToken;

		public QuanoBexSiteTests(QuanoBexSite site)
		{
			m_Site = site;
			m_sCookie = site.SignInWithToken(out m_sToken);
		}

		/// <summary>The management screens are served from their markup beside the TorraDex controls' compiled classes (a
		/// precompiled site). Signed in, the start page (Default.aspx: the welcome page in the frame of the menu) shows the menu
		/// and its entries lead to their pages; a user's detail screen shows the user control with its tabs, and without a user
		/// it sends to the list of users; so does the books' page (Book.aspx, which the books menu opens), which shows a book's
		/// control with its tabs.</summary>
		[Fact]
		public void TheStartPageAndAUsersDetailScreenAnswer()
		{
			System.Func<string, System.Net.Http.HttpResponseMessage> get = sPath => m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + sPath);
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			var start = get("Default.aspx");
			string sStart = start.Content.ReadAsStringAsync().Result;
			Assert.True(start.IsSuccessStatusCode, sStart);
			// The menu (AppMenu.xml) as an expired licence leaves it: the welcome entry and, under the application's management,
			// the options (where a licence is entered), which answer; the users' management is not offered.
			Assert.Contains("navigateURL(&#39;Options.aspx&#39;)", sStart);
			Assert.DoesNotContain("Users.aspx", sStart);
			Assert.True(get("Options.aspx").IsSuccessStatusCode);
			var detail = get("Users.aspx?ITEM_KEY=U1");
			string sDetail = detail.Content.ReadAsStringAsync().Result;
			Assert.True(detail.IsSuccessStatusCode, sDetail);
			Assert.Contains("id=\"User1_chkAccountDisabled\"", sDetail);
			Assert.Contains("id=\"User1_Tab1_aTab0\"", sDetail);
			var none = get("Users.aspx");
			Assert.Equal(System.Net.HttpStatusCode.Found, none.StatusCode);
			Assert.Equal("/List.aspx?type=USERS", none.Headers.Location.OriginalString);
			Assert.True(get("List.aspx?type=USERS").IsSuccessStatusCode);
			// The books' page, at the address the books menu gives (Book.aspx?proftype=<type>): a book's screen, else its list.
			var book = get("Book.aspx?ITEM_KEY=LETTERSBOOK");
			string sBook = book.Content.ReadAsStringAsync().Result;
			Assert.True(book.IsSuccessStatusCode, sBook);
			// The book control (BookControl.ascx) with its tabs.
			Assert.Contains("id=\"Book1_Tab1_aTab0\"", sBook);
			var books = get("Book.aspx?proftype=DOCUMENT");
			Assert.Equal(System.Net.HttpStatusCode.Found, books.StatusCode);
			Assert.Equal("/List.aspx?type=BOOK|DOCUMENT", books.Headers.Location.OriginalString);
		}

		/// <summary>A postback on the start page (its form sent back, as a button of the welcome page does) answers with the page
		/// and its menu: the menu control's engine was set only when it built its tree, which a postback does not.</summary>
		[Fact]
		public void APostbackOnTheStartPageAnswersWithItsMenu()
		{
			string sPage = m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + "Default.aspx");
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			}).Content.ReadAsStringAsync().Result;
			var fields = System.Text.RegularExpressions.Regex.Matches(sPage, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
			Assert.True(fields.ContainsKey("__VIEWSTATE"), sPage);
			var answer = m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, m_Site.Url + "Default.aspx") { Content = new System.Net.Http.FormUrlEncodedContent(fields) };
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			string sAnswer = answer.Content.ReadAsStringAsync().Result;
			Assert.True(answer.IsSuccessStatusCode, sAnswer);
			Assert.Contains("<div id=\"ctl00_Menu_TreeMenu\">", sAnswer);
		}

		/// <summary>LogFile.aspx, which takes the popup master at run time, shows a log's lines in the master's MainContent.</summary>
		[Fact]
		public void ALogFilesLinesAreShown()
		{
			// The temporary folder is unset, so a log is named from the site's working folder.
			System.IO.File.WriteAllText(System.IO.Path.Combine(m_Site.WebRoot, "w72-import.log"), "Imported 2 items");
			var answer = m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + "LogFile.aspx?LogFile=w72-import.log");
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			Assert.Contains("<pre>Imported 2 items</pre>", answer.Content.ReadAsStringAsync().Result);
		}

		/// <summary>A page's own Init work runs: the EDI subscription screen loads the common script its scripts need.</summary>
		[Fact]
		public void AScreensInitAddsItsScripts()
		{
			var answer = m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + "EDISubscription.aspx?ITEM_KEY=E1");
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			string sPage = answer.Content.ReadAsStringAsync().Result;
			Assert.True(answer.IsSuccessStatusCode, sPage);
			Assert.Contains("Dorneno.TorraDex.Common.js", sPage);
		}

		/// <summary>The item-type script (Resource.aspx?file=stringjs, which the screens load) names the item types of ITEMTYPE.</summary>
		[Fact]
		public void TheItemTypeScriptNamesTheItemTypes()
		{
			var answer = m_Site.Send(() =>
			{
				var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, m_Site.Url + "Resource.aspx?file=stringjs");
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			string sScript = answer.Content.ReadAsStringAsync().Result;
			Assert.Contains("_hashItemTypes.put('DOCUMENT',", sScript);
			Assert.Contains("_hashItemTypes.put('FOLDER_SINGULAR',", sScript);
		}

		private JToken Call(string sService, string sMethod, object args)
		{
			return m_Site.CallScript(sService, sMethod, m_sCookie, args);
		}

		[Fact]
		public void AnAdministratorSignsInAndAWrongPasswordIsRefused()
		{
			Assert.Contains(".DORNENOADMIN=", m_sCookie);
			Assert.NotEmpty(m_sToken);
			Assert.DoesNotMatch(@"\.DORNENOADMIN=[^;]", m_Site.SignIn("jdoe", "secret-42"));
		}

		[Fact]
		public void TheProfilesOfAnItemTypeAreListed()
		{
			Assert.Contains("<PROFILE_NAME>Letters</PROFILE_NAME>", (string)Call("BookService", "GetItemProfiles", new { sToken = m_sToken, sItemType = "DOCUMENT" }));
			var lists = Call("BookService", "GetList", new { sToken = m_sToken, sItemType = "ITEMPROFILES|DOCUMENT;ITEMPROFILES|FOLDER" }).Select(t => (string)t).ToArray();
			Assert.Contains("PLETTER", lists[0]);
			Assert.DoesNotContain("PLETTER", lists[1]);
			Assert.Empty((string)Call("BookService", "GetItemProfiles", new { sToken = "", sItemType = "DOCUMENT" }));
		}

		private static string UserRights(string sUseProfile, string sRead)
		{
			return "<RIGHTS><RIGHT><RIGHTS_PARENT_TYPE>ITEM</RIGHTS_PARENT_TYPE><RIGHTS_PARENT_KEY>LETTERSBOOK</RIGHTS_PARENT_KEY>" +
				"<RIGHTS_CHILD_TYPE>USER</RIGHTS_CHILD_TYPE><RIGHTS_DATA><ITEM><ITEM_KEY>U1</ITEM_KEY><ITEM_DESC>JDOE</ITEM_DESC>" +
				"<ITEMRIGHT_USEPROFILE>" + sUseProfile + "</ITEMRIGHT_USEPROFILE><ITEMRIGHT_READ>" + sRead + "</ITEMRIGHT_READ>" +
				"<ITEMRIGHT_CHANGE>1</ITEMRIGHT_CHANGE></ITEM></RIGHTS_DATA></RIGHT></RIGHTS>";
		}

		[Fact]
		public void AUsersRightsOnABookAreSavedAndGivenBackToTheProfile()
		{
			const string sRows = "SELECT COUNT(*) FROM ITEMPROFILE_USER WHERE ITEM_KEY = 'LETTERSBOOK' AND USER_KEY = 'JDOE'";
			Assert.True((bool)Call("RightsDataService", "CommitRights", new { sToken = m_sToken, sXml = UserRights("0", "1") }));
			Assert.Equal("1", m_Site.Query(sRows));
			Assert.True((bool)Call("RightsDataService", "CommitRights", new { sToken = m_sToken, sXml = UserRights("1", "0") }));
			Assert.Equal("0", m_Site.Query(sRows));
			Assert.False((bool)Call("RightsDataService", "CommitRights", new { sToken = m_sToken, sXml = "" }));
		}

		[Fact]
		public void ASettingIsSaved()
		{
			const string sValue = "SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'QUANOBEXMAXLISTLENGTH'";
			Assert.Contains("STATUS='1'", (string)Call("OptionsService", "SaveOptionsData",
				new { sToken = m_sToken, sXML = "<OPTIONS><SETTINGS><QUANOBEXMAXLISTLENGTH>250</QUANOBEXMAXLISTLENGTH></SETTINGS></OPTIONS>" }));
			Assert.Equal("250", m_Site.Query(sValue));
			Call("OptionsService", "SaveOptionsData",
				new { sToken = m_sToken, sXML = "<OPTIONS><SETTINGS><QUANOBEXMAXLISTLENGTH>40</QUANOBEXMAXLISTLENGTH></SETTINGS></OPTIONS>" });
			Assert.Equal("40", m_Site.Query(sValue));
			Assert.DoesNotContain("STATUS='1'", (string)Call("OptionsService", "SaveOptionsData", new { sToken = m_sToken, sXML = "" }));
		}

		/// <summary>The configuration editor's settings import (a file in the common folder) keeps each setting as a global
		/// configuration variable; a file outside that folder is refused.</summary>
		[Fact]
		public void ImportedSettingsAreKept()
		{
			System.IO.Directory.CreateDirectory(m_Site.CommonPath);
			System.IO.File.WriteAllText(System.IO.Path.Combine(m_Site.CommonPath, "settings.xml"), "<Settings section=\"QuanoBex\"><Setting name=\"ScanBlankPageComplexity\">12</Setting></Settings>");
			Assert.Equal("IMPORT_SUCCESS", (string)Call("ConfigurationEditorService", "ImportSettings", new { sToken = m_sToken, sFilePath = "settings.xml" }));
			Assert.Equal("12", m_Site.Query("SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'SCANBLANKPAGECOMPLEXITY'"));
			Assert.Equal("IMPORT_ERROR", (string)Call("ConfigurationEditorService", "ImportSettings", new { sToken = m_sToken, sFilePath = "../settings.xml" }));
		}

		[Fact]
		public void AThesaurusTermIsAddedBelowItsParentAndFoundByItsDescription()
		{
			string sRoot = (string)Call("CatchwordFormService", "NewCatchwordTerm", new { sToken = m_sToken, sParentKey = "", sTitle = "Animals", sSelectedNodeKey = "" });
			string sTerm = (string)Call("CatchwordFormService", "NewCatchwordTerm", new { sToken = m_sToken, sParentKey = sRoot, sTitle = "Cats", sSelectedNodeKey = sRoot });
			var path = Call("CatchwordFormService", "GetCatchwordPathDesc", new { sToken = m_sToken, sCatchwordKey = sTerm });
			Assert.Equal(sRoot + "|" + sTerm, (string)path[0]);
			Assert.Equal("Animals|Cats", (string)path[1]);
			Assert.Equal(sTerm, (string)Call("CatchwordFormService", "FetchCatchwordExistOfCTWDescription", new { sToken = m_sToken, sCTWDescription = "Cats" }));
			Assert.Empty((string)Call("CatchwordFormService", "NewCatchwordTerm", new { sToken = "", sParentKey = sRoot, sTitle = "Dogs", sSelectedNodeKey = sRoot }));
		}
	}
}
