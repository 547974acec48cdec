// Web helpers that the TorraDex site (012, 349) calls on CommonWeb and no file declares, written from those calls: the
// documents linked below an item (ITEMREL rows of child type DOCUMENT) as the file lists show them, file sizes as
// text, header links, streaming to the response.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The size in the largest unit in which it is at least 1 (e.g. "1.5 MB").</summary>
		public static string FormattedFileSize(long lSize)
		{
			return DornenoGlobal.FormatFileSizeByUnit(lSize, DornenoGlobal.GetSuitableUnit(lSize));
		}

		/// <summary>Adds a &lt;link&gt; to the page's header; empty attributes are left out.</summary>
		public static void AddLink(Page page, string sRel, string sType, string sSizes, string sHRef, string sMedia, string sTitle)
		{
			if (page == null || page.Header == null)
				return;
			HtmlLink link = new HtmlLink();
			link.Href = sHRef;
			if (!String.IsNullOrEmpty(sRel)) link.Attributes["rel"] = sRel;
			if (!String.IsNullOrEmpty(sType)) link.Attributes["type"] = sType;
			if (!String.IsNullOrEmpty(sSizes)) link.Attributes["sizes"] = sSizes;
			if (!String.IsNullOrEmpty(sMedia)) link.Attributes["media"] = sMedia;
			if (!String.IsNullOrEmpty(sTitle)) link.Attributes["title"] = sTitle;
			page.Header.Controls.Add(link);
		}

		/// <summary>Whether the user logged out (his logout record, see DornenoUser.LogoutCheck) and has not signed in since.</summary>
		public static bool SydaFenIsLoggedOut(string sUserName)
		{
			App app = DornenoApp;
			return app != null && !String.IsNullOrEmpty(sUserName) && app.User.GetUserVar(sUserName, "LOGOUTTIME", string.Empty).Length > 0;
		}

		/// <summary>The text at the address (a web page or feed, read as UTF-8); null
		/// when it cannot be read.</summary>
		public static string GetWebText(string sUrl)
		{
			try
			{
				using (System.Net.WebClient wc = new System.Net.WebClient())
				{
					wc.Encoding = System.Text.Encoding.UTF8;
					return wc.DownloadString(sUrl);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>Copies the stream to the response and flushes it.</summary>
		public static void CopyStreamToOutput(HttpContext context, Stream stream)
		{
			stream.CopyTo(context.Response.OutputStream);
			context.Response.Flush();
		}

		public static async Task CopyStreamToOutputAsync(HttpContext context, Stream stream, CancellationToken cancellationToken)
		{
			await stream.CopyToAsync(context.Response.OutputStream, 81920, cancellationToken);
			context.Response.Flush();
		}

		/// <summary>The documents linked below the item, in the order its display context gives ("RelDocOrder", an order clause
		/// on R, the link, and I, the document; else the link's sequence); null when there are none.</summary>
		public static ArrayList GetRelatedDocumentItems(IGaltaNia di)
		{
			if (di == null || String.IsNullOrEmpty(di.ItemKey))
				return null;
			string sOrder = DornenoGlobal.ConvertNullAndTrim(di.DisplayContext["RelDocOrder"]);
			DataTable dt = di.Application.ParamQuery("ITEMREL", "SELECT I.ITEM_KEY, I.IT_PARENT_KEY, I.IT_SEQUENCE FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY = {0}" +
				" AND R.CHILD_TYPE = 'DOCUMENT' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY = R.CHILD_KEY AND I.ITEM_DELETED IS NULL ORDER BY " +
				(sOrder.Length > 0 ? sOrder : "R.SEQUENCE"), di.ItemKey);
			ArrayList list = new ArrayList();
			foreach (DataRow dr in dt.Rows)
				AddRelatedDocument(list, di.Application, DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
			return list.Count > 0 ? list : null;
		}

		/// <summary>The documents of a report: the keys kept for it (a |- or comma-list); null when there are none.</summary>
		public static ArrayList GetRelatedKeysForReport(string sItemKey, IGaltaNia diReport, string sRelatedDocKeys)
		{
			ArrayList list = new ArrayList();
			foreach (string sKey in (sRelatedDocKeys ?? string.Empty).Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries))
				AddRelatedDocument(list, diReport.Application, sKey.Trim());
			return list.Count > 0 ? list : null;
		}

		private static void AddRelatedDocument(ArrayList list, Dorneno.DornenoApp.App app, string sDocKey)
		{
			IGaltaNiaDocument doc = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocKey, app) as IGaltaNiaDocument;
			if (doc == null)
				return;
			list.Add(new GaltaNia.GaltaNia.RelatedDocument
			{
				ItemKey = sDocKey,
				BookName = app.Item.BookName(doc.ParentItem),
				Sequence = app.Item.QueryField("IT_SEQUENCE", sDocKey),
				DocumentItem = doc,
			});
		}
	}
}
