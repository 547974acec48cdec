/*
 * Reports, for a set of configured directories, how many files match each one's patterns, so a
 * client can choose which to clean. The constructor picks the directory list and
 * GetCleanDirOptions walks it. For each entry, GetFilesCount maps the option to a configured path,
 * file patterns and a default selection, and GetFilesCountFromDir counts the files and builds a
 * display title. The result is a DataTable returned as XML.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
    [ScriptService]
    public class CleanDirService : System.Web.Services.WebService
    {
        private App m_App;

        /// <summary>
        /// Option names, each of which needs a case in GetFilesCount; an unknown name gives an
        /// empty path and a count of 0.
        /// </summary>
        private string[] sArrDirectories = new[]{"TEMPPATH",
                                                 "COMMONPATH",
                                                 "TEMPPATH_PDFPNG",
                                                 "MERGEPATH",
                                                 "DDCDOWNLOADPATH"
                                                };

        public CleanDirService()
        {
            // Inside a container, TEMPPATH and DDCDOWNLOADPATH are dropped and CONNECT_TEMPFILES
            // is offered instead.
            if (DornenoGlobal.RunningInContainer())
            {
                sArrDirectories = new[]{"COMMONPATH",
                                        "TEMPPATH_PDFPNG",
                                        "MERGEPATH",
                                        "CONNECT_TEMPFILES"
                                       };
            }
        }

        [WebMethod]
        public string GetToken()
        {
            // The token comes from the caller's remote IP and is passed back as sToken.
            string szToken = QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
            return szToken;
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Fills m_App by ref; the methods use it only after a true result.
            bool result = QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
            return result;
        }

        [WebMethod]
        public string GetCleanDirOptions(string sToken)
        {
            Trace.WriteLine("> GetCleanDirOptions");

            string sResult = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("DIR", typeof(string));
                    dt.Columns.Add("DIR_FRDNAME", typeof(string));
                    dt.Columns.Add("FILES", typeof(int));
                    dt.Columns.Add("CHECKED", typeof(bool));
                    dt.Columns.Add("TITLE", typeof(string));

                    DataRow dr;
                    bool    bExists; 
                    var     iFilesCount   = 0;
                    for (var c = 0; c < sArrDirectories.Length; c++)
                    {
                        bExists =  true;
                        // CONNECT_TEMPFILES appears only when high availability is enabled in the
                        // configuration; every other option is always listed.
                        if ( string.Compare(sArrDirectories[c], "CONNECT_TEMPFILES", true) == 0)
                        {
                            bExists = m_App.Config.ConnectHighAvailabilityEnabled;
                        }

                        if (bExists)
                        {
                            dr = dt.NewRow();
                            dr["DIR"] = sArrDirectories[c];
                            // The friendly name is looked up under the resource key
                            // CLEANDIR_OPTIONS_ followed by the option name, e.g.
                            // CLEANDIR_OPTIONS_MERGEPATH.
                            dr["DIR_FRDNAME"] = Resources.LoadString("CLEANDIR_OPTIONS_" + sArrDirectories[c]);

                            bool bSelected;
                            string sTitle;
                            iFilesCount = GetFilesCount(sArrDirectories[c], out bSelected, out sTitle);
                            dr["FILES"] = iFilesCount;
                            // A row starts checked only if the option is selected by default and
                            // has files; e.g. MERGEPATH with 0 files is unchecked.
                            dr["CHECKED"] = bSelected && iFilesCount > 0;
                            dr["TITLE"] = sTitle;
                            dt.Rows.Add(dr);
                        }
                    }
                    sResult = QuanoBexGlobal.DataTableToXml(dt);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            Trace.WriteLine("< GetCleanDirOptions");
            return sResult;
        }

        /// <summary>
        /// Returns the matching file count, reports whether the option is preselected and returns
        /// the searched paths in sDirectories. Options not in the switch keep bCheckedByDefault
        /// true with an empty path, so they count 0. The elapsed time is traced even when counting
        /// failed.
        /// </summary>
        private int GetFilesCount(string sOption, out bool bCheckedByDefault, out string sDirectories)
        {
            var sw  = new Stopwatch();
            var sDir = string.Empty;
            sw.Start();

            int iResult = 0;
            bCheckedByDefault = true;
            sDirectories = string.Empty;
            try
            {
                var sExtensions = string.Empty;
                switch (sOption)
                {
                    case "TEMPPATH":
                        sDir = m_App.Config.TempPath;
                        sExtensions = "*.*";
                        bCheckedByDefault = false;
                        break;
                    case "COMMONPATH":
                        sDir = m_App.Config.CommonPath;
                        sExtensions = "*.*";
                        bCheckedByDefault = false;
                        break;
                    case "COMMONPATH_QRY":
                        sDir = m_App.Config.CommonPath;
                        sExtensions = "*.qry";
                        break;
                    case "TEMPPATH_PDFPNG":
                        sDir = m_App.Config.ScanRoot;
                        // Several patterns are separated by |; GetFilesCountFromDir splits them
                        // for the title but passes the whole string to CountFiles.
                        sExtensions = "*.pdf|*.png";
                        break;
                    case "MERGEPATH":
                        sDir = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, m_App.Config.MergeDirName);
                        sExtensions = "*\\*.*";
                        break;
                    case "DDCDOWNLOADPATH":
                        sDir = m_App.Config.DDCServerDownloadPath;
                        sExtensions = "*.*";
                        bCheckedByDefault = false;
                        break;
                    case "CONNECT_TEMPFILES":
                        sDir = m_App.Config.ConnectTempPath;
                        sExtensions = "*.*";
                        bCheckedByDefault = false;
                        break;
                }

                iResult = GetFilesCountFromDir(sDir, sExtensions, out sDirectories);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            sw.Stop();
            Trace.WriteLine(string.Format("{0} count {1} took {2} ms", sDir, iResult, sw.ElapsedMilliseconds));
            return iResult;
        }

        /// <summary>
        /// An empty directory yields 0 and an empty title. Example: ScanRoot with *.pdf|*.png gives
        /// two HTML-encoded lines, the root joined with each pattern, separated by CRLF.
        /// </summary>
        private int GetFilesCountFromDir(string sDir, string sExtensions, out string sDirectories)
        {
            int iResult = 0;
            sDirectories = string.Empty;
            try
            {
                if (sDir.Length > 0)
                {
                    var arrExt = sExtensions.Split('|');
                    foreach (var t in arrExt)
                    {
                        if (sDirectories.Length > 0)
                            sDirectories += "\r\n";

                        sDirectories += DornenoGlobal.AssemblePath(sDir, t).HtmlEncode();
                    }

                    iResult = DornenoFSO.CountFiles(sDir, sExtensions);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iResult;
        }


    }
}
