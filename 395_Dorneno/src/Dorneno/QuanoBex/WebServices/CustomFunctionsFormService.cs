using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Text.RegularExpressions;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// Summary description for CustomFunctionsFormService
    /// </summary>
    [WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
	[WebServiceBinding( ConformsTo = WsiProfiles.BasicProfile1_1 ) ]
    [System.Web.Script.Services.ScriptService]
    public class CustomFunctionsFormService : System.Web.Services.WebService
	{
		/// <summary>
		/// Matches any string whose first character is not an ASCII letter; ValidateFunctionName
		/// applies it in a loop to strip leading characters one at a time.
		/// </summary>
		private static readonly System.Text.RegularExpressions.Regex rexDoesNotBeginWithAlphabets = new System.Text.RegularExpressions.Regex("^[^a-zA-Z]", System.Text.RegularExpressions.RegexOptions.Compiled);
        /// <summary>
        /// Matches every character other than an ASCII letter, a digit or an underscore; such
        /// characters are removed from function names.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex rexContainsSpecialChars = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9_]", System.Text.RegularExpressions.RegexOptions.Compiled);
        /// <summary>
        /// Matches any span running from a "&lt;" to a "&gt;", so "a&lt;b&gt;c" becomes "ac" once
        /// removed.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex rexContainMaliciousScript = new System.Text.RegularExpressions.Regex("<(.*)>", System.Text.RegularExpressions.RegexOptions.Compiled);

        // Members
        private App m_App;
        private IGaltaNiaCustomFunction m_diCustomFunctions;
        /// <summary>
        /// Set only by the App constructor, so that InitAndAuthorizeApp can skip token
        /// authorization when a token is absent.
        /// </summary>
        private bool m_bSkipInitAndAuthorize;

        public CustomFunctionsFormService()
		{
		}

        /// <summary>
        /// Used when an App object already exists, so that calls without a token can reuse it
        /// instead of authorizing.
        /// </summary>
        public CustomFunctionsFormService(App app) : base()
        {
            m_App = app;
            m_bSkipInitAndAuthorize = true;
        }


        /// <summary>
        /// Returns the token which required for web service
        /// </summary>
        /// <returns>token</returns>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context));
        }

        /// <summary>
        /// Init the app object
        /// </summary>
        /// <param name="sToken">token</param>
        /// <returns>true, if app is verified and validate with token else false</returns>
        private bool InitAndAuthorizeApp(string sToken)
        {
            //HTML5 Client calling adminServlet does not pass token. This is due to session state being maintained. 
            //But to handle at web service level m_App property that is created at the time of nodeDefintion load
            //changes needed in class to check skip initialization and break issue like null m_App object.
            if (m_bSkipInitAndAuthorize && m_App != null && sToken == null)
            {
                return true;
            }
            // Passed by ref because the shared authorization helper may assign or replace m_App.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
        }

        /// <summary>
        /// Get general info about custom functions item and custom function types item key from item.getchildItems
        /// </summary>
        /// <param name="sToken">token</param>
        /// <param name="sCustomFunctionsItemKey">custom function item key</param>
        /// <param name="sLanguageCode"> Language Code </param>
        /// <returns>string</returns>
        [WebMethod]
        public object[] GetCustomFunctionsGeneralInfo(string sToken, string sCustomFunctionsItemKey, string sLanguageCode)
        {
            // Always two slots: [0] holds the item table as XML and [1] holds the pipe-joined type
            // list. If authorization fails or an exception is thrown, both stay null.
            object[] retValue = new object[2];

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    if (string.IsNullOrEmpty(sLanguageCode))
                    {                
                        // An empty language code falls back to the current user's language, which
                        // the label lookup below needs.
                        sLanguageCode = m_App.User.Language;
                    }

                    m_diCustomFunctions = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sCustomFunctionsItemKey, m_App) as IGaltaNiaCustomFunction;
                    // Must run before the table is serialized, so that the display text and
                    // tooltip in the row reflect the requested language.
                    this.ValidateUpdateDornenoStrings(m_diCustomFunctions, sCustomFunctionsItemKey, sLanguageCode);
                    DataTable dtCustomFunctions = m_diCustomFunctions.ItemDataRow.Table;
                    retValue[0] = QuanoBexGlobal.DataTableToXml(dtCustomFunctions);

                    StringBuilder sbCustomFunctionType = new StringBuilder();
                    foreach (DataRow row in QuanoBexGlobal.GetCustomFunctionTypesAsTable().Rows)
                    {
                        // Builds a list such as "A|B|C" with no leading or trailing separator;
                        // when there are no rows the result is empty.
                        if (sbCustomFunctionType.Length > 0)
                        {
                            sbCustomFunctionType.Append("|");
                        }
                        sbCustomFunctionType.Append(row[0]);
                    }

                    retValue[1] = DornenoGlobal.ConvertNullAndTrim(sbCustomFunctionType);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Fills Displaytext and Tooltip from stored translated strings. A language with no entry
        /// gets an empty string, and any failure is only traced.
        /// </summary>
        private void ValidateUpdateDornenoStrings(IGaltaNiaCustomFunction m_diCustomFunctions, string sItemKey, string sLanguageCode)
        {
            try
            {
                DornenoString m_dornenoString;
                string[] strMD5Str = { string.Empty, string.Empty };
                string strDisplayText = string.Empty;
                string strToolTip = string.Empty;

                // The string keys are MD5 hashes of the item key plus a suffix. These must match
                // the keys built in SaveUpdateDornenoStringData from "<key>_" + node name
                // (DISPLAYTEXT/TOOLTIP).
                strMD5Str[0] = Encryption.MD5(sItemKey + "_" + "DISPLAYTEXT");
                strMD5Str[1] = Encryption.MD5(sItemKey + "_" + "TOOLTIP");

                m_dornenoString = new DornenoString(m_App, strMD5Str[0]);
                if (m_dornenoString.Exists("PLURAL", sLanguageCode))
                {
                    strDisplayText = m_dornenoString.ToString("PLURAL", sLanguageCode);
                }

                m_dornenoString = new DornenoString(m_App, strMD5Str[1]);
                if (m_dornenoString.Exists("PLURAL", sLanguageCode))
                {
                    strToolTip = m_dornenoString.ToString("PLURAL", sLanguageCode);
                }

                m_diCustomFunctions.Displaytext = strDisplayText;
                m_diCustomFunctions.Tooltip = strToolTip;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Save data related to custom function and custom function types
        /// </summary>
        /// <param name="sToken">token</param>
        /// <param name="sItemKey">custom function item key</param>
        /// <param name="sXML">xml containing custom functions data</param>
        /// <returns>true, if data saved successfully in item else false</returns>
        [WebMethod]
        public bool SaveCustomFunctionsData(string sToken, string sItemKey, string sXML)
        {
            bool bRetVal = false;

            try
            {
                bool bChanged = false;

                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return bRetVal;
                }

                XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);//sXML is already HTML decoded!

                if (xmlDoc == null)
                {
                    Trace.WriteLine("SaveCustomFunctionsData: XML is null.");
                    return false;
                }

                this.m_diCustomFunctions = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.m_App) as IGaltaNiaCustomFunction;

                // Only the children of the document's first child are read. Section names are
                // compared in upper case, and unknown sections are ignored.
                foreach (XmlNode xmNode in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    switch (xmNode.Name.ToUpper())
                    {
                        case "MAIN":
                            // Uses |= so that a later unchanged section cannot reset the flag set
                            // by an earlier one.
                            bChanged |= SaveCustomFunctionsGeneralInfo(xmNode, sItemKey);
                            break;
                        case "ITEMTYPES":
                            bChanged |= SaveCustomFunctionsItemTypesInfo(xmNode);
                            break;

                    }
                }
                // The commit sits inside its own audit transaction, so an unchanged save writes no
                // audit record.
                if (bChanged)
                {
                    m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM"); // saving only in Item table
                    this.m_diCustomFunctions.Commit();
                    m_App.Audit.Data.CommitAuditTransaction();
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRetVal;
        }

        /// <summary>
        /// Create a new custom functions
        /// </summary>
        /// <param name="sToken">token</param>
        /// <param name="sCustomFunctionName"> new custom functions name</param>
        /// <returns>new custom functions item key, empty on failure</returns>
        [WebMethod]
        public string NewCustomFunctions(string sToken, string sCustomFunctionName)
        {
            string strCustomFuncItemKey = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Cleaning happens before the fallback, so a name that is entirely invalid
                    // (for example "123!") ends up using the default resource name.
                    sCustomFunctionName = ValidateFunctionName(sCustomFunctionName);

                    if (string.IsNullOrEmpty(sCustomFunctionName))
                    {
                        sCustomFunctionName = Resources.LoadString("NEW_CUSTOMFUNCTION");
                    }
                    // Spaces are removed here too, because the default resource name skipped
                    // ValidateFunctionName.
                    sCustomFunctionName = sCustomFunctionName.Replace(" ", "");

                    m_App.Audit.Data.StartAuditTransaction("NEWCUSTOMFUNCTION", "ITEM");
                    strCustomFuncItemKey = NewCustomFunctions(sCustomFunctionName);

                    // The audit transaction is started with a placeholder key and then given the
                    // real key once the item exists. On failure this key is empty.
                    m_App.Audit.Data.SetTransactionItemKey(strCustomFuncItemKey);
                    m_App.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return strCustomFuncItemKey;
        }


        /// <summary>
        /// Validate for Custom function name 
        /// a. Name should not start with number
        /// b. remove special chars
        /// </summary>
        /// <param name="sCustomFunctionName">Custom function Name</param>
        /// <returns></returns>
        public string ValidateFunctionName(string sCustomFunctionName)
        {
            // Null input is treated as an empty string, and empty input is returned unchanged.
            // Example: "9_a b!" becomes "_a b!" after the loop, then "_ab".
            string strCustomFunctionName = string.IsNullOrEmpty(sCustomFunctionName) ? string.Empty : sCustomFunctionName;

            if (strCustomFunctionName.Length > 0)
            {
                // name should start with an alphabet
                while (rexDoesNotBeginWithAlphabets.IsMatch(strCustomFunctionName))
                {
                    // Each pass removes only the first character, so the loop repeats until a
                    // letter leads or the string is empty. A name such as "_x" loses its
                    // underscore here.
                    strCustomFunctionName = rexDoesNotBeginWithAlphabets.Replace(strCustomFunctionName, "");
                }

                // name should not have special chars except _ (underscore)
                if (rexContainsSpecialChars.IsMatch(strCustomFunctionName))
                {
                    strCustomFunctionName = rexContainsSpecialChars.Replace(strCustomFunctionName, "");
                }
            }

            return strCustomFunctionName;
        }

        /// <summary>
        /// Create a new custom functions
        /// </summary>
        /// <param name="sCustomFunctionName">New custom function Name</param>
        /// <returns>string item key</returns>
        private string NewCustomFunctions(string sCustomFunctionName)
        {
            try
            {
                IGaltaNia diCustomFunc = m_App.Item.CreateItem("CUSTOMFUNCTIONS", "CUSTOMFUNCTION");
                diCustomFunc.ItemDataRow["TEXT1"] = sCustomFunctionName;
                diCustomFunc.ItemDataRow["ITEM_CREATED"] = DateTime.Now;
                diCustomFunc.Commit();
                return diCustomFunc.ItemKey;
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Delete Custom Functions
        /// </summary>
        /// <param name="sToken">token</param>
        /// <param name="sCustomFunctionsKey">custom functions item key</param>
        /// <returns>TRUE : is successfull. FALSE : for failure</returns>
        [WebMethod]
        public bool DeleteCustomFunctions(string sToken, string sCustomFunctionsKey)
        {
            try
            {
                if (this.InitAndAuthorizeApp(sToken))
                {
                    m_App.Audit.Data.StartAuditTransaction(sCustomFunctionsKey, "ITEM");
                    // The audit transaction is started before the delete, so the deletion is
                    // recorded under this item's key. An exception before the commit leaves the
                    // transaction uncommitted.
                    GaltaNiaCustomFunction cf = new GaltaNiaCustomFunction(sCustomFunctionsKey, m_App);
                    cf.Application = m_App;
                    cf.DeleteItem();
                    m_App.Audit.Data.CommitAuditTransaction();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }


        /// <summary>
        /// Creates or updates the translated string for the node's Language attribute. The key is
        /// MD5("&lt;item key&gt;_&lt;node name&gt;"), the same scheme
        /// ValidateUpdateDornenoStringData reads.
        /// </summary>
        private void SaveUpdateDornenoStringData(XmlNode xmNode, string sItemKey)
        {
            try
            {
                string strMD5 = string.Empty;
                string strLanguageCode = string.Empty;
                string strText = xmNode.InnerText;

                // A node without a Language attribute throws here; the catch below swallows it, so
                // only that translation is skipped.
                strLanguageCode = DornenoGlobal.ConvertNullAndTrim(xmNode.Attributes["Language"].Value);

                strMD5 = Encryption.MD5(sItemKey + "_" + xmNode.Name);
                DornenoString dornenoString = new DornenoString(m_App, strMD5);
                if (!dornenoString.Exists("PLURAL", strLanguageCode))
                {
                    dornenoString.NewDornenoString(strMD5, "PLURAL", strText, strLanguageCode);
                }
                else
                {
                    dornenoString.SetValue("PLURAL", strText, strLanguageCode, false);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Save the shortcut icon to the itemtype
        /// </summary>
        /// <param name="sToken">Token</param>
        /// <param name="sItemKey">Item key</param>
        /// <param name="sFile">Data of the image</param>
        /// <param name="sFileName">Filename</param>
        /// <returns>true, if the icon was processed successfully else false</returns>
        [WebMethod]
        public bool SaveIconImage(string sToken, string sItemKey, string sFile, string sFileName)
        {
            bool bStatus = false;
            bool bFileUpload = false;

            try
            {
                if (!this.InitAndAuthorizeApp(sToken))
                {
                    return bStatus;
                }
                m_diCustomFunctions = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.m_App) as IGaltaNiaCustomFunction;

                string strMoveDestinationPath;
                string strImageFolder = m_App.Config.CommonPath + @"\custombuttonfiles\";
                string strImageDestinationPath = DornenoGlobal.AssemblePath(strImageFolder, sFileName);

                // The file name comes from the caller, so the combined path is checked to resolve
                // below the image folder; an entry such as "..\" is rejected.
                if (!IsPathInsideFolder(strImageFolder, strImageDestinationPath))
                {
                    return bStatus;
                }

                if(!DornenoGlobal.ResizeUploadedImage(strImageDestinationPath, 256, 256))
                    throw new Exception(Resources.LoadString("MSG_INVALID_FILE_SIZE_FOR_IMPORT"));

                // In a container the file is moved to a fixed data folder and the item is
                // committed. Otherwise a background job handles the images, and success means only
                // that the job started.
                if (DornenoGlobal.RunningInContainer())
                {
                    strMoveDestinationPath = DornenoGlobal.AssemblePath(@"C:\data\custombuttons\images", sFileName);

                    // The same containment check is repeated for the second destination folder.
                    if (!IsPathInsideFolder(@"C:\data\custombuttons\images", strMoveDestinationPath))
                    {
                        return bStatus;
                    }
                    
                    if (DornenoFSO.FileExists(strImageDestinationPath))
                    {
                        if (!DornenoFSO.DirectoryExists(strMoveDestinationPath))
                        {
                            DornenoFSO.CreateDirectoryForFilePath(strMoveDestinationPath);
                        }

                        DornenoFSO.MoveFile(strImageDestinationPath, strMoveDestinationPath);

                        if (DornenoFSO.FileExists(strMoveDestinationPath))
                        {
                            bFileUpload = true;
                        }
                    }
                }
                else if (EvdaBex.DornenoGlobal.StartBackgroundProcess("CustomButtonImages", string.Format("<PARAMETERS/>", string.Empty), m_App))
                {
                    bStatus = true;
                }

                if (bFileUpload)
                {
                    m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM"); // saving only in Item table
                    this.m_diCustomFunctions.Commit();
                    m_App.Audit.Data.CommitAuditTransaction();
                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bStatus;
        }

        /// <summary>
        /// Check that a path resolves to a location below the given folder
        /// </summary>
        /// <param name="sFolder">base folder</param>
        /// <param name="sPath">path to check</param>
        /// <returns>true, if the path lies inside the folder else false</returns>
        private static bool IsPathInsideFolder(string sFolder, string sPath)
        {
            // Both paths are made full before comparing, so ".." segments are resolved. The
            // trailing separator keeps a sibling folder such as "files2" from matching "files".
            // The comparison ignores case.
            string strFolder = System.IO.Path.GetFullPath(sFolder);
            if (!strFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                strFolder += System.IO.Path.DirectorySeparatorChar;
            }
            string strPath = System.IO.Path.GetFullPath(sPath);
            return strPath.StartsWith(strFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Save custom functions general info
        /// </summary>
        /// <param name="xmNode">xml node containing the items to save .</param>
        /// <param name="sItemKey">item key</param>
        /// <returns>true : is successfull. false : for failure</returns>
        private bool SaveCustomFunctionsGeneralInfo(XmlNode xmNode, string sItemKey)
        {
            try
            {
                // A missing "changed" attribute throws and yields false. Note the lowercase name
                // here, while the item types section reads "Changed".
                if (xmNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode xmSubNode in xmNode.ChildNodes)
                    {
                        switch (xmSubNode.Name)
                        {
                            case "CUSTOMFUNCTIONNAME":
                                m_diCustomFunctions.Name = xmSubNode.InnerText;
                                break;
                            case "CUSTOMFUNCTIONDESCRIPTION":
                                m_diCustomFunctions.Description = xmSubNode.InnerText;
                                break;
                            case "DISPLAYTEXT":
                                m_diCustomFunctions.Displaytext = xmSubNode.InnerText;
                                SaveUpdateDornenoStringData(xmSubNode, sItemKey);
                                break;
                            case "TOOLTIP":
                                m_diCustomFunctions.Tooltip = xmSubNode.InnerText;
                                SaveUpdateDornenoStringData(xmSubNode, sItemKey);
                                break;
                            case "FUNCTIONURL":
                                // An invalid URL stops the loop and returns false. Fields already
                                // assigned stay on the item, and the caller still commits if
                                // another section changed.
                                string strFunctionUrl = rexContainMaliciousScript.Replace(xmSubNode.InnerText, "");
                                if (ValidateFunctionUrl(strFunctionUrl))
                                {
                                    m_diCustomFunctions.FunctionUrl = strFunctionUrl;
                                    m_diCustomFunctions.Formula = DornenoGlobal.CheckAddMissingQuotes(m_App, strFunctionUrl);
                                }
                                else
                                {
                                    Trace.WriteLine(Resources.LoadString("CUSTOMFUNCTION_URL_ERROR"));
                                    return false;
                                }
                                break;
                            case "HEIGHT":
                                m_diCustomFunctions.Height = xmSubNode.InnerText;
                                break;
                            case "WIDTH":
                                m_diCustomFunctions.Width = xmSubNode.InnerText;
                                break;
                            case "SHOWINPENDINGITEMS":
                                m_diCustomFunctions.ShowInPendingItems = DornenoGlobal.ConvertNullToBool(xmSubNode.InnerText);
                                break;
                            case "SCROLLBAR":
                                m_diCustomFunctions.Scrollbar= DornenoGlobal.ConvertNullToBool(xmSubNode.InnerText);
                                break;
                            case "OPENFUNCTIONOPTION":
                                m_diCustomFunctions.OpenFunctionOption = DornenoGlobal.ConvertNullToInt32(xmSubNode.InnerText);                                
                                break;
                            case "MINIMALRIGHTS":
                                // An empty value falls back to the rights code "2R".
                                m_diCustomFunctions.MinimalRights = xmSubNode.InnerText.Length > 0 ? xmSubNode.InnerText : "2R";
                                break;
                            case "CUSTOMBUTTONICON":
                                // An empty icon value keeps the existing icon instead of clearing
                                // it.
                                if (xmSubNode.InnerText.Length > 0)
                                {
                                    m_diCustomFunctions.ButtonIcon = xmSubNode.InnerText;                                    
                                }
                                break;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Check if url is valid
        /// </summary>
        /// <param name="sFunctionUrl"> function url to be checked</param>
        /// <returns>TRUE : valid url.; FALSE : invalid url.</returns>
        private bool ValidateFunctionUrl(string sFunctionUrl)
        {
            bool isValid = true;
            // Spaces and anything matching the tag pattern are removed only from this local copy.
            // The caller stores the text with tags removed but spaces kept.
            sFunctionUrl = sFunctionUrl.Replace(" ", "");
            try
            {
                if (rexContainMaliciousScript.IsMatch(sFunctionUrl))
                {
                    sFunctionUrl = rexContainMaliciousScript.Replace(sFunctionUrl, "");
                }

                // First, remove the tag. Otherwise, the URL won't resolve.
                if (sFunctionUrl.IndexOf("%DECOSURL%", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string sLocalFunctionUrl = Regex.Replace(sFunctionUrl, "%DECOSURL%", "", RegexOptions.IgnoreCase);
                    // Remove leading "/"
                    while (sLocalFunctionUrl.StartsWith("/"))
                    {
                        sLocalFunctionUrl = sLocalFunctionUrl.Remove(0, 1);
                    }
                    // Prepend to get a local URL which we can test
                    sLocalFunctionUrl = DornenoGlobal.AssembleURL("https://", sLocalFunctionUrl);

                    if (!Uri.IsWellFormedUriString(sLocalFunctionUrl, UriKind.RelativeOrAbsolute))
                    {
                        isValid = false;
                    }
                }
                else if (!Uri.IsWellFormedUriString(sFunctionUrl, UriKind.RelativeOrAbsolute))
                {
                    isValid = false;
                }

                return isValid;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Save itemtype for custom function
        /// </summary>
        /// <param name="xmNode">xml containing customfunction item types</param>
        /// <returns>true : is successfull. false : for failure</returns>
        private bool SaveCustomFunctionsItemTypesInfo(XmlNode xmNode)
        {
            try
            {
                if (xmNode.Attributes["Changed"].Value == "1")
                {
                    foreach (XmlNode xmSubNode in xmNode.ChildNodes)
                    {
                        if (xmSubNode.Name == "CUSTOMFUNCTIONITEMTYPESELECTED")
                        {
                            m_diCustomFunctions.CustomFunctionTypesSelected = xmSubNode.InnerText;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Create a new custom functions and add it to the admincontainer of customfunctions.
        /// </summary>
        /// <param name="sToken">token</param>
        /// <param name="sCustomFunctionName"> new custom functions name</param>
        /// <param name="sItemType"> selected item type</param>
        /// <param name="sAdminContainerId"> admin container id</param>
        /// <returns>Customfunction item key</returns>
        [WebMethod]
        public string NewCustomFunctionsWithAdminContainer(string sToken, string sCustomFunctionName, string sItemType, string sAdminContainerId)
        {
            // Authorization is checked here and again inside the calls below, each using the same
            // token.
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return string.Empty;

                string strCustFunctionsItemKey;
                //Create new customFunctions
                strCustFunctionsItemKey = NewCustomFunctions(sToken, sCustomFunctionName);

                //Add new customFunctions to adminContainer
                ListDataService listDataService = new ListDataService();
                // If creation failed, the key is empty and an item with an empty key is still
                // submitted to the container.
                listDataService.AddItemsToAdminContainer(sToken, sAdminContainerId, "<root><item key=\"" + strCustFunctionsItemKey + "\"/></root>", sItemType);

                return strCustFunctionsItemKey;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Get the Admin containers list for custom functions.
        /// </summary>
        /// <param name="sToken">Token</param>
        /// <returns>Returns object value array</returns>
        [WebMethod]
        public object[] GetDataForNewCustomFunctions(string sToken)
        {
            object[] retValue = null;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return null;

                // Only slot [0] is filled; slot [1] stays null. A failed authorization returns
                // null instead of an array.
                retValue = new object[2];

                ListDataService listDataService = new ListDataService();
                retValue[0] = listDataService.GetAdminContainers(sToken, "CUSTOMFUNCTIONS");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return retValue;
        }

	}
}
