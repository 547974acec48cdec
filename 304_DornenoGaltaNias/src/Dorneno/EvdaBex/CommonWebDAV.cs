// The engine's WebDAV and file-opening helpers that the web sites (319, 011, 458) and the WebDAV server (254) call, declared in no file: written from
// those callers. A blob token is what CommonShared.VerifyBlobToken checks: [the user, encrypted][the time, encrypted]CRC-32 (X8) of the blob key,
// user, time, user agent (left out for WebDAV) and client address (also left out for WebDAV).
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWebDAV
	{
		/// <summary>How a file is opened from the web site.</summary>
		public enum OpenFileMethod
		{
			Unknown, FileNotFound, NotAllowed, FileUsingWindowOpen, FileUsingDDC, FileUsingWebDAV, HyperLinkUsingPopup, HyperLinkUsingItemPage,
			BackgroundGeneratePdfFromScan, ExternalServerSideTemplateEditSession, ShowInOfficeOnline, WebDAVUsingActiveXControl, InlineDDC, DDCWindow,
			DCSHandler, Streaming, OpenLocal, OpenHttp, OpenHttpPost, OpenWebdav, OpenUrl, OpenWopi,
			// other names: a plain WebDAV link, and WebDAV through the browser's control, which falls back to another way
			WebDAVOnly = FileUsingWebDAV, WebDAVWithFailover = WebDAVUsingActiveXControl
		}

		// the last WebDAV access of each blob: blob key -> user and time (UTC)
		private static readonly ConcurrentDictionary<string, Tuple<string, DateTime>> lastWAccess = new ConcurrentDictionary<string, Tuple<string, DateTime>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>WebDAV links are given to the browser as they are (appSettings USEDIRECTWEBDAVLINKS=1) rather than through the item page.</summary>
		public static bool UseDirectWebDAVLinks
		{
			get { return ConfigurationManager.AppSettings["USEDIRECTWEBDAVLINKS"] == "1"; }
		}

		/// <summary>The user agent a blob token is bound to: the DDC client's fixed one for .ddc requests, else the request's.</summary>
		public static string BlobUserAgent(bool bDdc)
		{
			if (bDdc) return "DDC";
			HttpContext context = HttpContext.Current;
			return context == null ? string.Empty : (context.Request.UserAgent ?? string.Empty);
		}

		/// <summary>A token for a blob: only the user when not for limited use; with the time (valid 10 seconds, for WebDAV a day) when it is.</summary>
		public static string CalculateBlobToken(string sBlob, string sUser, bool bLimitedUse, bool bDdc, bool bForWebDAV)
		{
			sBlob = (sBlob ?? string.Empty).ToUpper();
			sUser = sUser ?? string.Empty;
			string sTokenUser = sUser.Length > 16 ? sUser.Substring(0, 16) : sUser;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(sBlob);
			string sToken = DornenoGlobal.DornenoEncrypt(sTokenUser);
			sb.Append(sTokenUser.Length == 16 ? sUser : sTokenUser);
			if (bLimitedUse || bForWebDAV)
			{
				string sTimestamp = DateTime.UtcNow.ToFileTimeUtc().ToString("X16");
				sToken += DornenoGlobal.DornenoEncrypt(sTimestamp);
				sb.Append(sTimestamp);
				if (!bForWebDAV)
				{
					sb.Append(BlobUserAgent(bDdc));
					HttpContext context = HttpContext.Current;
					if (context != null)
					{
						App app = CommonWeb.GetDornenoApp(context);
						sb.Append(app.Config.GetClientIpV4(context));
					}
				}
			}
			return sToken + DornenoGlobal.DornenoCrc32(sb.ToString()).ToString("X8");
		}

		/// <summary>Records that the current user reached the blob through WebDAV.</summary>
		public static void SetLastWAccess(IGaltaNiaBlob blob)
		{
			if (blob == null || blob.Application == null) return;
			SetLastWAccess(blob.Application, blob.Application.User.UserName, blob.ItemKey);
		}

		public static void SetLastWAccess(App app, string sUser, string sBlob)
		{
			lastWAccess[sBlob ?? string.Empty] = Tuple.Create(sUser, DateTime.UtcNow);
		}

		/// <summary>When the user last reached the blob through WebDAV (MinValue when never).</summary>
		public static DateTime GetLastWAccess(App app, string sUser, string sBlob)
		{
			Tuple<string, DateTime> access;
			if (lastWAccess.TryGetValue(sBlob ?? string.Empty, out access) && string.Compare(access.Item1, sUser, true) == 0)
				return access.Item2;
			return DateTime.MinValue;
		}

		/// <summary>Completes a user name cut to 16 characters in a token from the user who last reached the blob through WebDAV.</summary>
		public static void FindLastWAccess(App app, ref string sUser, string sBlob)
		{
			Tuple<string, DateTime> access;
			if (lastWAccess.TryGetValue(sBlob ?? string.Empty, out access) && access.Item1 != null &&
				access.Item1.StartsWith(sUser, StringComparison.OrdinalIgnoreCase))
				sUser = access.Item1;
		}

		/// <summary>The WebDAV address of a blob on the site (ASPXSITE): Dav/{blob}/{token}/{file name}, as CommonShared.VerifyWebDAVUrl reads it;
		/// full, as an office application is handed it (CommonShared.VerifyBlobToken puts the Office URI scheme before it). The file is named
		/// by its name, also when a path is given.</summary>
		public static string CreateWebDAVUrl(IGaltaNiaBlob blob, string sFileName, string sQuery)
		{
			string sUser = blob.Application.User.UserName;
			string sUrl = DornenoGlobal.AssembleURL(blob.Application.Config.AspxSite, "Dav/") + blob.ItemKey + "/" + CalculateBlobToken(blob.ItemKey, sUser, true, false, true) + "/" +
				Uri.EscapeDataString(System.IO.Path.GetFileName(sFileName ?? blob.GetFileName()));
			return string.IsNullOrEmpty(sQuery) ? sUrl : sUrl + "?" + sQuery;
		}

		/// <summary>The full WebDAV address of a blob for opening it in its application; the open method becomes FileUsingWebDAV.</summary>
		public static string GetWebDavUrl(IGaltaNiaBlob blob, string sFileVersionNo, ref OpenFileMethod method, string sFileName, bool bReadOnly)
		{
			string sBaseUrl = blob.Application.Config.BaseUrl;
			if (string.IsNullOrEmpty(sBaseUrl) || string.IsNullOrEmpty(sFileName)) return string.Empty;
			method = OpenFileMethod.FileUsingWebDAV;
			return CreateWebDAVUrl(blob, sFileName, bReadOnly ? "ro=1" : null);
		}
	}
}
