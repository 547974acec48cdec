using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The management site's HTTP handlers at the paths its Web.config gives them, called as their clients call
	/// them: each answers a signed-in administrator from the engine and refuses what its code checks.</summary>
	[Collection("QuanoBexSite")]
	public class QuanoBexHandlersTests
	{
		private readonly QuanoBexSite m_Site;
		private readonly string m_sCookie;
		private readonly string m_sToken;

		public QuanoBexHandlersTests(QuanoBexSite site)
		{
			m_Site = site;
			m_sCookie = site.SignInWithToken(out m_sToken);
		}

		private HttpResponseMessage Get(string sPath, string sCookie, Func<HttpContent> content = null)
		{
			return m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + sPath);
				if (content != null)
					message.Content = content();
				if (sCookie != null)
					message.Headers.Add("Cookie", sCookie);
				// The handlers read the page they are called from.
				message.Headers.Referrer = new Uri(m_Site.Url + "Main.aspx?ITEM_KEY=" + m_Site.DocumentKey);
				return message;
			});
		}

		private static string Text(HttpResponseMessage response)
		{
			return response.Content.ReadAsStringAsync().Result;
		}

		[Fact]
		public void TheDdcHandlerGivesTheDdcItsMessageForAPathOfItsToken()
		{
			string sDir = Path.Combine(Path.GetDirectoryName(m_Site.WebRoot), "docroot", "ddc");
			Directory.CreateDirectory(sDir);
			File.WriteAllText(Path.Combine(sDir, "Note.txt"), "Note");
			string sAccessToken = (string)m_Site.CallScript("DornenoCommonService", "GetAccessToken", m_sCookie, new { sPrimaryKey = "ddc/Note.txt" });
			var answer = Get("DornenoDC.ddc?DDCAction=OPEN&FilePath=ddc&FileName=Note.txt&AccessToken=" + Uri.EscapeDataString(sAccessToken), m_sCookie);
			string sMessage = Text(answer);
			Assert.Equal("application/DornenoDC", answer.Content.Headers.ContentType.MediaType, true);
			Assert.Contains("ACTION=OPEN\r\n", sMessage);
			Assert.Contains("FILENAME=Note.txt\r\n", sMessage);
			string sNonce = Regex.Match(sMessage, "NONCE=([^\r]+)").Groups[1].Value;
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM DECOSCACHE WHERE CACHE_VARIABLE = 'NONCE-" + sNonce + "'"));
			Assert.Empty(Text(Get("DornenoDC.ddc?DDCAction=OPEN&FilePath=ddc&FileName=Note.txt&AccessToken=" + Uri.EscapeDataString(sAccessToken + "x"), m_sCookie)));
		}

		/// <summary>A client application or a direct link sends no referrer: the DDC still gets its message.</summary>
		[Fact]
		public void TheDdcHandlerAnswersARequestWithoutAReferrer()
		{
			string sDir = Path.Combine(Path.GetDirectoryName(m_Site.WebRoot), "docroot", "ddc");
			Directory.CreateDirectory(sDir);
			File.WriteAllText(Path.Combine(sDir, "Memo.txt"), "Memo");
			string sAccessToken = (string)m_Site.CallScript("DornenoCommonService", "GetAccessToken", m_sCookie, new { sPrimaryKey = "ddc/Memo.txt" });
			var answer = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "DornenoDC.ddc?DDCAction=OPEN&FilePath=ddc&FileName=Memo.txt&AccessToken=" + Uri.EscapeDataString(sAccessToken));
				message.Headers.Add("Cookie", m_sCookie);
				return message;
			});
			Assert.Contains("FILENAME=Memo.txt\r\n", Text(answer));
		}

		[Fact]
		public void AnUploadIsKeptInTheCommonFolder()
		{
			Func<string, Func<HttpContent>> form = sText => () => new MultipartFormDataContent { { new ByteArrayContent(Encoding.UTF8.GetBytes(sText)), "UPLOAD_FILE", "logo.txt" } };
			string sFile = Path.Combine(Path.GetDirectoryName(m_Site.WebRoot), "common", "logo.txt");
			Assert.Contains("UPLOAD_FORM", Text(Get("ImportHandler.ashx", m_sCookie)));
			Assert.Empty(Text(Get("ImportHandler.ashx", null, form("Stranger"))));
			Assert.False(File.Exists(sFile));
			string sAnswer = Text(Get("ImportHandler.ashx", m_sCookie, form("Logo")));
			Assert.Contains("logo.txt", sAnswer);
			Assert.Contains(",'');", sAnswer);
			Assert.Equal("Logo", File.ReadAllText(sFile));
		}

		[Fact]
		public void ATemplateOpensInTheTemplateEditorWithItsData()
		{
			string sKey = (string)m_Site.CallScript("TemplateFormService", "NewTemplate", m_sCookie, new { sToken = m_sToken });
			m_Site.Query("UPDATE ITEM SET TEXT1 = 'Reply letter' WHERE ITEM_KEY = '" + sKey + "'");
			// The template as TemplateEditorFormService.DownloadTemplate leaves it, beside the editor's assembly.
			string sTemplates = Path.Combine(m_Site.WebRoot, "Templates");
			Directory.CreateDirectory(Path.Combine(sTemplates, "TemplateEditor"));
			File.WriteAllText(Path.Combine(sTemplates, "TemplateEditor", "TemplateEditor.dll"), string.Empty);
			File.WriteAllText(Path.Combine(sTemplates, "Reply.dotx"), "Dear sir");
			Assert.Equal(HttpStatusCode.Forbidden, Get("Templates/Reply.dotx?ItemKey=" + sKey, null).StatusCode);
			var answer = Get("Templates/Reply.dotx?ItemKey=" + sKey, m_sCookie);
			Assert.Equal("Dear sir", Text(answer));
			Assert.Equal("application/msword", answer.Content.Headers.ContentType.MediaType);
			string sData = File.ReadAllText(Path.Combine(sTemplates, "Reply.dotx.vsto"));
			Assert.Contains(">" + sKey + "<", sData);
			Assert.Contains(">Reply letter<", sData);
			Assert.Contains(">" + m_sToken + "<", sData);
		}
			/// <summary>The overview form keeps whether a report is an exclusive document overview in the ASP.NET cache
		/// (QuanoBexGlobal.ExclusiveDocumentOverview); ClearCache.ashx takes the entry named by k out, an empty k none.</summary>
		[Fact]
		public void ClearCacheTakesOneEntryOutOfTheSitesCache()
		{
			string sKey = (string)m_Site.CallScript("OverviewFormService", "NewReport", m_sCookie, new { sToken = m_sToken, sReportType = "DOCUMENT", sReportName = "Cached list", iReportLayoutType = 0 });
			Func<string> books = () => (string)m_Site.CallScript("OverviewFormService", "GetReportBooks", m_sCookie, new { sToken = m_sToken, sParentKey = "ROOT", sReportKey = sKey });
			Assert.Contains("LETTERSBOOK", books());
			m_Site.Query("UPDATE ITEM SET ITEMTYPE_KEY2 = 'EXCLUSIVEDOCUMENTOVERVIEW' WHERE ITEM_KEY = '" + sKey + "'");
			Assert.Equal(HttpStatusCode.OK, Get("ClearCache.ashx?k=", null).StatusCode);
			Assert.Contains("LETTERSBOOK", books());
			Get("ClearCache.ashx?k=" + sKey + "-EXCLUSIVEDOCUMENTOVERVIEW", null);
			Assert.DoesNotContain("LETTERSBOOK", books());
		}
	}
}
