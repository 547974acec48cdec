/*
 * Handles GET. A path containing "|" names a specific version, encoded as a trailing "_number" in
 * the file name; otherwise a numeric blob Version is used. Blobs are streamed through DownloadBlob
 * after view-right and existence checks, and Excel reports stream themselves. Any other path is
 * served from the document root or else the dot root, but only when the resolved file lies inside
 * that root. After a specific version is served, the response is flushed and the temp file from
 * the download is scheduled for deletion.
 */
namespace Dorneno.WebDAV.Server.Handler
{
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using System;
    using System.IO;
    using System.Diagnostics;

    internal class GetDAVHandler : BaseDAVHandler
    {
        public GetDAVHandler(WebDAVHandler handler) : base(handler)
        {
        }

        public override void Execute()
        {
            long lVersion = -1;
            string sTempFile = null;
            Blob blob = null;
            try
            {
                string sPath = Context.Request.Path.ToString();

                // Example: "/a/report_3.docx|" loses the "|", the name "report_3" yields version
                // 3, and "report.docx" is joined with the parent "/a". A ".dz-" ending is removed
                // first. A name with no underscore makes Substring(0, -1) throw, which ends in
                // 409.
                if (sPath.IndexOf("|") >= 0)
                {
                    if(sPath.EndsWith(".dz-"))
                        sPath = sPath.Replace(".dz-", "");

                    sPath = sPath.Replace("|", "");
                    string fileName = Path.GetFileNameWithoutExtension(sPath);
                    int iUnderscoreIndex = fileName.LastIndexOf("_");
                    lVersion = (long)DornenoGlobal.ConvertStrToNum(fileName.Substring(iUnderscoreIndex + 1, fileName.Length - iUnderscoreIndex - 1));
                    fileName = fileName.Substring(0, iUnderscoreIndex);
                    fileName += Path.GetExtension(sPath);
                    sPath = DornenoGlobal.AssembleURL(GetParentPath(sPath), fileName);
                }
                
                IWebDavItem item = GetItemFromPath(sPath);
                blob = item as Blob;
                if (blob != null)
                {
                    if (blob.Rights.MayView)
                    {
                        // Without a version in the path, a whole-number blob Version is used. A
                        // Version that is empty or not a whole number leaves lVersion at -1.
                        if (lVersion <= 0 && !string.IsNullOrEmpty(blob.Version) && blob.Version.IsNumeric(DornenoGlobal.IsNumericCheck.NoDecimals))
                            lVersion = (long)blob.Version.ConvertStrToNum();

                        // With database storage enabled, no file check is made. Otherwise the
                        // current file must exist when lVersion is negative; for any other value,
                        // the file for that version must exist.
                        if (blob.Application.Config.DatabaseFileStorageEnabled || ((lVersion < 0 && blob.FileExists) || File.Exists(blob.GetFileVersionName(lVersion))))
                        {
                            sTempFile = GenerateResponse(blob, lVersion);
                        }
                        else
                        {
                            SetStatus(0x194, "Not Found");
                        }
                    }
                    else
                    {
                        SetStatus(0x195, "Method Not Allowed");
                        Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
                    }
                }
                else if (item is ExcelReport)
                {
                    // The report writes itself to the output. Its returned temp path is not
                    // scheduled for deletion, because the finally block requires a blob.
                    sTempFile = ((ExcelReport)item).DownloadBlob(base.Context.Response.OutputStream);
                    SetStatus(200, "OK");
                }
                else
                {
                    // Replace removes every occurrence of the application root; the slashes are
                    // then turned into backslashes for the file system lookup.
                    if (Context.Request.ApplicationPath != "/")
                        sPath = sPath.Replace(Context.Request.ApplicationPath, "");
                    sPath = sPath.Replace("/", "\\");
                    string sDocRoot = App.Config.GetGlobalVar("SERVER_UNCDOCROOT");
                    string sFile = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sDocRoot, sPath);
                    // IsInsideRoot rejects paths that resolve outside the root, for example
                    // through "..".
                    if (IsInsideRoot(sDocRoot, sFile) && File.Exists(sFile))
                    {
                        GenerateTempFileResponse(sFile);
                        return;
                    }
                    string sDotRoot = App.Config.GetGlobalVar("SERVER_UNCDOTROOT");
                    sFile = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sDotRoot, sPath);
                    if (IsInsideRoot(sDotRoot, sFile) && File.Exists(sFile))
                    {
                        GenerateTempFileResponse(sFile);
                        return;
                    }
                    SetStatus(0x194, "Not Found");
                }

                // Flushes only for versioned downloads, before the finally block schedules their
                // temp file for deletion.
                if(lVersion > 0)
                    base.Context.Response.Flush();
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
                SetStatus(0x199, "Conflict");
            }
            finally
            {
                // Temp files are deleted only after a versioned blob download, after 2.5 s by
                // default.
                if (lVersion > 0 && blob != null && !string.IsNullOrEmpty(sTempFile) && File.Exists(sTempFile))
                {
                    ScheduleFileDeletion(sTempFile);
                }
            }
        }

        private string GenerateResponse(Blob blob, long lVersion)
        {
            // DownloadBlob writes the content for the given version and returns a temp file path;
            // the status and last access are set afterwards.
            string sTempFile = blob.DownloadBlob(Context.Response.OutputStream, lVersion);
            SetStatus(200, "OK");
            Dorneno.EvdaBex.CommonWebDAV.SetLastWAccess(blob);

            return sTempFile;
        }

        /// <summary>
        /// Joins a dummy name "x" to the root and takes its directory, which gives the resolved
        /// root; a trailing separator is then added. For example, "D:\\docs" gives "D:\\docs\\", so
        /// "D:\\docs\\..\\x.txt" resolves to "D:\\x.txt" and fails, and "D:\\docs2\\f" fails too.
        /// Case is ignored.
        /// </summary>
        private static bool IsInsideRoot(string sRoot, string sFile)
        {
            string sBase = Path.GetDirectoryName(Path.GetFullPath(Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sRoot, "x")));
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sBase += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(sFile).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        private void GenerateTempFileResponse(string sFileName)
        {
            try
            {
                // WriteFile sends the file's content; any failure sets 409.
                base.Context.Response.WriteFile(sFileName);
                SetStatus(200, "OK");
            }
            catch (System.Exception exception)
            {
                Trace.WriteLine(exception);
                SetStatus(0x199, "Conflict");
            }
        }
   }
}
