using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Dorneno;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Xunit;

namespace TorraDexSite.Tests
{
	/// <summary>The TorraDex site's list, tablet and background script services (WebServices/*.asmx), called as the pages' scripts call them.</summary>
	/// <remarks>In the collection of TorraDexSiteTests: both serve the site on the same port and database, one after the other.</remarks>
	[Collection("TorraDexSite")]
	public class TorraDexListServicesTests : IClassFixture<TorraDexSite>
	{
		private const string ClientId = "0123456789ABCDEF0123456789ABCDEF";
		private readonly TorraDexSite m_Site;

		public TorraDexListServicesTests(TorraDexSite site)
		{
			m_Site = site;
		}

		/// <summary>
		/// The list service saves the current book as a favorite (a second one of the same name is refused with a free name)
		/// and counts an item's children; a frame size the user drags is kept, an empty one is refused.
		/// </summary>
		[Fact]
		public void ListServiceSavesAFavoriteAndCountsChildren()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			var favorite = new { sBookKey = "LETTERSBOOK", sXmlFilterData = "", sFavoriteName = "My letters" };
			string sKey = (string)m_Site.CallScript("ListServices", "WebSvcAddFavorite", sCookie, favorite);
			Assert.Equal("My letters", m_Site.Query("SELECT TEXT1 FROM ITEM WHERE ITEM_KEY = '" + sKey + "' AND ITEMTYPE_KEY = 'FAVORITES'"));
			Assert.StartsWith("RETRY|", (string)m_Site.CallScript("ListServices", "WebSvcAddFavorite", sCookie, favorite));

			Assert.Equal(1, (int)m_Site.CallScript("ListServices", "WebSvcCountChildren", sCookie, new { sItemKey = m_Site.DocumentKey, sChildType = "BLOB", sRelType = "" }));

			Assert.Equal("OK", (string)m_Site.CallScript("ListServices", "WebSvcSaveUserVar", sCookie, new { sUserVar = "LISTFRAMESIZE", sNewValue = "30" }));
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal("30", app.User.GetUserVar("JDOE", "LISTFRAMESIZE", null, true));
			Assert.Equal("FAILED", (string)m_Site.CallScript("ListServices", "WebSvcSaveUserVar", sCookie, new { sUserVar = "LISTFRAMESIZE", sNewValue = "" }));
		}

