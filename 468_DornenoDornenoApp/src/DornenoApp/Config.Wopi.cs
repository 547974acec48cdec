// The online office editor's settings that the WOPI library (247) reads, declared nowhere in the first commit: each is
// the setting of its name in capitals (see Config.S).
using System;
using System.Web;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The online office server's discovery document (its &lt;wopi-discovery&gt; XML, with the urlsrc of each
		/// application's actions per extension).</summary>
		public string OOSDiscoveryXml { get { return S("OOSDISCOVERYXML"); } }

		/// <summary>The largest file (bytes) opened in the online editor; no limit when unset.</summary>
		public long MaxFileSizeOOS
		{
			get
			{
				long l;
				return long.TryParse(S("MAXFILESIZEOOS"), out l) && l > 0 ? l : long.MaxValue;
			}
		}

		/// <summary>Whether the editor links are traced (without their access token).</summary>
		public bool WopiLoggingEnabled { get { return B("WOPILOGGINGENABLED"); } }

		/// <summary>Whether old Office files (.doc, .xls) are converted for editing online, up to the size in MB.</summary>
		public bool OOSConvertOldFormatsForEdit { get { return B("OOSCONVERTOLDFORMATSFOREDIT"); } }
		public int OOSConvertOldFormatsMaxSizeMB { get { return S("OOSCONVERTOLDFORMATSMAXSIZEMB").ConvertNullToInt32(); } }

		/// <summary>True when the current web request comes from an iPad or iPhone (mobile WebKit).</summary>
		public static bool IsMobileWebKit
		{
			get
			{
				return DetectMobileWebKit(HttpContext.Current == null ? null : HttpContext.Current.Request.UserAgent);
			}
		}
	}
}
