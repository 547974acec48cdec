using System;
using System.IO;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.WebDAV.Server.Handler;

namespace Dorneno.WebDAV.Server {
	/// <summary>
	/// This class supports the HTTP HEAD method.
	/// It is used by some WebDAV clients to retrieve the 'binary'
	/// resource before PUT (i.e. our container contents or the excel report).
	/// </summary>
	internal class HeadDAVHandler : BaseDAVHandler {
		public HeadDAVHandler(WebDAVHandler handler) : base(handler) { }

		public override void Execute() {
			string tempFilename = null;
			string cachedVersion = null;
			try {
				IWebDavItem item = GetItemFromPath(Context.Request.Path);
				if(item is ExcelReport excelReport) {
					Context.Response.SuppressContent = true;
					tempFilename = excelReport.DownloadBlob(Context.Response.OutputStream);
					SetStatus(200, "OK");
					Context.Response.Flush();
				}
				if(item is Blob blob) {
					bool useDatabaseFileStorage = blob.Application.Config.DatabaseFileStorageEnabled;
					if (!useDatabaseFileStorage && !File.Exists(blob.GetFileName())) {
						SetStatus(404, "Not Found");
					} else {
						cachedVersion = blob.Version;
						Context.Response.SuppressContent = true;
						tempFilename = blob.DownloadBlob(Context.Response.OutputStream);
						SetStatus(200, "OK");
						Context.Response.Flush();
					}
				}
			} catch (Exception ex) {
				Trace.Write(ex);
				SetStatus(500, "Internal Server Error");
			} finally {
				if(!string.IsNullOrEmpty(cachedVersion) && !string.IsNullOrEmpty(tempFilename) && File.Exists(tempFilename)) {
					ScheduleFileDeletion(tempFilename, 2500);
				}
			}
		}
	}
}