		/// <summary>
		/// A tablet takes a token with its unlock code and client id, and uploads a file (compressed as the client sends it) in
		/// parts as the new content of a stored file; without the unlock code it gets no token.
		/// </summary>
		[Fact]
		public void TabletServiceUploadsAFileWithItsToken()
		{
			string sToken = (string)m_Site.CallScript("TabletServices", "GetToken", null, new { sUnlockCode = DornenoGlobal.DornenoEncrypt("<UNLOCK_CODE>"), sClientID = ClientId });
			Assert.NotEqual(string.Empty, sToken);
			string sUpload = (string)m_Site.CallScript("TabletServices", "StartUpload", null, new { sToken, sItemKey = m_Site.BlobKey });
			Assert.NotEqual(string.Empty, sUpload);

			string sSource = Path.GetTempFileName(), sCompressed = Path.GetTempFileName();
			File.WriteAllText(sSource, "Note written on the tablet");
			Assert.True(NortaLia.CompressFile(sSource, sCompressed));
			string sPart = Convert.ToBase64String(File.ReadAllBytes(sCompressed));
			File.Delete(sSource);
			File.Delete(sCompressed);
			Assert.True((bool)m_Site.CallScript("TabletServices", "UploadFilePart", null, new { sToken, sUploadPath = sUpload, sFilePart = sPart, lOffSet = 0 }));
			// The part sent again (a retry after a timeout) is written over itself.
			Assert.True((bool)m_Site.CallScript("TabletServices", "UploadFilePart", null, new { sToken, sUploadPath = sUpload, sFilePart = sPart, lOffSet = 0 }));
			Assert.True((bool)m_Site.CallScript("TabletServices", "EndUpload", null, new { sToken, sItemKey = m_Site.BlobKey, sUploadPath = sUpload }));
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal("Note written on the tablet", File.ReadAllText(((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB")).FileName));

			Assert.Equal(string.Empty, (string)m_Site.CallScript("TabletServices", "GetToken", null, new { sUnlockCode = "", sClientID = ClientId }));
		}

		/// <summary>A tablet downloads a stored file by its path with its token: the download starts and its part is the file.</summary>
		[Fact]
		public void TabletServiceDownloadsAStoredFile()
		{
			string sToken = (string)m_Site.CallScript("TabletServices", "GetToken", null, new { sUnlockCode = DornenoGlobal.DornenoEncrypt("<UNLOCK_CODE>"), sClientID = ClientId });
			string sFile;
			using (App app = m_Site.OpenApp("JDOE"))
				sFile = ((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB")).FileName;
			string[] download = ((string)m_Site.CallScript("TabletServices", "StartDownload", null, new { sToken, sPath = sFile, sItemKey = m_Site.BlobKey, sVersion = "" })).Split('|');
			byte[] content = File.ReadAllBytes(sFile);
			Assert.Equal(new[] { download[0], content.Length.ToString() }, download);
			Assert.Equal(content, Convert.FromBase64String((string)m_Site.CallScript("TabletServices", "DownloadFilePart", null, new { sToken, sDownloadPath = download[0], lOffset = 0, iSize = 65536 })));
		}

		/// <summary>A book's link tabs are listed: a case book's, on the overview of the letters, by the cases' link to their documents.</summary>
		[Fact]
		public void BackgroundServiceListsABooksLinkTabs()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "FOLDER", "CASESBOOK", "Cases", "CASES"));
			}
			// The installation's language (a user signed in to a web service has none of its own).
			m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('DEFAULTLANGUAGE', 'EN')");
			try
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				string sProfile = (string)m_Site.CallScript("BackgroundService", "WebSvcReturnBookProfileXml", sCookie, new { sBookKey = "CASESBOOK", sOverviewBookKey = "LETTERSBOOK" });
				Assert.Contains("|<Items><FOLDERDOC1 IsParent=", sProfile);
			}
			finally
			{
				m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'DEFAULTLANGUAGE'");
			}
		}

		/// <summary>A language chosen on the site (the background service's WebSvcLanguageChange) is the user's: the next request's
		/// answers are in it (a book's field captions), and so are they after signing in again; EN, then NL.</summary>
		[Fact]
		public void ALanguageChosenOnTheSiteIsKeptForTheUser()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "MEMOSBOOK", "Memos", "MEMOS"));
				app.DataConn.SqlExec("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('PMEMO', 'Memos', 'DOCUMENT')");
				app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, STRING_KEY, USED_LEN, SHOW_IN_FORM) VALUES ('FM1', 'PMEMO', 'SUBJECT1', 'S_MEMOSUBJ', 40, 1)");
				app.DataConn.SqlExec("INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, STRING_TYPE, DESCRIPTION) VALUES ('S_MEMOSUBJ', 'EN', 'SINGULAR', 'Subject'), ('S_MEMOSUBJ', 'NL', 'SINGULAR', 'Onderwerp')");
				((IGaltaNia)book).ItemDataRow["ITEMPROFILE_KEY2"] = "PMEMO";
				((IGaltaNia)book).Commit();
			}
			var memos = new { sBookKey = "MEMOSBOOK", sOverviewBookKey = "MEMOSBOOK" };
			try
			{
				foreach (var choice in new[] { ("EN", "<SUBJECT1>Subject<"), ("NL", "<SUBJECT1>Onderwerp<") })
				{
					string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
					Assert.Equal(choice.Item1, (string)m_Site.CallScript("BackgroundService", "WebSvcLanguageChange", sCookie, new { sNewLanguage = choice.Item1.ToLower() }));
					Assert.Contains(choice.Item2, (string)m_Site.CallScript("BackgroundService", "WebSvcReturnBookProfileXml", sCookie, memos));
					Assert.Contains(choice.Item2, (string)m_Site.CallScript("BackgroundService", "WebSvcReturnBookProfileXml", m_Site.SignIn("JDOE", TorraDexSite.Password), memos));
				}
			}
			finally
			{
				m_Site.Query("DELETE FROM USER_VAR WHERE SESSION_VARIABLE = 'LANGUAGE'");
			}
		}

		/// <summary>The edit-form service archives items for a user with the archive right; without it an item is refused.</summary>
		[Fact]
		public void EditFormServiceArchivesItemsForAUserWithTheArchiveRight()
		{
			var docs = new List<string>();
			using (App app = m_Site.OpenApp("JDOE"))
				for (int i = 0; i < 3; i++)
				{
					IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
					doc.Commit();
					docs.Add(doc.ItemKey);
				}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string> archive = sKey => (string)m_Site.CallScript("EditFormServices", "WebSvcArchive", sCookie, new { sItemKey = sKey, bArchive = true, bCanArchiveLinkedDocuments = false });
			Assert.Equal("FAILED", archive(docs[2]));
			m_Site.Query("UPDATE ITEM SET NUM4 = " + (long)DornenoUser.DornenoActionButtonRights.Archive + " WHERE ITEM_KEY = 'U1'");
			try
			{
				Assert.Equal(new[] { "OK", "OK" }, new[] { archive(docs[0]), archive(docs[1]) });
			}
			finally
			{
				m_Site.Query("UPDATE ITEM SET NUM4 = NULL WHERE ITEM_KEY = 'U1'");
			}
			Assert.Equal(new[] { "1", "1", "" }, docs.Select(k => m_Site.Query("SELECT ARCHIVED FROM ITEM WHERE ITEM_KEY = '" + k + "'")));
		}

		/// <summary>With link extensions on (ITEMRELEXTENSIONEXIST), the edit-form service keeps a decision attachment's
		/// confidentiality, a table value's text, as the role of its link's extension.</summary>
		[Fact]
		public void EditFormServiceKeepsAFilesConfidentialityOnItsLinksExtension()
		{
			string sValueKey, sDocumentKey, sBlobKey;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
				doc.Commit();
				sDocumentKey = doc.ItemKey;
				string sUpload = Path.GetTempFileName();
				File.WriteAllText(sUpload, "Decision");
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem(sDocumentKey, "BLOB", "", sUpload));
				sBlobKey = blob.ItemKey;
				File.Delete(sUpload);
				doc.LinkItemByKey(sBlobKey, "DECISIONATTACHMENT", false);
				IGaltaNia value = app.Item.CreateItem("TABLEMENU", "TABLECON");
				value.ItemDataRow["TEXT1"] = "Confidential";
				value.Commit();
				sValueKey = value.ItemKey;
			}
			m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('ITEMRELEXTENSIONEXIST', '1')");
			try
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				Assert.Equal("OK", (string)m_Site.CallScript("EditFormServices", "WebSvcChangeFileConfidentiality", sCookie, new { sTableValueItemKey = sValueKey, sFileKey = sBlobKey, sDocumentItemKey = sDocumentKey }));
			}
			finally
			{
				m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'ITEMRELEXTENSIONEXIST'");
			}
			Assert.Equal("Confidential", m_Site.Query("SELECT E.SUBJECT1 FROM ITEMREL R JOIN ITEM E ON E.ITEM_KEY = R.ITEMREL_EXTENSION_KEY WHERE R.PARENT_KEY = '" +
				sDocumentKey + "' AND R.CHILD_KEY = '" + sBlobKey + "' AND R.RELTYPE_KEY = 'DECISIONATTACHMENT'"));
		}

		/// <summary>
		/// The background service makes a book's personal report (its report query on the book) once and finds it again, and
		/// describes a book's form fields; it keeps the selected items for a report in the session, not an empty selection.
		/// </summary>
		[Fact]
		public void BackgroundServiceMakesAPersonalReportOfABook()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			var report = new { sBookKey = "LETTERSBOOK", sXMLRelInfo = "" };
			string sReportKey = (string)m_Site.CallScript("BackgroundService", "WebSvcCreatePersonalReport", sCookie, report);
			Assert.Equal("REPORT", m_Site.Query("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = '" + sReportKey + "'"));
			Assert.Equal(sReportKey, (string)m_Site.CallScript("BackgroundService", "WebSvcCreatePersonalReport", sCookie, report));

			Assert.StartsWith("<Items><SUBJECT1>", (string)m_Site.CallScript("BackgroundService", "WebSvcReturnBookProfileXml", sCookie, new { sBookKey = "LETTERSBOOK", sOverviewBookKey = "LETTERSBOOK" }));

			Assert.Equal("OK", (string)m_Site.CallScript("BackgroundService", "WebSvcSetSelectedKeysInSession", sCookie, new { sSelectedKeys = "<ITEMS><ITEM>" + m_Site.DocumentKey + "</ITEM></ITEMS>" }));
			Assert.Equal(string.Empty, (string)m_Site.CallScript("BackgroundService", "WebSvcSetSelectedKeysInSession", sCookie, new { sSelectedKeys = "" }));
		}

		/// <summary>
		/// The background service hands a job (here the zip of files) to the background service at BACKGROUNDSERVICEURL, as the
		/// user, the standard parameters before the job's own; report data is handed on, an empty one is not.
		/// </summary>
		[Fact]
		public void BackgroundServiceHandsJobsToTheBackgroundService()
		{
			ServeBackgroundService(service =>
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				string sFiles = "<PARAMETERS><BLOB>" + m_Site.BlobKey + "</BLOB></PARAMETERS>";
				Assert.Equal("OK", (string)m_Site.CallScript("BackgroundService", "StartFilesDownloadInZip", sCookie, new { xmlFilesParam = sFiles }));
				string sCall = Assert.Single(service.Calls);
				Assert.StartsWith("GENERATEZIP||JDOE|MideTecsite=", sCall);
				Assert.EndsWith("|" + sFiles, sCall);

				m_Site.CallScript("BackgroundService", "WebSvcTransformReportData", sCookie, new { sXmlReportData = "<REPORT KEY=\"R1\"/>" });
				Assert.StartsWith("TRANSFORMREPORTDATA||JDOE|", service.Calls[1]);
				m_Site.CallScript("BackgroundService", "WebSvcTransformReportData", sCookie, new { sXmlReportData = "" });
				Assert.Equal(2, service.Calls.Count);
			});
		}

		/// <summary>
		/// The PDF conversion service (SOAP, as the pages' scripts call it) hands a file to the background service's
		/// conversion job, as a new file with the description given or in place of the file's own PDF.
		/// </summary>
		[Fact]
		public void PdfConversionServiceHandsAFileToTheBackgroundService()
		{
			ServeBackgroundService(service =>
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				Assert.Equal(string.Empty, ConvertToPdf("ConvertToPDF", sCookie, "As PDF"));
				string sCall = Assert.Single(service.Calls);
				Assert.StartsWith("CONVERTPDF||JDOE|", sCall);
				Assert.Contains(m_Site.BlobKey, sCall);
				Assert.Contains("As PDF", sCall);

				Assert.Equal(string.Empty, ConvertToPdf("ConvertToPDFInPlace", sCookie, ""));
				Assert.StartsWith("CONVERTPDF||JDOE|", service.Calls[1]);
				Assert.DoesNotContain("As PDF", service.Calls[1]);
			});
		}

		/// <summary>Calls the PDF conversion service over SOAP 1.1 for the site's file, as JDOE; gives the method's answer.</summary>
		private string ConvertToPdf(string sMethod, string sCookie, string sDescription)
		{
			return (string)m_Site.CallSoap("WebServices/DornenoPDFConversion.asmx", "http://www.dorneno.nl/DornenoPDFConversion", sMethod, sCookie, null,
				("sSourceKey", m_Site.BlobKey), ("sTargetFileDesc", sDescription), ("sUserName", "JDOE")) ?? string.Empty;
		}

		/// <summary>Serves the background service's remoting object at the site's BACKGROUNDSERVICEURL while the test runs.</summary>
		private void ServeBackgroundService(Action<BackgroundServiceCalls> test)
		{
			var service = new BackgroundServiceCalls();
			var channel = new TcpChannel(m_Site.Port + 1);
			ChannelServices.RegisterChannel(channel, false);
			RemotingServices.Marshal(service, "BackgroundServiceCall");
			try
			{
				test(service);
			}
			finally
			{
				RemotingServices.Disconnect(service);
				ChannelServices.UnregisterChannel(channel);
			}
		}

		/// <summary>The background service's remoting object as the test serves it: it keeps the calls it is sent.</summary>
		private class BackgroundServiceCalls : MarshalByRefObject, IBackgroundServiceCall
		{
			public readonly List<string> Calls = new List<string>();

			public void SendCall(string sCall, string sAction, string sParameters, string sUserName)
			{
				lock (Calls)
					Calls.Add(sCall + "|" + sAction + "|" + sUserName + "|" + sParameters);
			}

			public string GetStatus(string sUserName = null, bool bIncludeActionsOfOtherUser = false) => "<root runningProcesses=\"0\" />";
			public string GetStatusForProcess(string sProcessID) => throw new NotSupportedException();
			public string GetContinuousBackgroundProcStatus() => throw new NotSupportedException();
			public bool RestartContinuousProcess(string id) => throw new NotSupportedException();
			public bool SendRemoveProcessCall(string sProcessID) => throw new NotSupportedException();
			public bool ToggleEnableContinuousProcess(string id) => throw new NotSupportedException();
			public void ToggleTracingForProcess(string id) => throw new NotSupportedException();
			public string GetRemoteContinuousProcessXml(string sProcessName) => throw new NotSupportedException();
		}
	}
}
