using System;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;
using System.Web;
using System.Collections.Specialized;

namespace Dorneno.QuanoBex.HttpHandlers
{
    public class HttpDDCHandler : IHttpHandler
    {
        private App m_App;
        private string m_sNonceItemKey;
        private int m_iNonceValidity = 60;

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                String sToken = QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(context));

                m_App = null;
                if (!QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, context))
                {
                    throw new HttpException(403, "Unauthorized access to file (" + context.Request.FilePath + ").");
                }

                // Bug 34511: DC-Filestorage: DDC Viewer Does not work So We have to make Edit in following CodeBlock
                //            When we select subchild folder and click Add item then for that case current Filepath will be "FilePath//FolderName.col?insert"
                //            we need to remove this extra text from URl
                string sPath = DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["FilePath"]);
                String sFileName = HttpUtility.HtmlDecode(Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["FileName"]));
                String sAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DDCAction"]);

                // Bug 15780: Validate server-side
                bool bValid = IsTokenValid(context) && m_App.Config.IsAllowedSubPath(sFileName);
                String sFullPath = null;

                // Add LOCAL: to the path if we're passed a relative Dorneno path.
                // FULL DORNENO PATH.
                if (bValid)
                {
                    if (sPath == "DESTRUCTIONLISTROOT")
                        sPath = m_App.Config.DestructionListRoot;
                    else
                        // Bug 18707: Do not require absolute paths containing ':', although ideally we should
                        bValid = m_App.Config.ToFullDornenoPath(ref sPath, sPath.IndexOf(':') < 0) || string.Compare(sAction, "upload", true) == 0;
                }

                if (!bValid)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Validation error on path {0} file name {1}", 
                        DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["FilePath"]), sFileName));
                    throw new HttpException(403, "Unauthorized access to file.");
                }

                string sDocFullPath = DornenoGlobal.AssemblePath(sPath, sFileName);
                // Check database if sDocFullPath is a blob key
                Dorneno.GaltaNia.IGaltaNiaBlob itemBlob = null;
                bool bVersionManagement = false;
                int iFileType;
                int iFileVersion = -1;
                int iProcNr = -1;
                String sSubDir = null;

                string sVersion = null;

                NameValueCollection sQueryStringField = context.Request.UrlReferrer != null ? HttpUtility.ParseQueryString(context.Request.UrlReferrer.Query) : new NameValueCollection();
                if (sQueryStringField["ITEM_KEY"] != null)
                    m_sNonceItemKey = sQueryStringField["ITEM_KEY"];

                // For database storage we need to retrieve the file raw data from the database and put this on a newly created temp file which we can than open
                if (m_App.Config.DatabaseFileStorageEnabled && string.Compare(sAction, "UPLOAD", true) != 0)
                {
                    // 1. First determine the blob object
                    String[] sPaths = sDocFullPath.Split(new char[] { System.IO.Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                    if (sPaths != null && sPaths.Length > 1)
                    {
                        // Bug 33961: Document that was tagged in 24.2 can't be opened via Tag validation in the editor
                        //            Check the parameter in the query and pass the correct value to the GetFileInfoFromBlobKey method.
                        // Bug 34381; Add ProcNr to URl string at the time of merging Form and this item is not created in the database then strong error message apper
                        string sArgument = string.Empty;
                        // Bug 34409: Merging document with mergeextra & Excel sheet is resulting in an error
                        //            In QueryString of Excel Sheet does not contain parameter for ItemKey and it show the error.i.e. Directoty Name?File Name
                        //            So we need to check first item is contains QueryString else acess the URl QueryString if it contains item keyand DDC access from TE via dialog so first we check DDCAction is contains "OPENTE" or not.
                        switch (sAction.ToUpper())
                        {
                            case "OPENTE":
                                sArgument = sQueryStringField["ITEM_KEY"];
                                break;
                            default:
                                sArgument = sPaths[1];
                                break;
                        }

                        DornenoDC.GetFileInfoFromBlobKey(sArgument, m_App, out sFileName, out sPath, 
                            out sDocFullPath, out iFileType, out sSubDir, 
                            ref iFileVersion, ref iProcNr, ref bVersionManagement, 
                            out itemBlob, out sVersion);

                        // Bug 34503: Use the item key and not a file path to generate a Nonce
                        //            and use this to validate access to the item
                        if (itemBlob != null)
                        {
                            m_sNonceItemKey = itemBlob.ItemKey;
                        }
                    }
                }

                DornenoDC dornenoDC = new DornenoDC(m_App);                
                // determine whether DDC should use a secure connection to the webserver when fetching external resources
                dornenoDC.IsSecureConnection = m_App.Config.SecureWebServer || DornenoGlobal.IsSecureConnection(context.Request);

                switch (sAction.ToUpper())
                {
                    case "OPEN":
                        // Implementation based on blob storage where the file content is actually stored in a table in the Dorneno database
                        // Or if m_App.Config.DatabaseFileStorageEnabled is false then it simply checks if the Physical file exists on server SHARE
                        bool bDbFileExists;
                        if (m_App.Config.DatabaseFileStorageEnabled)
                        {
                            bDbFileExists = itemBlob != null && itemBlob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.Exists;
                        }
                        else
                        {
                            bDbFileExists = DornenoFSO.FileExists(sDocFullPath);
                        }

                        if (bDbFileExists)
                        {
                            Byte[] arrByteData = null;

                            if (context.Request.QueryString["ReadOnly"] != null && context.Request.QueryString["ReadOnly"].Length > 0)
                                dornenoDC.ReadOnly = Convert.ToInt32(context.Request.QueryString["ReadOnly"]);

                            // Bug trakker #14708: Excel Report action to be performed by SPIREConnector
                            if (context.Request.QueryString["ExcelReportAction"] != null && context.Request.QueryString["ExcelReportAction"].Length > 0)
                                dornenoDC.ExcelReportAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ExcelReportAction"]);

                            dornenoDC.Nonce = DornenoNonce.GenerateNonce(m_App, m_sNonceItemKey, m_iNonceValidity);                            

                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                arrByteData = dornenoDC.DDCOpen(sPath, sFileName, itemBlob.ItemKey, itemBlob.DatabaseBlob.CurrentFileVersion.LastModified);
                            }
                            else
                            {
                                arrByteData = dornenoDC.DDCOpen(sPath, sFileName);
                            }

                            OpenFileUsingDDC(context, arrByteData);
                        }
                        else
                        {
                            // Bug 30055: Show the known error when object can't be found - show the complete path
#pragma warning disable 612
                            context.Response.Redirect("Error.aspx?id=FILENOTFOUND&replace1=" +
                                context.Server.UrlEncode(sDocFullPath), false);
#pragma warning restore 612
                        }
                        break;
                    case "OPENTE":   // Open document in Template Editor
                        string sNonce = string.Empty;
                        sNonce = m_sNonceItemKey;
                        if (!string.IsNullOrEmpty(sNonce))
                        {                            
                            string sMergePath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "~Merge");
                            sMergePath = DornenoGlobal.AssemblePath(sMergePath, m_App.User.UserName);

                            if (!DornenoFSO.DirectoryExists(sMergePath))
                            {
                                DornenoFSO.CreateDirectory(sMergePath);
                            }

                            string sXmlDataSourcePath = DornenoGlobal.AssemblePath(sMergePath, sNonce + ".xml");

                            // Get return file path for nonce				
                            Byte[] arrByteData = null;
                            dornenoDC.TemplateXmlDataSourcePath = sXmlDataSourcePath;
                            dornenoDC.OpenTemplateEditor = true;
							
                            // Bug 30572: Allow the te viewer to work with file storage.
                            sVersion = null;
                            if (!m_App.Config.DatabaseFileStorageEnabled)
                            {
                                //Code applied for Bug Id : 13838/13839
                                DornenoDC.GetFileInfoFromBlobKey(sNonce, m_App, out sFileName, out sPath, out sDocFullPath, out iFileType,
                                    out sSubDir, ref iFileVersion, ref iProcNr, ref bVersionManagement, out itemBlob, out sVersion);
                            }
                            else
                            {
                                sSubDir = string.Empty;
                            }

                            // Bug 15678: Need to get versioning state here, to be able to set the correct document version in DornenoDG
                            if (m_App.Config.UseVersionManagement && !m_App.Config.DatabaseFileStorageEnabled)
                            {
                                if (bVersionManagement)
                                {
                                    dornenoDC.FileVersion = iFileVersion;
                                    dornenoDC.SubDirectory = sSubDir;

                                    // Bug 15763: If the version is 1, we may never have created a version file, so this doesn't yet exist;
                                    //            It may be impossible to retry values.
                                    if (itemBlob != null)
                                    {
                                        if (sVersion == null)
                                        {
                                            sVersion = itemBlob.GetLastVersionNumber();
                                        }
                                        dornenoDC.FileVersion = DornenoGlobal.ConvertNullToInt32(sVersion);

                                        if (sVersion.Length > 0 && sDocFullPath.Length > 0 && string.Compare(sVersion, "1") == 0)
                                        {
                                            itemBlob.CreateFirstVersionFile(sDocFullPath);
                                        }
                                    }
                                }
                            }

                            // Bug 16138: Need to send to DDC some parameters. ReadOnly can be 0 or 1. If we don't send it then to err its outside the range - so making it '0'
                            dornenoDC.ReadOnly = 0;
                            // Bug 20841: The TE is not checking the state of the file in Database, but on the file system, causing TE to open document as readonly
                            // Check whether file storage is in the database. If so, check the contents instead.
                            bool fileExistsCheck = false;
                            if (m_App.Config.DatabaseFileStorageEnabled)
                            {
                                fileExistsCheck = itemBlob.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.Exists;
                            }
                            else
                            {
                                fileExistsCheck = DornenoFSO.FileExists(sDocFullPath);
                            }
                            if (fileExistsCheck)
                            {
                                // Create IT Message
                                dornenoDC.Nonce = DornenoNonce.GenerateNonce(m_App, sNonce, m_iNonceValidity);

                                if (m_App.Config.DatabaseFileStorageEnabled)
                                {
                                    // Basically the sNonce is a DatabaseBlob.ParentKey and should consider the blob should not be set in lock state
                                    arrByteData = dornenoDC.DDCOpen(sPath, sFileName, sNonce, itemBlob.DatabaseBlob.CurrentFileVersion.LastModified);
                                }
                                else
                                {
                                    arrByteData = dornenoDC.DDCOpen(sPath, sFileName, sNonce);
                                }

                                OpenFileUsingDDC(context, arrByteData);
                            }
                        }
                        else
                        {
                            // Blank response for invalid request
                            // Bug 34161: Handle the Merged Files with Excel Sheet when Enable Database is true
                            // There is not any errot msg when we do not send valid request.Because of this Temp Nonce file are created with Wrong File name.
                        }
                        break;
                    case "UPLOAD":  // THE UPLOAD FUNCTION FOR WORD - CHECK FOR SPURIOUS LINES
                        Byte[] uploadArrByteData = null;
                        string sItemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ItemKey"]);
                        dornenoDC.Nonce = DornenoNonce.GenerateNonce(m_App, sItemKey, m_iNonceValidity);
                        uploadArrByteData = dornenoDC.DDCUpload(sItemKey, sPath, sFileName);
                        OpenFileUsingDDC(context, uploadArrByteData);
                        break;
                    case "MERGE":
                        Byte[] mergeArrByteData = null;
                        // Bug 33139: TE warning message: The document name and template name are equal to each other.
                        //The argument to be passed to TE should be the full path of the template as an invisible workspace file is being created
                        string sSrcDocFullPath = DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["TemplatePath"]);
                        string sDataSource = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DataSource"]);

                        if (!m_App.Config.ToFullDornenoPath(ref sSrcDocFullPath, false) || !m_App.Config.IsAllowedSubPath(sDataSource))
                            break;

                        // We should merge the doc with data source and the template.
                        dornenoDC.Nonce = DornenoNonce.GenerateNonce(m_App, m_sNonceItemKey, m_iNonceValidity);

                        // Bug 17038: Could not merge if ResultBookmarkList is NOT specified
                        if (string.IsNullOrEmpty(sDataSource))
                        {
                            // Bug 15472/15473: S_READ_ONLY (hide VBA editor)
                            dornenoDC.ReadOnly = 1;
                            mergeArrByteData = dornenoDC.DDCOpen(System.IO.Path.GetDirectoryName(sSrcDocFullPath), System.IO.Path.GetFileName(sSrcDocFullPath));
                        }
                        else
                        {
                            mergeArrByteData = dornenoDC.DDCMerge(sSrcDocFullPath, sDataSource, string.Empty, Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["TemplateKey"]));
                        }

                        OpenFileUsingDDC(context, mergeArrByteData);
                        break;
                    case "SIGN":  // To open the document with SignDoc Flag on
                        
                        if (DornenoFSO.FileExists(sDocFullPath))
                        {
                            Byte[] signArrByteData = null;
                            if (context.Request.QueryString["IsSignDoc"] != null && context.Request.QueryString["IsSignDoc"].Length > 0)
                                dornenoDC.SignDoc = DornenoGlobal.ConvertNullToBool(context.Request.QueryString["IsSignDoc"]);                           

                            string sPdfSignINIPath = context.Request.QueryString["PdfSignINIPath"];
                            if (sPdfSignINIPath != null && sPdfSignINIPath.Length > 0)
                            {
                                // Bug 15678: Relative paths MAY be valid in this case since APR calls this with parameters on the URL
                                if (m_App.Config.ToFullDornenoPath(ref sPdfSignINIPath, false))
                                    dornenoDC.PdfSignIniPath = sPdfSignINIPath;
                            }

                            dornenoDC.Nonce = DornenoNonce.GenerateNonce(m_App, m_sNonceItemKey, m_iNonceValidity);
                            signArrByteData = dornenoDC.DDCOpen(sPath, sFileName);
                            OpenFileUsingDDC(context, signArrByteData);
                        }
                        else
                            // Bug 30055: Show the known error when object can't be found
