/*
 * Answers WebDAV REPORT requests on a blob with a multistatus body listing each stored version.
 * GetVersions supplies the version file paths. GetVersionName and WriteCreatorName cut the version
 * name and the creator out of each file name. GetVersionRef builds an href of the form
 * name_|version.ext, which is the "|" form that PutDAVHandler accepts for writing a version.
 */
using System;
using System.IO;
using System.Diagnostics;

using Dorneno.EvdaBex;

namespace Dorneno.WebDAV.Server.Handler
{
	internal class ReportDAVHandler : BaseDAVHandler
	{
		public ReportDAVHandler(WebDAVHandler handler) 
			: base(handler)
		{
		}

		public override void Execute()
		{
			try
			{
				// Get item targeted
				String sPath = this.Context.Request.Path;
		
				Blob item = GetItemFromPath(sPath) as Blob;

				// A blob with no versions gets no multistatus body; only a path that is not a blob
				// gets 404.
				if(item != null) 
				{
					// Get all versions for the blob
					String[] sVersions = item.GetVersions();

					// Send them if any
					if(sVersions.Length > 0) 
					{
						StartMultiStatusResponse();

						foreach(String sVersion in sVersions) 
							GenerateResponse(sPath, sVersion);

						EndMultiStatusResponse();
					}
				}
				else 
					SetStatus(404, "Not Found");
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);
				SetStatus(409, "Conflict");
			}
		}

		private void GenerateResponse(String sPath, String sVersion)
		{
			String sVersionName = GetVersionName(sPath, sVersion);
	
			// Each version becomes one response element; its size and last write time come from
			// its version file on disk.
			msWriter.WriteStartElement("response", "DAV:");
				msWriter.WriteElementString("href", "DAV:", System.Web.HttpUtility.UrlPathEncode(GetVersionRef(sPath, sVersionName)));
				msWriter.WriteStartElement("propstat", "DAV:");
					msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 200 OK");

					// Start prop
					msWriter.WriteStartElement("prop", "DAV:");

					// Base properties
	                msWriter.WriteElementString("getcontentlength", "DAV:", new FileInfo(sVersion).Length.ToString());
					msWriter.WriteElementString("getlastmodified", "DAV:", new FileInfo(sVersion).LastWriteTimeUtc.ToString("R"));
					msWriter.WriteElementString("version-name", "DAV:", sVersionName);
		     
					// Who made the vesrion
					WriteCreatorName(sVersion);

					// End prop
					msWriter.WriteEndElement();

				msWriter.WriteEndElement();
			msWriter.WriteEndElement();
		}

		/// <summary>
		/// Takes the text after the last "_" in the file name and strips two extensions. For
		/// example, "report_3_USER.docx.dz-" gives "USER".
		/// </summary>
		private void WriteCreatorName(String sVersion) 
		{
			int idx = sVersion.LastIndexOf("\\");
			sVersion = sVersion.Substring(idx + 1, sVersion.Length-1-idx);

			idx = sVersion.LastIndexOf("_");
			sVersion = sVersion.Substring(idx + 1, sVersion.Length-1-idx);

			sVersion = Path.GetFileNameWithoutExtension(sVersion);
			sVersion = Path.GetFileNameWithoutExtension(sVersion);

			msWriter.WriteStartElement("creator-displayname", "DAV:");
			msWriter.WriteString(sVersion);
			msWriter.WriteEndElement();
		}

		/// <summary>
		/// Strips the folder and the part from the last "_" onwards, then removes the request
		/// file's stem plus "_". For example, path "/docs/report.docx" with file
		/// "report_3_USER.docx.dz-" gives "3".
		/// </summary>
		private String GetVersionName(String sPath, String sVersion) 
		{
			// Remove extension
			sPath = System.IO.Path.GetFileNameWithoutExtension(sPath);

			// Extract filename from version
			int idx = sVersion.LastIndexOf("\\");
			sVersion = sVersion.Substring(idx + 1, sVersion.Length-1-idx);

			// Extract "versioned" part
			idx = sVersion.LastIndexOf("_");
			sVersion = sVersion.Substring(0, idx);
			
			// Final result
			return sVersion.Replace(sPath + "_", "");
		}

		/// <summary>
		/// Example: "/docs/report.docx" with version "3" gives "/docs/report_|3.docx". On any error
		/// the result is empty or holds only the parent path.
		/// </summary>
		private string GetVersionRef(String sPath, String sVersionName)
		{
			string sVersionRef = String.Empty;

			try
			{
				// Get file name
				int idx = sPath.LastIndexOf("/");

				// Get parent path
				sVersionRef = sPath.Substring(0, idx);

				// Strip off parent path from full path	  
				String sFileName = sPath.Substring(idx+1, sPath.Length-1-idx);

				// Get file extension
				String sExt = System.IO.Path.GetExtension(sFileName);
			
				// Get filename without extension
				sFileName = Path.GetFileNameWithoutExtension(sFileName);

				// Compose version reference
				sFileName = sFileName + "_|" + sVersionName + sExt;
			
				// Compose url
				sVersionRef = DornenoGlobal.AssembleURL(sVersionRef, sFileName);
			}
			catch 
			{}
			
			return sVersionRef;
		}
	}
}
