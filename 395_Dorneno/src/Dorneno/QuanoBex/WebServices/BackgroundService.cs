/*
 * Passes requests from script clients to a separate background processing service over a .NET
 * Remoting TCP channel. Apart from GetToken, each web method first checks the token through
 * InitAndAuthorizeApp, which also fills m_App. If that check fails, the method returns early.
 * Otherwise it gets an IBackgroundServiceCall proxy bound to a new TcpChannel, makes one remote
 * call, and unregisters the channel in finally only when GetServiceObject reports that it
 * registered it. Any failure during the call sets a flag and, after cleanup, is raised as one
 * generic localized exception in the user's language. StartProcess also rewrites each process's
 * pipe-separated parameter string, mostly by adding server-side paths, before sending it.
 */
namespace Dorneno.QuanoBex.WebServices
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Web;
    using System.Web.Services;
    using System.Web.Script.Services;
    using System.Xml;
    using System.Xml.XPath;
    using Dorneno.BackgroundServices;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;

    [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class BackgroundService : System.Web.Services.WebService
    {
        /// <summary>
        /// Set through a ref argument by InitAndAuthorizeApp. Config, Cache and User are read from
        /// it only after a successful authorization in the same call.
        /// </summary>
        private App m_App;

        public BackgroundService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // The token is derived only from the caller's remote IP taken from the request
            // context.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by ref so the shared helper can assign it. A false result makes
            // every caller return before any remote contact.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [WebMethod]
        public void StartProcess(string sToken, string sProcess, string sParameters)
        {
            if (!InitAndAuthorizeApp(sToken))
            {
                return;
            }

            // Created before the try so that finally can still reach it if GetServiceObject
            // throws.
            TcpChannel channel = new TcpChannel();
            bool bError = false;
            // Stays false if GetServiceObject throws before setting it, so finally then leaves the
            // channel alone.
            bool bNeedToUnregCh = false;
            string actualPreviewFile = string.Empty;

            try
            {
                IBackgroundServiceCall rem = Dorneno.TorraDex.Common.GetServiceObject(channel, out bNeedToUnregCh);

                // Stays null unless a DISPOSAL request with one of the five listed actions saves a
                // BgRequest record.
                string newBgRequestId = null; // The ID of a new background request (if any).

                // ToUpper makes the match case-insensitive. A null sProcess throws here and ends
                // up as the generic error. Unknown names skip the switch and are sent with their
                // parameters unchanged.
                switch (sProcess.ToUpper())
                {
                    case "REPORTGENERATION":
                        string reportRoot;
                        reportRoot = m_App.Config.ReportRoot;

                        // Empty parameters are sent as they are. For example "A|B" becomes "A|B|"
                        // followed by ReportRoot.
                        if (sParameters.Length > 0)
                        {
                            sParameters = sParameters + "|" + reportRoot;
                        }
                        break;
                    case "IMPORTDATA":
                        // The third pipe-separated field holds the client's preview path, and
                        // fewer than three fields throws. For "x|y|C:\tmp\p.txt", the file name
                        // p.txt is joined to CommonPath, and Replace swaps every occurrence of the
                        // old path for the new one.
                        actualPreviewFile = sParameters.Split('|')[2];
                        string sPreviewFile = Path.GetFileName(actualPreviewFile);
                        string newPreview = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, sPreviewFile);
                        sParameters = sParameters.Replace(actualPreviewFile, newPreview);
                        break;
                    case "SYSTEMREPORT":
                        // Any client parameters are discarded. The leading pipe leaves the first
                        // field empty.
                        sParameters = "|" + DornenoGlobal.AssemblePath(m_App.Config.CommonPath, "SystemReport.html");
                        break;
                    case "IMPORTCATCHWORD":
                        XmlDocument importXML;
                        importXML = DornenoGlobal.CreateXmlDocument(sParameters, true, true);

                        if (importXML != null)
                        {
                            // Reads FILE_PATH on the first child of the document's first node. A
                            // missing attribute throws and becomes the generic error.
                            actualPreviewFile = importXML.ChildNodes[0].ChildNodes[0].Attributes["FILE_PATH"].Value;

                            string newPath = m_App.Config.CommonPath;
                            // When FILE_PATH is empty, newPath stays CommonPath itself, so the
                            // attribute is set to the directory.
                            if (actualPreviewFile.Length > 0)
                            {
                                newPath =
                                    DornenoGlobal.AssemblePath(newPath, Path.GetFileName(actualPreviewFile));
                            }
                            // The attribute is left untouched only when both FILE_PATH and
                            // CommonPath are empty.
                            if (newPath.Length > 0)
                            {
                                importXML.ChildNodes[0].ChildNodes[0].Attributes["FILE_PATH"].Value = newPath;
                            }
                            // The edited document is serialized back as the new parameter string.
                            // If parsing returned null, the original string is sent instead.
                            sParameters = importXML.InnerXml;
                        }

                        break;
                    case "AUDITTRAIL":
                        // Blank or whitespace-only parameters are sent unchanged, and no audit
                        // files are copied.
                        if (sParameters.Trim().Length <= 0)
                            break;

                        // CopyExistingAuditFiles runs before the two audit paths are added, so the
                        // remote process receives the data file path and then the stylesheet path.
                        DornenoAuditRecord.CopyExistingAuditFiles(m_App);
                        string auditDir = DornenoAuditRecord.AuditDirectory(m_App);
                        sParameters = sParameters + "|" + DornenoGlobal.AssemblePath(auditDir, "AuditTrail.XML");
                        string stylesheet = DornenoGlobal.AssemblePath(auditDir, "AuditTrail.XSL");
                        sParameters = sParameters + "|" + stylesheet;
                        break;
                    case "CLEANDIR":
                        if (sParameters.Length > 0)
                        {
                            // A localized status string becomes the last field, but only for
                            // non-empty parameters.
                            sParameters = sParameters + "|" + Resources.LoadString("BACKGROUNDSERVICE_CLEANDIR_STATUS_FAILED");
                        }
                        break;
                    case "CONTACTREINDEX":
                        // The localized description is appended directly to whatever string was
                        // passed, with no pipe between them.
                        sParameters += Resources.LoadString("BACKGROUNDSERVICE_REINDEXCONTACT_DESC");
                        break;
                    case "ADDPERSONALDOCUMENTBOOKS":
                        // Only a cache flag is set here. The parameters stay as passed and the
                        // call is still sent.
                        m_App.Cache.InMemoryCache["ADD_PERSONAL_DOC_BOOK"] = "1";
                        break;
                    case "PRINTRIGHTS":
                        if (sParameters.Trim().Length <= 0)
                            break;

                        // The stylesheet path is built under the application's physical root, not
                        // the client's path.
                        sParameters = sParameters + "|" + DornenoGlobal.AssemblePath(System.Web.HttpContext.Current.Request.PhysicalApplicationPath, "\\Include\\PRINTRIGHTS.XSL");
                        break;
                    case "APPLICATIONPOOL":
                        // Client parameters are replaced by the request host. When APPL_MD_PATH is
                        // empty, the result stays "host|".
                        sParameters = System.Web.HttpContext.Current.Request.Url.Host + "|";
                        string virtualDirectory = System.Web.HttpContext.Current.Request.ServerVariables["APPL_MD_PATH"];
                        if (string.IsNullOrEmpty(virtualDirectory))
                            break;

                        sParameters += virtualDirectory;
                        break;
                    case "DISPOSAL":
                        string itemKey, action;
                        DornenoGlobal.ExtractBackgroundParameter(sParameters, "ItemKey", out itemKey);
                        DornenoGlobal.ExtractBackgroundParameter(sParameters, "Action", out action);
                        // Only these five actions save a BgRequest record and get a request ID.
                        // Other actions are sent without one.
                        if (action == "CONFIRM" || action == "EXPORT" || action == "DISPOSE" || action == "CANCEL" || action == "UNDO")
                        {
                            // This background processing request requires progress logging.
                            newBgRequestId = BgRequest.Save(m_App, "Disposal", sParameters, itemKey, action, PritaNor.GetServerName(m_App));
                        }
                        break;
                }

                // All process types reach this single call with an empty second argument, unlike
                // KillProcess, which passes "KILL".
                rem.SendCall(sProcess, "", DornenoGlobal.AddStandardParameters(sParameters, m_App, newBgRequestId), m_App.User.UserName);
            }
            catch (Exception Ex)
            {
                // Only StartProcess writes the exception to the trace. The other methods discard
                // it.
                System.Diagnostics.Trace.Write(Ex);
                bError = true;
            }
            finally
            {
                if (bNeedToUnregCh)
                {
                    ChannelServices.UnregisterChannel(channel);
                }
            }
            // Thrown after finally, so the channel is already unregistered. The original exception
            // is not attached.
            if (bError)
            {
                throw new Exception(Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING", m_App.User.Language));
            }
        }

        [WebMethod]
        public void ShowPreview(string sToken, string sParentKey, string sPreviewInfo)
        {
            if (!InitAndAuthorizeApp(sToken))
            {
                return;
            }

            TcpChannel channel = new TcpChannel();
            // This process type has to remain hardcoded because we
            // always want to generate a report.
            string sParameters = string.Empty;
            string sPreviewProcessType = "ReportGeneration";
            bool bError = false;
            bool bNeedToUnregCh = false;
            try
            {
                IBackgroundServiceCall rem = Dorneno.TorraDex.Common.GetServiceObject(channel, out bNeedToUnregCh);

                // The parameters always start with the parent key and a fixed second field "8".
                sParameters = sParentKey + "|8";

                string reportRoot;
                reportRoot = m_App.Config.ReportRoot;

                // Always true, because sParameters now contains at least "|8". The result is
                // parentKey|8|ReportRoot|previewInfo.
                if (sParameters.Length > 0)
                {
                    sParameters = sParameters + "|" + reportRoot;
                    sParameters = sParameters + "|" + sPreviewInfo; // Actually a part of the XML
                }
                // Uses the TorraDex AddStandardParameters overload, which gets neither m_App nor a
                // request ID.
                rem.SendCall(sPreviewProcessType, "", Dorneno.TorraDex.Common.AddStandardParameters(sParameters), m_App.User.UserName);
            }
            catch
            {
                // The exception is dropped. Only the flag records that the call failed.
                bError = true;
            }
            finally
            {
                if (bNeedToUnregCh)
                {
                    ChannelServices.UnregisterChannel(channel);
                }
            }
            if (bError)
            {
                throw new Exception(Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING", m_App.User.Language));
            }
        }

        [WebMethod]
        public void KillProcess(string sToken, string sProcess, string sProcessId)
        {
            if (!InitAndAuthorizeApp(sToken))
            {
                return;
            }

            TcpChannel
                channel = new TcpChannel();
            bool bError = false;
            bool bNeedToUnregCh = false;
            try
            {
                IBackgroundServiceCall rem = Dorneno.TorraDex.Common.GetServiceObject(channel, out bNeedToUnregCh);

                // The process ID alone forms the parameters, and "KILL" as the second argument
                // separates this from a start request.
                rem.SendCall(sProcess, "KILL", Dorneno.TorraDex.Common.AddStandardParameters(sProcessId), m_App.User.UserName);
            }
            catch
            {
                bError = true;
            }
            finally
            {
                if (bNeedToUnregCh)
                {
                    ChannelServices.UnregisterChannel(channel);
                }
            }
            if (bError)
            {
                throw new Exception(Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING", m_App.User.Language));
            }
        }


        [WebMethod]
        public string StatusXML(string sToken)
        {
            // The TimedLock on this instance covers authorization, the logout check and the remote
            // status query together.
            using (TimedLock.Lock(this))
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return "";
                }

                string sForceLogoutScript = CommonWeb.ForceLogoutScript(m_App);
                // A pending forced logout takes the place of the status. The client tells the two
                // apart by the "LOGOUT:" prefix.
                if (sForceLogoutScript != null)
                    return "LOGOUT:" + sForceLogoutScript;

                TcpChannel channel = new TcpChannel();
                bool bError = false;
                bool bNeedToUnregCh = false;
                try
                {
                    // this forces the right ApplicationName into the webcontext
                    CommonWeb.ApplicationName = "QUANOBEX";
                    IBackgroundServiceCall rem = Dorneno.TorraDex.Common.GetServiceObject(channel, out bNeedToUnregCh);
                    string sXmlStatus = rem.GetStatus(m_App.User.UserName, true);
                    XmlDocument xmlStatusDoc = new XmlDocument();
                    // Loading the text checks that it is well-formed XML. Malformed status text
                    // throws and becomes the generic error, and the returned string is the
                    // re-serialized document.
                    xmlStatusDoc.LoadXml(sXmlStatus);
                    return xmlStatusDoc.OuterXml;
                }
                catch
                {
                    bError = true;
                }
                finally
                {
                    if (bNeedToUnregCh)
                    {
                        ChannelServices.UnregisterChannel(channel);
                    }
                }
                if (bError)
                {
                    throw new Exception(Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING", m_App.User.Language));
                }
            }

            return "";
        }

        [WebMethod]
        public bool RemoveCompletedProcess(string sToken, string sProcessId)
        {
            // Stays false unless the remote call succeeds and returns true.
            bool bRetval = false;

            if (!InitAndAuthorizeApp(sToken))
            {
                // A failed authorization returns the same false as a remote call that removed
                // nothing.
                return false;
            }

            TcpChannel channel = new TcpChannel();
            bool bError = false;
            bool bNeedToUnregCh = false;
            try
            {
                IBackgroundServiceCall rem = Dorneno.TorraDex.Common.GetServiceObject(channel, out bNeedToUnregCh);

                // The remote service decides whether the process was removed, and its answer is
                // returned as is.
                bRetval = rem.SendRemoveProcessCall(sProcessId);
            }
            catch
            {
                bError = true;
            }
            finally
            {
                if (bNeedToUnregCh)
                {
                    ChannelServices.UnregisterChannel(channel);
                }
            }
            if (bError)
            {
                throw new Exception(Resources.LoadString("BACKGROUNDSERVICE_ERROR_COMMUNICATING", m_App.User.Language));
            }

            return bRetval;
        }

    }


}
