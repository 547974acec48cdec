/*
 * Streams a stored blob addressed by the last two segments of the request URL, a key and a file
 * name, by handing the key, the bare name and the extension to
 * DornenoCommon.StreamAuthenticatedBlob; any failure is only traced.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for BlobHandler
    /// </summary>
    public class BlobHandler : System.Web.IHttpHandler
	{
		public void ProcessRequest (HttpContext context)
		{
			try
			{
				string sBaseUrl = TorraDex.Common.BaseUrl;
				string sRelativeUrl = context.Request.Url.AbsoluteUri;
				if (sRelativeUrl.StartsWith(sBaseUrl, StringComparison.InvariantCultureIgnoreCase))
				{
					sRelativeUrl = sRelativeUrl.Substring(sBaseUrl.Length);
				}
				// The part after the configured base URL (compared without case) is split on '/';
				// e.g. base + "k1/report.pdf" gives key "k1", name "report" and extension ".pdf".
				string[] vParts = sRelativeUrl.Split('/');
				if (vParts.Length >= 2)
				{
					string sKey = vParts[vParts.Length - 2];
					string sFileName = vParts[vParts.Length - 1];
					int iDotIndex = sFileName.LastIndexOf( "." );
					// A name with no dot, or whose only dot is at index 0 such as ".pdf", streams
					// nothing; the extension passed on keeps its leading dot.
					if (iDotIndex > 0)
					{
						string sExt = sFileName.Substring(iDotIndex);
						sFileName = sFileName.Substring(0, iDotIndex);
						DornenoCommon.StreamAuthenticatedBlob(sFileName, sKey, sExt, false, null, null);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		public bool IsReusable
		{
			get
			{
				return true;
			}
		}
	}
}
