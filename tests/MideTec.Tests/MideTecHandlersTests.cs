using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Xunit;

namespace MideTec.Tests
{
	[CollectionDefinition(MideTecSite.Collection)]
	public class MideTecSiteCollection : ICollectionFixture<MideTecSite>
	{
	}

	/// <summary>The MideTec site's HTTP handlers (their .ashx files and Web.config's paths), called as its pages call them by a
	/// user signed in through OpenID Connect.</summary>
	[Collection(MideTecSite.Collection)]
	public class MideTecHandlersTests
	{
		private readonly MideTecSite m_Site;

		public MideTecHandlersTests(MideTecSite site)
		{
			m_Site = site;
		}

		private string m_sCookie;

		/// <summary>The cookies of a user signed in through the provider (the site's OidcAuth.ashx).</summary>
		private string Cookie
		{
			get
			{
				if (m_sCookie == null)
				{
					var answer = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Provider.Url + "authorize?response_type=code&scope=openid&client_id=" +
						MideTecSite.ClientId + "&redirect_uri=" + Uri.EscapeDataString(m_Site.Url + "OidcAuth.ashx") + "&state=%2FDefault.aspx&login_hint=jdoe"));
					m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "Server.asmx"));
					answer = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, answer.Headers.Location));
					m_sCookie = string.Join("; ", answer.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
				}
				return m_sCookie;
			}
		}

		private HttpResponseMessage Get(string sPath, bool bSignedIn = true)
		{
			return m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
				if (bSignedIn)
					message.Headers.Add("Cookie", Cookie);
				return message;
			});
		}

		private static byte[] Bytes(HttpResponseMessage answer)
		{
			return answer.Content.ReadAsByteArrayAsync().Result;
		}

		/// <summary>A picture (600 x 400 PNG) stored as a file of the site's document; its key and stored file.</summary>
		private (string Key, string File) Picture()
		{
			string sPicture = Path.Combine(Path.GetTempPath(), "bb6-" + Guid.NewGuid().ToString("N") + ".png");
			using (var bmp = new Bitmap(600, 400))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.FillRectangle(Brushes.SteelBlue, 0, 0, 300, 400);
				bmp.Save(sPicture, ImageFormat.Png);
			}
			App app = m_Site.OpenApp("JDOE");
			try
			{
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem(m_Site.DocumentKey, "BLOB", "", sPicture));
				return (blob.ItemKey, blob.GetFileName());
			}
			finally
			{
				app.Dispose();
				File.Delete(sPicture);
			}
		}

		/// <summary>PNGHandler.ashx gives a stored picture's page as an image of the size asked; with no file it gives nothing.</summary>
		[Fact]
		public void PngHandlerGivesAFilesPage()
		{
			var answer = Get("PNGHandler.ashx?file=" + Picture().Key + "&w=300&h=300");
			using (var img = Image.FromStream(new MemoryStream(Bytes(answer))))
				Assert.Equal(300, img.Width);
			Assert.Empty(Bytes(Get("PNGHandler.ashx")));
		}

		/// <summary>SVGHandler.ashx gives a file's page as the viewer's SVG; a missing file is answered with the viewer's error.</summary>
		[Fact]
		public void SvgHandlerGivesAFilesPage()
		{
			string sSvg = Get("SVGHandler.ashx?I=" + Picture().Key + "&p=1").Content.ReadAsStringAsync().Result;
			Assert.StartsWith("<svg id=\"scansvg\"", sSvg);
			Assert.Contains("color: red", Get("SVGHandler.ashx?I=&p=1").Content.ReadAsStringAsync().Result);
		}

		/// <summary>The thumbnail handler (at the lists' Thumbnail.aspx) gives a picture's thumbnail; an empty key gives none.</summary>
		[Fact]
		public void ThumbnailHandlerGivesAPicturesThumbnail()
		{
			using (var img = Image.FromStream(new MemoryStream(Bytes(Get("Thumbnail.aspx?B=" + Picture().Key + "&T=2")))))
				Assert.Equal(256, img.Width);
			Assert.Empty(Bytes(Get("Thumbnail.aspx?B=")));
		}

		/// <summary>The deep zoom handler gives a tile of the picture's file at a level; a tile outside the picture is none.</summary>
		[Fact]
		public void DeepZoomHandlerGivesATile()
		{
			var picture = Picture();
			var answer = Get(picture.Key + ".dzi?file=" + Uri.EscapeDataString(picture.File) + "&tileLevel=10");
			Assert.Equal("image/jpeg", answer.Content.Headers.ContentType.MediaType);
			using (var img = Image.FromStream(new MemoryStream(Bytes(answer))))
				Assert.Equal(256, img.Width);
			Assert.Empty(Bytes(Get(picture.Key + ".dzi?file=" + Uri.EscapeDataString(picture.File) + "&tileLevel=10&tilePositionX=9")));
		}

		/// <summary>The editor's style sheet (CKEditorCss.ashx) holds the site's editor font; the progress window's status
		/// (DornenoProgressWindowStatus.ashx) refuses an unknown request; DownloadPDF.ashx gives a generated report's file and,
		/// without one, goes back to the reports.</summary>
		[Fact]
		public void EditorStylesAndStatusAnswer()
		{
			var css = Get("CKEditorCss.ashx");
			Assert.Equal("text/css", css.Content.Headers.ContentType.MediaType);
			Assert.StartsWith(".join-dm *, .join-memo * { font-family: ", css.Content.ReadAsStringAsync().Result);
			Assert.Equal("ERROR=1|STATUSMESSAGE=Unknown request type", Get("DornenoProgressWindowStatus.ashx?TYPE=NONE").Content.ReadAsStringAsync().Result);
			Assert.EndsWith("/ManagementReport.aspx", Get("DownloadPDF.ashx").Headers.Location.OriginalString);
			// The generated report's address as the background service gives it (the engine's short path under DOCROOT).
			var report = Get("DownloadPDF.ashx?downloadLocation=" + Uri.EscapeDataString("\\LETTERS\\offer.txt"));
			Assert.Contains("Content-Disposition: attachment; filename=offer.txt", report.ToString());
			Assert.Equal("First draft", report.Content.ReadAsStringAsync().Result);
			// No manifest file is installed: the template editor's manifest is not found.
			Assert.Equal(HttpStatusCode.NotFound, Get("TemplateEditorManifest.ashx").StatusCode);
		}

		/// <summary>The site's notification hub (served by Application_Start under signalr/ with UseSignalR) tells a signed-in
		/// user's connection the user's unread notifications, from the engine, and passes on a count published for the user; a
		/// count published for no user goes nowhere.</summary>
		[Fact]
		public async Task NotificationHubTellsAUsersUnreadCount()
		{
			var app = m_Site.OpenApp("JDOE");
			Dorneno.EvdaBex.DornenoNotification.AlterTable(app);
			app.DataConn.SqlExec("INSERT INTO NOTIFICATIONS (ID, USERNAME, RECEIVER, MARKEDASREAD) VALUES ('" + Guid.NewGuid().ToString("N") + "', 'ADMIN', 'JDOE', 0)");
			app.Dispose();
			using (var connection = new HubConnection(m_Site.Url))
			{
				connection.CookieContainer = new CookieContainer();
				foreach (string sCookie in Cookie.Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries))
					connection.CookieContainer.SetCookies(new Uri(m_Site.Url), sCookie);
				var hub = connection.CreateHubProxy("NotificationHub");
				var counts = new System.Collections.Concurrent.BlockingCollection<int>();
				hub.On<int>("updateTaskCount", counts.Add);
				await connection.Start(new LongPollingTransport());
				await hub.Invoke("GetUnReadTaskCount");
				Assert.True(counts.TryTake(out int iCount, TimeSpan.FromSeconds(30)));
				Assert.Equal(1, iCount);
				await hub.Invoke("PublishTaskCount", "", 7);
				await hub.Invoke("PublishTaskCount", "JDOE", 5);
				Assert.True(counts.TryTake(out iCount, TimeSpan.FromSeconds(30)));
				Assert.Equal(5, iCount);
			}
		}

		/// <summary>The DDC's stream (ddcstream.axd) gives a signed-in user's desktop client the message to open a document's
		/// file; with no file it gives none.</summary>
		[Fact]
		public void DdcStreamOpensAFile()
		{
			string sMessage = Get("ddcstream.axd?B=" + m_Site.BlobKey + "&DDCAction=OPEN").Content.ReadAsStringAsync().Result;
			Assert.Contains("ACTION=OPEN", sMessage);
			Assert.Contains("\nUSER=JDOE", sMessage);
			Assert.Contains("\nFILENAME=offer.txt", sMessage);
			Assert.DoesNotContain("FILENAME=", Get("ddcstream.axd?B=&DDCAction=OPEN").Content.ReadAsStringAsync().Result);
			Assert.DoesNotContain("FILENAME=", Get("ddcstream.axd?B=" + m_Site.BlobKey + "&DDCAction=OPEN", false).Content.ReadAsStringAsync().Result);
		}

		/// <summary>A book's RSS feed (LETTERSBOOK.rss) lists its documents for the user, published when they were made; the feed is kept in the site's cache
		/// until ClearCache.ashx (local requests) removes it, after which a changed subject shows.</summary>
		[Fact]
		public void RssFeedListsABooksDocumentsUntilItsCacheIsCleared()
		{
			string sFeed = "LETTERSBOOK.rss?UID=" + Uri.EscapeDataString(Dorneno.EvdaBex.DornenoGlobal.DornenoEncrypt("JDOE"));
			string sRss = Get(sFeed).Content.ReadAsStringAsync().Result;
			Assert.StartsWith("<rss version=\"2.0\"><channel><title>Letters</title>", sRss);
			Assert.Contains("<guid isPermaLink=\"false\">" + m_Site.DocumentKey + "</guid>", sRss);
			// Published when it was made (ITEM_CREATED, which the object model writes on its first commit).
			Assert.Contains("<pubDate>" + DateTime.UtcNow.ToString("ddd, dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture), sRss);
			m_Site.Query("UPDATE ITEM SET SUBJECT1 = 'Cached reply' WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'");
			Assert.DoesNotContain("Cached reply", Get(sFeed).Content.ReadAsStringAsync().Result);
			Get("ClearCache.ashx?k=" + Dorneno.EvdaBex.DornenoGlobal.DornenoCrc32("LETTERSBOOK.rssJDOE"));
			Assert.Contains("Cached reply", Get(sFeed).Content.ReadAsStringAsync().Result);
		}

		/// <summary>The map's proxy (GeoProxy.ashx) passes a request on to a map server of an allowed domain (PROXYALLOWEDDOMAINS:
		/// here the provider stand-in's address) and gives its answer; a server of another domain is not asked.</summary>
		[Fact]
		public void GeoProxyPassesOnToAnAllowedServerOnly()
		{
			string sMetadata = m_Site.Provider.Url + ".well-known/openid-configuration";
			Assert.Contains("\"authorization_endpoint\"", Get("GeoProxy.ashx?url=" + Uri.EscapeDataString(sMetadata)).Content.ReadAsStringAsync().Result);
			Assert.Empty(Bytes(Get("GeoProxy.ashx?url=" + Uri.EscapeDataString(sMetadata.Replace("127.0.0.1", "localhost")))));
		}

		/// <summary>The blob handler (BlobHandler.ashx/&lt;token&gt;/&lt;file key&gt;.&lt;extension&gt;) streams a stored file to a signed-in
		/// user; without sign-in, a token that does not verify gets no access.</summary>
		[Fact]
		public void BlobHandlerStreamsAFile()
		{
			Assert.Equal("First draft", Get("BlobHandler.ashx/none/" + m_Site.BlobKey + ".txt").Content.ReadAsStringAsync().Result);
			Assert.DoesNotContain("First draft", Get("BlobHandler.ashx/none/" + m_Site.BlobKey + ".txt", false).Content.ReadAsStringAsync().Result);
		}

		/// <summary>A weekly schedule kept on a user's management report (as the schedule dialog saves it: the standard text as
		/// EmailText, the day as Days) shows again when the dialog (MgmntReportSchedular.aspx) is opened: its standard text and
		/// its day.</summary>
		[Fact]
		public void AReportsSavedWeeklyScheduleShowsAgain()
		{
			const string sPath = "MgmntReportSchedular.aspx?RPTTYPE=0";
			// The first opening makes the user's report of the overall kind.
			Get(sPath);
			using (App app = m_Site.OpenApp("JDOE"))
			{
				string sKey = app.DataConn.SqlFirstString("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'REPORT' AND MARK = 'JDOE' AND NUM1 = 0 AND ITEM_DELETED IS NULL");
				Assert.True(app.Item.SetItemMemo(sKey, "<ManagementReport Recipients=\"jdoe@example.com\" EmailText=\"Weekly figures\" RecurType=\"WEEKLY\" " +
					"WeekInterval=\"1\" DayInterval=\"0\" MonthInterval=\"0\" DayNumber=\"0\" WeekNumber=\"0\" DayOfWeek=\"0\" EveryWeekDay=\"0\" Days=\"4\" DayOrWeek=\"\" SendTime=\"9:00\" />"));
			}
			var answer = Get(sPath);
			string sPage = answer.Content.ReadAsStringAsync().Result;
			Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
			Assert.Contains("Weekly figures</textarea>", sPage);
			// Wednesday, the day kept ((int)DayOfWeek.Wednesday + 1; the lists of days start at Monday).
			Assert.Matches("<option selected=\"selected\" value=\"4\">", sPage);
		}

		/// <summary>Two steps of a workflow are postponed on their pending item settings (PendingItemSettings.aspx, POSTPONE), each with
		/// its reason; the postponement overview (PostponementOverview.aspx?WFInstanceKey=) lists both, each with its own reason.</summary>
		[Fact]
		public void ThePostponementOverviewShowsEachPostponementsReason()
		{
			string sInstance;
			var steps = new System.Collections.Generic.List<string>();
			using (App app = m_Site.OpenApp("JDOE"))
			{
				// The steps' handler field (TEXT3), which the settings page edits for a forward.
				app.DataConn.SqlExec("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('WORKFLOWLINKINSTANCE', 'Activities', 'WORKFLOWLINKINSTANCE')");
				app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM) VALUES ('FW3', 'WORKFLOWLINKINSTANCE', 'TEXT3', 49, 1)");
				var workflow = (IGaltaNiaWorkFlow)GaltaNia.GetIGaltaNiaFromType("WORKFLOW");
				workflow.Application = app;
				IGaltaNiaWFInstance instance = workflow.AddManualWorkflow(m_Site.DocumentKey, true);
				for (int i = 0; i < 2; i++)
				{
					IGaltaNia step = instance.AddManualActivity();
					step.ItemDataRow["TEXT3"] = "JDOE";
					step.Commit();
					steps.Add(step.ItemKey);
				}
				sInstance = instance.ItemKey;
			}
			foreach (var postponement in new[] { (steps[0], "Waiting for the permit"), (steps[1], "Owner abroad") })
			{
				string sPath = "PendingItemSettings.aspx?WFLinkInstanceKey=" + postponement.Item1 + "&PendingItemSetting=POSTPONE";
				var fields = System.Text.RegularExpressions.Regex.Matches(Get(sPath).Content.ReadAsStringAsync().Result, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
					.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
				fields["ctl00$MainContent$txtReason"] = postponement.Item2;
				fields["ctl00$MainContent$btnSave"] = "Save";
				m_Site.Send(() =>
				{
					var message = new HttpRequestMessage(HttpMethod.Post, m_Site.Url + sPath) { Content = new FormUrlEncodedContent(fields) };
					message.Headers.Add("Cookie", Cookie);
					return message;
				});
			}
			string sPage = Get("PostponementOverview.aspx?WFInstanceKey=" + sInstance).Content.ReadAsStringAsync().Result;
			Assert.Contains(">Waiting for the permit<", sPage);
			Assert.Contains(">Owner abroad<", sPage);
		}
	}
}