#pragma warning disable 612
                            context.Response.Redirect("Error.aspx?id=FILENOTFOUND&replace1=" +
                                context.Server.UrlEncode(sDocFullPath), false);
#pragma warning restore 612
                        break;
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private bool IsTokenValid(HttpContext context)
        {
            bool bValid = false;
            try
            {
                string sAccessToken = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["AccessToken"]);
                if (string.IsNullOrEmpty(sAccessToken))
                {
                    System.Diagnostics.Trace.WriteLine("Empty access token.");
                    bValid = false;
                }
                else
                {
                    string sAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DDCAction"]);
                    string sCommonBasePath = string.Empty;
                    string sDornenoBasePath = string.Empty;

                    // Bug 15780: Validate key/action combination
                    if (!string.IsNullOrEmpty(sAction))
                    {
                        switch (sAction.ToUpper())
                        {
                            case "OPEN":
                            case "OPENTE":
                            case "UPLOAD":  // ItemKey is appended
                            case "SIGN":
                                string sPath = DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["FilePath"]);
                                String sFileName = HttpUtility.HtmlDecode(Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["FileName"]));

                                // NOT a full dorneno path
                                String sDornenoPath = sPath;
                                m_App.Config.ToFullDornenoPath(ref sDornenoPath, sPath.IndexOf(':') < 0);

                                // Common paths to either full paths or dorneno paths
                                sCommonBasePath = DornenoGlobal.AssemblePath(sPath, sFileName);
                                sDornenoBasePath = DornenoGlobal.AssemblePath(sDornenoPath, sFileName);

                                string sItemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ItemKey"]);
                                // Bug 30830: The token must also be equal for UPLOAD actions.
                                if (string.Compare(sAction, "UPLOAD", true) == 0)
                                {
                                    sCommonBasePath += sItemKey;
                                    sDornenoBasePath += sItemKey;
                                }

                                break;
                            case "MERGE":  // TemplatePath and DataSource are UNC/dorneno paths
                                // Bug 17147: Templates are not correctly validated
                                string sNoncePath = DornenoGlobal.ConvertNullAndTrim(context.Request.QueryString["TemplatePath"]);
                                string sDataSource = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DataSource"]);

                                sCommonBasePath = sNoncePath + sDataSource;

                                // Bug 17110: MERGE not implemented in TE yet so both possible merge cases are handled
                                if (string.IsNullOrEmpty(m_sNonceItemKey))
                                {
                                    m_sNonceItemKey = System.IO.Path.GetFileNameWithoutExtension(sDataSource);
                                }
                                break;
                            default:
                                System.Diagnostics.Trace.WriteLine("Validation not implemented for action " + sAction);
                                break;
                        }

                        // Bug 15780: Validation is only done on the doc paths, not on the nonce; Nonce may be either a verify item key or a template/destinationform key or a task key
                        // NOTE: Bug 15431: Dorneno paths are offered to the ServicePack clients
                        if (!string.IsNullOrEmpty(sCommonBasePath))
                        {
                            bValid = QuanoBexGlobal.IsAccessTokenValid(sAccessToken, sCommonBasePath);

                            if (!bValid && sDornenoBasePath.Length > 0)
                            {
                                bValid = QuanoBexGlobal.IsAccessTokenValid(sAccessToken, sDornenoBasePath);
                            }

                            if (!bValid)
                            {
                                System.Diagnostics.Trace.WriteLine(string.Format("Token not valid for {0}", sCommonBasePath));
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bValid;
        }

        private void OpenFileUsingDDC(HttpContext httpContext, Byte[] data)
        {
            try
            {
                httpContext.Response.Clear();
                httpContext.Response.ContentType = "application/DornenoDC";
                httpContext.Response.Flush();
                httpContext.Response.OutputStream.Write(data, 0, data.Length);
                
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }
    }
}
