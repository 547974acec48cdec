/*
 * Streams one JPEG thumbnail for the blob key in query parameter B as a download. When a file name
 * F is given, the picture is read from the mailing picture folder under the document root, but
 * only if the user may view the blob. Otherwise the image processing service supplies the
 * thumbnail for type T. Errors are traced, and no data means no output.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.IO;
using global::Dorneno.TorraDex;
using global::Dorneno.GaltaNia;
using global::Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// Summary description for Thumbnail
	/// </summary>
	public partial class Thumbnail : DornenoBasePage
	{
		protected void Page_PreInit(object sender, EventArgs e)
		{
			// No theme and no authentication, because the response is raw image bytes only.
			Page.Theme = string.Empty;
            NeedsAuthentication = false;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				string sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["B"]);
				string sType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["T"]);

				string sFileName = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["F"]);
				// Any value other than "2", including a missing one, falls back to "1".
				if (sType != "2")
				{
					// T=2 -> photo version, all other blobs have T=1
					sType = "1";
				}

				// mitigate DoS attack on file system
				if (sKey.Length > 32 || sKey.Length == 0)
				{
					// Example: a 40-character or empty key becomes this fixed key, which limits
					// the key used in the lookups and the path.
					sKey = "NOTAVAILABLE";
				}

				byte[] btData = null;
				string sFilename = sKey;
				if (sFileName.Length > 0)
				{
					btData = GetMailingThumbnail(sKey, sFileName);
				}
				else
				{
					// Only the service path appends the item timestamp, giving download names such
					// as "K1-ts.jpg"; the mailing path uses the key alone.
					string sTimeStamp = DornenoApp.Item.GetItemTimeStamp(sKey);
					if (sTimeStamp.Length > 0)
					{
						sFilename += "-" + sTimeStamp;
					}
					btData = GetThumbnail(sKey, sType);
				}
                ResponseWriteData(sFilename + ".jpg", btData);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private byte[] GetMailingThumbnail(string sBlobKey, string sFileName)
		{
			IGaltaNiaBlob dornenoBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob;
			if (dornenoBlob != null)
			{
				// Without view rights the method returns null and ResponseWriteData writes
				// nothing.
				if (dornenoBlob.Rights.MayView == true)
				{
					string sPath = AssembleMailingImagePath(sBlobKey, sFileName);
					if (sPath.Length > 0)
					{
						return System.IO.File.ReadAllBytes(sPath);
					}
				}
			}
			return null;
		}

		private byte[] GetThumbnail(string sBlobKey, string sType)
		{
			using (ImageProcessingServiceClient isc = new ImageProcessingServiceClient(this.DornenoApp))
			{
				return isc.GetThumbnail(sBlobKey, sType);
			}
		}

		private void ResponseWriteData(string sFilename, byte[] btData)
		{
			try
			{
				// Null or empty data, or a disconnected client, leaves the response untouched.
				if (btData != null && btData.Length > 0)
				{
					if (Response.IsClientConnected == true)
					{
						Response.Clear();
						Response.ContentType = EvdaBex.DornenoGlobal.GetContentTypeFromExtension(sFilename, "application/octet-stream");
						Response.AddHeader("Content-Disposition", "attachment; filename=\"" + sFilename + "\"");
						// Headers are flushed before the body is written.
						Response.Flush();
						Response.OutputStream.Write(btData, 0, btData.Length);
						Response.OutputStream.Flush();
						Response.Flush();
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private string AssembleMailingImagePath(string sBlobKey, string sFileName)
		{
			string sPath = this.DornenoApp.Config.DocRoot;
			sPath = DornenoGlobal.AssemblePath(sPath, "EMAIL\\MAILINGPICS");
			sPath = DornenoGlobal.AssemblePath(sPath, sBlobKey);
			// GetFileName keeps only the last segment of F, so "a\\b.jpg" resolves to
			// DocRoot\EMAIL\MAILINGPICS\key\b.jpg; a missing file yields an empty path.
			sPath = DornenoGlobal.AssemblePath(sPath, System.IO.Path.GetFileName(sFileName));
			if (DornenoFSO.FileExists(sPath) == false)
			{
				sPath = string.Empty;
			}
			return sPath;
		}
	}
}
