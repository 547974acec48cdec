/*
 * Serves one client request per instance: the constructor opens the shared application object for
 * the given user and HttpContext, and the public methods then work through m_LbApp for
 * configuration, database access, caching and item objects. Item creation and update parse client
 * XML into parallel field and value lists, write them onto an item data row, link related items
 * through LinkItemsByKey and LinkAddressAndContact, and commit. List and search methods build SQL
 * text and add an index hint and a provider-specific row limit in GetListItems and
 * GetLimitedRecordsQuery, returning DataSets or their XML. File transfer goes through clsBlob.
 * Most methods catch exceptions, write them to Trace and return an empty string, null, false or a
 * default.
 */
using System;
using System.Web;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Security;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using JoinNow.Entities;
using DDD = Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace Decos.TorraDex
{
    public partial class clsDirectApp
    {
        /// <summary>
        /// Application object opened in the constructor. Nearly every member reads it. If
        /// GetWebAppObject throws, it stays null, and members that use it then throw
        /// NullReferenceException; most of them catch and log that.
        /// </summary>
        private Dorneno.DornenoApp.App m_LbApp;
        /// <summary>
        /// Upper bound, in characters, for the file name that CalculateNewFileName builds. It
        /// covers the macro part, the '_' joiner, the client's document name and the extension
        /// together.
        /// </summary>
        private const int MAX_FILENAME_LENGTH = 100;
        /// <summary>
        /// Cached temp directory. It stays empty until TempPath resolves it, and it is only filled
        /// in while m_LbApp is set. Without m_LbApp, TempPath keeps returning an empty string.
        /// </summary>
        private string m_sTempPath = "";
        /// <summary>
        /// Tri-state cache for UseAdfs: -1 means not yet computed, 0 means off, 1 means on.
        /// </summary>
        private int m_iUseAdfs = -1;
        public string Language = "";

        #region Public Enums and Consts

        /// <summary>
        /// Client kinds that GetExtensionByProcess derives from a process name. That method assigns
        /// every value here except Outlook. Unknown is its starting value.
        /// </summary>
        enum ClientApp
        {
            Unknown, Word, Excel, PowerPoint, Outlook, Groupwise, SunOffice
        }

        /// <summary>
        /// Database kind reported by DatabaseType. Providers without a member here, such as
        /// PostgreSQL, are reported as SqlServer.
        /// </summary>
        public enum ClientDBType
        {
            SqlServer, MySql, Oracle
        }

        /// <summary>
        /// Row cap used by SearchDocuments when it gets a non-positive maximum, and by
        /// GetHierarchicalBookListItems. GetListItems still lowers any cap to 50 when the filter
        /// holds only structural conditions.
        /// </summary>
        public const long MAX_RECORDS = 1000;
        #endregion

        /// <summary>
        /// Opens the application object for this user. The name is upper-cased first. An empty name
        /// opens the user database with OpenOnly, and a non-empty one with OpenForLogin. Language
        /// is included in the cache properties. Exceptions are logged, and m_LbApp stays null if
        /// the open itself failed.
        /// </summary>
        public clsDirectApp(String sUserName, HttpContext hcAppContext)
        {
            try
            {
                // Calling ToUpper on a null name throws here, before anything is assigned. The
                // catch logs it and the instance is left without an application object.
                sUserName = sUserName.ToUpper();
                m_LbApp = Dorneno.EvdaBex.DornenoGlobal.GetWebAppObject(hcAppContext, "DecosDirect", sUserName,
                                sUserName.Length > 0 ? DDD.DornenoGlobal.UserDatabaseOpenMode.OpenForLogin : DDD.DornenoGlobal.UserDatabaseOpenMode.OpenOnly,
                                Dorneno.EvdaBex.DornenoGlobal.WebAppCacheProperties.IncludeLanguage);
                // The upper-cased name goes into the per-request Items bag, so other code running
                // in the same request can read it under DDCUSERNAME.
                HttpContext.Current.Items["DDCUSERNAME"] = sUserName;

                // Must run after m_LbApp is assigned, because InitializeServer writes the
                // application id onto that object and records it as active.
                InitializeServer();
            }
            catch (Exception ex)
            {
                LogError("clsDirectApp Constructor", ex);
            }
        }

        /// <summary>
        /// Appends one line, the current time plus a tab plus the message, to an initialisation log
        /// in TempPath. File.AppendText creates the file when it is missing. Any I/O failure is
        /// swallowed, so this logging never throws to its caller.
        /// </summary>
        private void WriteDbErrorMessage(String sMessage)
        {
            try
            {
                StreamWriter swStream = File.AppendText(System.IO.Path.Combine(TempPath, "DecosDirect-Initialisation.log"));
                String sLogText = DateTime.Now.ToString() + "\t" + sMessage;
                swStream.WriteLine(sLogText);
                swStream.Flush();
                swStream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites an ODBC-style connection string. 'user=' and 'USER=' become 'user id=' and
        /// 'USER ID=', and 'OPTION=3;' in either case is removed. When a DRIVER= segment is found,
        /// everything up to and including its terminating semicolon is cut off. Example:
        /// 'DRIVER={X};SERVER=s;user=u' becomes 'SERVER=s;user id=u;'. Failures return the string
        /// as rewritten so far.
        /// </summary>
        private String RemoveDriverFromConnectionString(String sConnectionString)
        {
            try
            {
                // The trailing semicolon guarantees that the driver segment has a terminator to
                // find, even when it is the last entry.
                if (!sConnectionString.EndsWith(";"))
                    sConnectionString += ";";

                int iPosDriverStart = -1;
                int iPosDriverEnd = -1;

                // Case-insensitive search. With -1, meaning no driver segment, only the text
                // replacements below apply.
                iPosDriverStart = sConnectionString.IndexOf("DRIVER=", System.StringComparison.InvariantCultureIgnoreCase);
                sConnectionString = sConnectionString.Replace("user=", "user id=");
                sConnectionString = sConnectionString.Replace("USER=", "USER ID=");
                sConnectionString = sConnectionString.Replace("OPTION=3;", string.Empty);
                sConnectionString = sConnectionString.Replace("option=3;", string.Empty);
                if (iPosDriverStart > -1)
                {
                    iPosDriverEnd = sConnectionString.IndexOf(";", iPosDriverStart);
                    // The cut only happens when a semicolon follows the driver start. Otherwise
                    // the string is returned with just the replacements.
                    if (iPosDriverEnd > iPosDriverStart)
                    {
                        sConnectionString = sConnectionString.Substring(iPosDriverEnd + 1);
                        return sConnectionString;
                    }
                }
            }
            catch
            {
            }
            return sConnectionString;
        }

        #region Properties
        /// <summary>
        /// Read-only access to the application object opened by the constructor. The same object is
        /// used by every method of this instance.
        /// </summary>
        public Dorneno.DornenoApp.App LbApp
        {
            get
            {
                return m_LbApp;
            }
        }

        /// <summary>
        /// Returns true, the read-only answer, when the configuration cannot be read. A lookup
        /// failure therefore never makes handled items editable through this property.
        /// </summary>
        public Boolean MakeHandledReadOnly
        {
            get
            {
                try
                {
                    return m_LbApp.Config.MakeHandledReadOnly;
                }
                catch (Exception ex)
                {
                    LogError("MakeHandleReadOnly", ex);
                    return true;
                }
            }
        }

        public Boolean UseVersionManagement
        {
            get
            {
                return m_LbApp.Config.UseVersionManagement;
            }
        }

        /// <summary>
        /// True when any of the three license options is enabled. The checks run left to right and
        /// stop at the first enabled option.
        /// </summary>
        public Boolean LinkLibraryEnabled
        {
            get
            {
                return m_LbApp.Config.License.LicenseOptionIsEnabled("MITO")
                    || m_LbApp.Config.License.LicenseOptionIsEnabled("SMARTD") 
                    || m_LbApp.Config.License.LicenseOptionIsEnabled("NOFC");
            }
        }
        /// <summary>
        /// A configured -1 and any read failure both map to 50. Every other value, including 0, is
        /// returned unchanged.
        /// </summary>
        public int MaxListColumnWidth
        {
            get
            {
                int iWidth = -1;
                try
                {
                    iWidth = m_LbApp.Config.MaxListColumnWidth;
                    if (iWidth == -1)
                        return 50;
                    else
                        return iWidth;
                }
                catch (Exception ex)
                {
                    LogError("MaxListColumnWidth", ex);
                    return 50;
                }
            }
        }
        /// <summary>
        /// Returns false when the configuration cannot be read, so attachment names are then left
        /// without the description.
        /// </summary>
        public bool AppendFileDescriptionToAttachmentNames
        {
            get
            {
                bool bAppendToAttachName = false;
                try
                {
                    bAppendToAttachName = m_LbApp.Config.AppendFileDescriptionToAttachmentNames;
                    return bAppendToAttachName;

                }
                catch (Exception ex)
                {
                    LogError("AppendFileDescriptionToAttachmentNames",ex);
                    return bAppendToAttachName;
                }
            }
        }
        #endregion

        #region Private functions

        /// <summary>
        /// Maps a client process name to a pipe-separated list of file extensions and reports the
        /// client kind through oClientApp. The name is upper-cased and cut at its first dot, and an
        /// empty name falls back to the user's current app type. The built-in list is only a
        /// default: an appSettings entry whose key is the process name replaces it. Unknown names
        /// give ClientApp.Unknown and an empty default.
        /// </summary>
        private String GetExtensionByProcess(String sProcessName, out ClientApp oClientApp)
        {
            oClientApp = ClientApp.Unknown;
            try
            {
                // Upper-casing a null name throws. The catch turns that into an empty result, with
                // oClientApp still Unknown.
                sProcessName = sProcessName.ToUpper();
                if (String.IsNullOrEmpty(sProcessName))
                    sProcessName = OfficeProcessNameFromJoinNowAppType;
                // The dot test is '> 1', so 'EXCEL.EXE' becomes 'EXCEL'. A name whose dot sits at
                // position 0 or 1 keeps its full text and matches no case.
                if (sProcessName.IndexOf(".") > 1)
                    sProcessName = sProcessName.Substring(0, sProcessName.IndexOf("."));
                String sExt = "";
                // Several process names share the Word extension list. GRPWISE sets a client kind
                // but leaves the extension default empty, and the SOFFICE list mixes open document
                // and classic office extensions.
                switch (sProcessName)
                {
                    case "WINWORD":
                    case "WWLIB":
                    case "MSO":
                    case "DECOSOFFICELINK":
                        oClientApp = ClientApp.Word;
                        sExt = "RTF|DOC|DOCX|DOCM";
                        break;
                    case "EXCEL":
                        oClientApp = ClientApp.Excel;
                        sExt = "XLS|XLSX|XLSM";
                        break;
                    case "POWERPNT":
                        oClientApp = ClientApp.PowerPoint;
                        sExt = "PPT|PPTX|PPTM|PPSX|PPSM";
                        break;
                    case "SOFFICE":
                        oClientApp = ClientApp.SunOffice;
                        sExt = "ODB|ODF|ODG|OTG|ODP|OTP|ODS|OTS|ODT|OTT|ODM|OTH|OTX|DOC|XLS|PPT|RTF|DOCX|XSLX|PPTX|PPTM|XLSM|DOCM";
                        break;
                    case "GRPWISE":
                        oClientApp = ClientApp.Groupwise;
                        break;
                }
                // GetConfigSetting only falls back to sExt when the key is absent from
                // appSettings. An entry that exists with an empty value yields an empty list, and
                // GetListItems treats an empty list as no extension filter.
                return GetConfigSetting(sProcessName, sExt);
            }
            catch (Exception ex)
            {
                LogError("GetExtensionByProcess", ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Translates the user's current JoinNowAppType into a process name that
        /// GetExtensionByProcess understands. Other app types give an empty string, which then
        /// matches no case there.
        /// </summary>
        private String OfficeProcessNameFromJoinNowAppType
        {
            get
            {
                String sOfficeProcess = String.Empty;
                switch(m_LbApp.User.CurrentJoinNowAppType)
                {
                    case JoinNowAppType.Word: sOfficeProcess = "WINWORD";
                        break;
                    case JoinNowAppType.Excel: sOfficeProcess = "EXCEL";
                        break;
                    case JoinNowAppType.PowerPoint: sOfficeProcess = "POWERPNT";
                        break;
                    case JoinNowAppType.GroupWise: sOfficeProcess = "GRPWISE";
                        break;
                }
                return sOfficeProcess;
            }
        }

        /// <summary>
        /// Convenience overload with no book keys, so the external-book preparation step in the
        /// full overload never runs.
        /// </summary>
        private void LinkItemsByKey(Dorneno.GaltaNia.IGaltaNia di, String sKeys, String sRelType, bool bLinkAsParent)
        {
            LinkItemsByKey(di, sKeys, sRelType, bLinkAsParent, String.Empty);
        }

        /// <summary>
        /// Links item di to each key in the pipe-separated sKeys using relation type sRelType.
        /// bLinkAsParent true means the given key takes the parent role and di the child. Existing
        /// relations and keys already linked in this call are skipped, and an external container
        /// book may adjust or veto a key when a matching book key is given. After each link it
        /// updates IT_ZTC, recalculates the linked item's math macros and corrects folder table
        /// fields on di. Errors are logged and end the loop.
        /// </summary>
        private void LinkItemsByKey(Dorneno.GaltaNia.IGaltaNia di, String sKeys, String sRelType, bool bLinkAsParent, String sBookKeys)
        {
            try
            {
                // Keys and book keys are matched by position: the book key at index i applies to
                // item key i.
                String[] sSplitKeys = sKeys.Split('|');
                String[] sSplitBookKeys = null;
                if (sBookKeys.Length > 0)
                    sSplitBookKeys = sBookKeys.Split('|');
                // The external book list comes from configuration and is searched below as plain
                // text.
                String sExternalBookKeys = m_LbApp.Config.ExternalBookList;
                bool bProceed = true;
                // sDone starts as '|', so each linked key is recorded as 'key|' and the membership
                // test '|key|' needs no special case for the first or last entry. Example: after
                // linking A and B it holds '|A|B|'.
                String sDone = "|", sItemKey = string.Empty;
                for (int iIndex = 0; iIndex < sSplitKeys.Length; iIndex++)
                {
                    sItemKey = sSplitKeys[iIndex];
                    // On FOLDER* relations, a key ending in '%NEWITEM%' stands for a folder still
                    // to be created. The text before its first '-' is used as the parent book key
                    // for CreateFolderItemFromChildItem.
                    if (sRelType.StartsWith("FOLDER") && sItemKey.EndsWith("%NEWITEM%"))
                    {
                        String[] sSplitNewItemString = sItemKey.Split('-');
                        if (sSplitNewItemString.Length >= 1)
                        {
                            String sParentBookKey = sSplitNewItemString[0];
                            m_LbApp.Item.CreateFolderItemFromChildItem(sParentBookKey, di);
                        }
                        // No link is attempted for the placeholder key, whatever the folder
                        // creation did.
                        continue;
                    }
                    Boolean bLinkExists = false;
                    // The existence check passes the keys in role order. When di is the child, the
                    // given key goes first as parent and di's type is given on the child side.
                    if (bLinkAsParent)
                        bLinkExists = m_LbApp.Item.ItemRelExists(sItemKey, di.ItemKey, string.Empty, di.ItemType, sRelType);
                    else
                        bLinkExists = m_LbApp.Item.ItemRelExists(di.ItemKey, sItemKey, di.ItemType, string.Empty, sRelType);

                    if (!bLinkExists)
                    {
                        bProceed = true;
                        // Book-key preparation only runs when a book key exists at this index.
                        // With fewer book keys than item keys, the remaining keys are linked
                        // without it.
                        if (sSplitBookKeys != null && iIndex < sSplitBookKeys.Length)
                        {
                            // Before the book is asked to prepare the key, the book key must be
                            // found in the external book list at a position above 0, and the item
                            // must not exist yet.
                            if (sExternalBookKeys.IndexOf(sSplitBookKeys[iIndex]) > 0)
                            {
                                if (!m_LbApp.Item.ItemExists(sItemKey))
                                {
                                    // The book object comes from the plugin factory. Only a result
                                    // typed CONTAINER may prepare the key. Its return value
                                    // decides whether linking continues, and it may replace
                                    // sItemKey by reference.
                                    Dorneno.GaltaNia.IGaltaNiaContainer diBook = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.EvdaBex.DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sSplitBookKeys[iIndex], typeof(Dorneno.GaltaNia.IGaltaNiaContainer), m_LbApp);
                                    if (diBook != null && string.Compare(diBook.ItemType, "CONTAINER", true) == 0)
                                    {
                                        bProceed = diBook.PrepareChildItemForLink(ref sItemKey);
                                    }
                                }
                            }
                        }
                        // Empty keys, for example from a trailing '|', and keys already linked in
                        // this call are skipped. Keys whose item cannot be loaded are skipped
                        // further down.
                        if (bProceed && sItemKey.Length > 0 && sDone.IndexOf("|" + sItemKey + "|") < 0)
                        {
                            Dorneno.GaltaNia.IGaltaNia diLink = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp);
                            if (diLink != null)
                            {
                                // Macro updates on the linked item are turned off for the link
                                // call. They are then run once, explicitly, by
                                // RecalcAndCommitMathMacros after the ZTC update.
                                diLink.DisableUpdateLinkedMathMacros = true;
                                di.LinkItemByKey(diLink.ItemKey, sRelType, bLinkAsParent, diLink.ItemType);
                                sDone = sDone + sItemKey + "|";
                                UpdateZtcField(di, diLink);
                                diLink.RecalcAndCommitMathMacros();
                                di.CorrectFolderTableFieldValue(diLink);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogError("LinkItemsByKey", ex);
            }
        }

        /// <summary>
        /// Keeps the IT_ZTC flag in step across a new link when the ZTC field index is enabled.
        /// Linking di to a folder whose container's hierarchical root is the configured ZTC root
        /// book marks di. Otherwise, if di is marked and the linked item is not, the linked item is
        /// marked and that one field is written straight to the database. di's change stays in its
        /// data row until the caller commits. Errors are traced and ignored.
        /// </summary>
        private void UpdateZtcField(Dorneno.GaltaNia.IGaltaNia di, Dorneno.GaltaNia.IGaltaNia diLink)
        {
            try
            {
                if (LbApp.Config.UseZtcFieldIndex)
                {
                    if (diLink is Dorneno.GaltaNia.IGaltaNiaFolder && diLink.Container.HierarchicalRootBookKey == LbApp.Config.ZtcRootBookKey)
                    {
                        if (!Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(di.ItemDataRow["IT_ZTC"]))
                        {
                            di.ItemDataRow["IT_ZTC"] = "1";
                        }
                    }
                    else if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(di.ItemDataRow["IT_ZTC"]) && !Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(diLink.ItemDataRow["IT_ZTC"]))
                    {
                        diLink.ItemDataRow["IT_ZTC"] = "1";
                        LbApp.Item.UpdateItemField(diLink.ItemKey, "IT_ZTC", "1");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Sets a field in the parallel field and value lists. An existing name has its value
        /// overwritten; a new name is appended with its value, so both lists keep the same length
        /// and stay index-aligned. Names are compared case-sensitively by ArrayList.IndexOf.
        /// </summary>
        private void AddField(ref ArrayList saFieldArray, ref ArrayList saValueArray, String sField, String sValue)
        {
            int i = saFieldArray.IndexOf(sField);
            if (i >= 0)
                saValueArray[i] = sValue;
            else
            {
                saFieldArray.Add(sField);
                saValueArray.Add(sValue);
            }
        }

        /// <summary>
        /// Turns a provider-specific date expression into text. For MySQL the input is read as
        /// fixed-position digits (year 0-3, month 4-5, day 6-7, then hour, minute and second in
        /// pairs from 8) and reformatted. For SQL Server and Oracle the expression is evaluated by
        /// the database. PostgreSQL and other providers return the default timestamp. A failure is
        /// logged and returns an empty string.
        /// </summary>
        private String SqlToDate(String sSqlDate, Boolean bUseTime)
        {
            DateTime dtMyDate;
            String sReturn = String.Empty, sSql = String.Empty;
            try
            {
                switch (m_LbApp.DataConn.DbType)
                {
                    case Dorneno.DornenoApp.Db.DbProvider.MySql:
                        if (bUseTime)
                        {
                            dtMyDate = new DateTime(Convert.ToInt32(sSqlDate.Substring(0, 4)), Convert.ToInt32(sSqlDate.Substring(4, 2)), Convert.ToInt32(sSqlDate.Substring(6, 2)), Convert.ToInt32(sSqlDate.Substring(8, 2)), Convert.ToInt32(sSqlDate.Substring(10, 2)), Convert.ToInt32(sSqlDate.Substring(12, 2)));
                            sReturn = dtMyDate.ToString("yyyy-MM-dd hh:mm:ss");
                        }
                        else
                        {
                            dtMyDate = new DateTime(Convert.ToInt32(sSqlDate.Substring(0, 4)), Convert.ToInt32(sSqlDate.Substring(4, 2)), Convert.ToInt32(sSqlDate.Substring(6, 2)));
                            sReturn = dtMyDate.ToString("yyyy-MM-dd");
                        }
                        break;
                    case Dorneno.DornenoApp.Db.DbProvider.SqlServer:
                        // The input is placed into the SELECT as an expression, so it must be
                        // valid SQL for the provider. Oracle needs FROM DUAL, SQL Server does not.
                        sSql = "SELECT " + sSqlDate + " ";
                        sReturn = m_LbApp.DataConn.SqlFirstString(sSql);
                        break;
                    case Dorneno.DornenoApp.Db.DbProvider.Oracle:
                        sSql = "SELECT " + sSqlDate + " FROM DUAL";
                        sReturn = m_LbApp.DataConn.SqlFirstString(sSql);
                        break;
                    case Dorneno.DornenoApp.Db.DbProvider.PostgreSQL:
                        sReturn = DDD.DornenoDate.DEFAULT_TIMESTAMP;
                        break;
                    default:
                        sReturn = DDD.DornenoDate.DEFAULT_TIMESTAMP;
                        break;
                }
                
            }
            catch (Exception ex)
            {
                LogError("SqlToDate",ex);
            }
            return sReturn;
        }
        
        /// <summary>
        /// Static, so the static GetConfigSetting can call it. The exception itself is what gets
        /// written to Trace.
        /// </summary>
        private static void LogError(String sFunction, Exception e)
        {
            Trace.Write(e);
        }

        /// <summary>
        /// Message variant: writes 'function: message' as one Trace line.
        /// </summary>
        private void LogError(String sFunction, String sErrorMessage)
        {
            Trace.WriteLine(sFunction + ": " + sErrorMessage);
        }

        #endregion
        #region Public functions
        /// <summary>
        /// Creates a fixed-name subfolder of the system temp directory when it is missing, and
        /// caches the path while m_LbApp is set. Without the application object, and on any
        /// failure, it returns an empty string. Callers such as WriteDbErrorMessage then combine
        /// their file name with that empty base.
        /// </summary>
        private String TempPath
        {
            get
            {
                try
                {
                    if (m_sTempPath.Length == 0)
                    {
                        String sTempPath = m_LbApp != null ? m_LbApp.Config.TempPath : System.IO.Path.GetTempPath();
                        sTempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DecosDirect");
                        // The folder is created on demand, so callers can write into it straight
                        // away.
                        if (!Directory.Exists(sTempPath))
                            Directory.CreateDirectory(sTempPath);
                        if (m_LbApp != null)
                        {
                            m_sTempPath = sTempPath;
                        }
                    }
                    return m_sTempPath;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        
        /// <summary>
        /// These configuration pass-throughs have no catch. A missing application object or a
        /// configuration error reaches the caller as an exception.
        /// </summary>
        public bool HasPersonalBooks()
        {
             return m_LbApp.Config.HasPersonalDocumentBooks;
        }

        public string IndexFieldList()
        {
            return m_LbApp.Config.IndexFieldList;
        }

        public int MinStrictFilterLength()
        {
            return m_LbApp.Config.MinStrictFilterLength;
        }

        public Boolean PostCodeEnabled()
        {
            return m_LbApp.Config.PostCodeEnabled();
        }
        /// <summary>
        /// Maps the connection's provider to the public enum. There is no catch here, so a missing
        /// connection object throws to the caller.
        /// </summary>
        public ClientDBType DatabaseType()
        {
            switch (m_LbApp.DataConn.DbType)
            {
                case Dorneno.DornenoApp.Db.DbProvider.MySql:
                    return ClientDBType.MySql;
                case Dorneno.DornenoApp.Db.DbProvider.SqlServer:
                    return ClientDBType.SqlServer;
                case Dorneno.DornenoApp.Db.DbProvider.Oracle:
                    return ClientDBType.Oracle;
                default:
                    return ClientDBType.SqlServer;
            }
        }

        public void TearDown()
        {
        }
        #region XML functions

        /// <summary>
        /// Serialises the data set without schema. sXml is only assigned after WriteXml succeeds,
        /// so a failure returns an empty string, not partial XML.
        /// </summary>
        public String DatasetToXML(DataSet ds)
        {
            StringWriter sw = new StringWriter();
            String sXml = String.Empty;
            try
            {
                ds.WriteXml(sw);
                sXml = sw.ToString();
                sw.Close();
            }
            catch (Exception ex)
            {
                LogError("DatasetToXML", ex);
            }
            return sXml;
        }
        #endregion

        /// <summary>
        /// Reads an appSettings value. A missing key gives null, because NameValueCollection.Get
        /// returns null for it; the two-argument overload replaces that null with its default. An
        /// exception leaves the initial empty string.
        /// </summary>
        public static String GetConfigSetting(String sKey)
        {
            String sSetting = string.Empty;
            try
            {
                sSetting = System.Configuration.ConfigurationManager.AppSettings.Get(sKey);
            }
            catch (Exception ex)
            {
                LogError("GetConfigSetting", ex);
            }
            return sSetting;
        }

        /// <summary>
        /// Only a missing key, which comes back as null, takes the default. A key present with an
        /// empty value returns empty.
        /// </summary>
        public static String GetConfigSetting(String sKey, String sDefault)
        {
            String sSetting = GetConfigSetting(sKey);
            if (sSetting == null)
                sSetting = sDefault;
            return sSetting;
        }


        /// <summary>
        /// Returns the child books of sParentKey that the user may use for the needed right, 'A',
        /// 'C' or 'R', with extra columns for the client. The result is cached per right, user and
        /// parent as XML with schema, tied to the parent's cache dependency, and read back from
        /// that cache when present. Otherwise the related containers are loaded, rows are filtered
        /// by the ITEMRIGHTS and NUM1 bits, and BOOKPROPERTY and related columns are filled.
        /// Returns null for LBCATALOG without its license option, and on any error.
        /// </summary>
        public DataSet GetBooks(string sParentKey, string sRelItemType, string sUserName, string sNeededRights)
        {
            // The catalog key is compared case-insensitively and checked against the license
            // before any cache or database work.
            if (string.Compare(sParentKey, "LBCATALOG", true) == 0 && !m_LbApp.Config.License.LicenseOptionIsEnabled(Dorneno.DornenoApp.ConfigLicense.LicenseOption.PortalCatalogBook))
                return null;
            try
            {
                // Distinct prefix from the menu cache used by GetBooksAsXML. The needed right is
                // part of the key because the rights filtering below changes the rows for each
                // right.
                String sCacheKey = "DDXML_SNGLVL" + sNeededRights + "_" + sUserName + "_" + sParentKey;
                // Dependency key for the parent. It is stored with the cache entry written at the
                // end, so an expiring dependency also drops this list.
                String sDependency = m_LbApp.Cache.CacheDepends(sParentKey);
                String sCachedBooks = m_LbApp.Cache.Get(sCacheKey, sUserName);
                // A cached string is read back with its schema, so column types match a freshly
                // built result. A corrupt entry is traced and the books are rebuilt from the
                // database.
                if (sCachedBooks.Length > 0)
                {
                    try
                    {
                        StringReader srXml = new StringReader(sCachedBooks);
                        DataSet dsCachedBooks = new DataSet();
                        dsCachedBooks.ReadXml(srXml, XmlReadMode.ReadSchema);
                        return dsCachedBooks;
                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                    }
                }
                // The user's rights are loaded in bulk before the per-book lookups below.
                m_LbApp.Cache.Rights.CacheAllUserRights();
                Dorneno.GaltaNia.IGaltaNiaContainer diParent = null;
                DataView dvBooks = null;
                Dorneno.GaltaNia.IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp);
                // A container parent lists its own related books. A folder is only accepted for
                // the specific client id tested here, and then its container supplies the books.
                if (diItem is Dorneno.GaltaNia.IGaltaNiaContainer)
                    diParent = diItem as Dorneno.GaltaNia.IGaltaNiaContainer;
                else if (ClientApplicationId == "DECOSOFFICELINK" && diItem is Dorneno.GaltaNia.IGaltaNiaFolder)
                {
                    diParent = diItem.Container;
                    if (diParent.ExclusiveDocumentBooks.Count > 0)
                    {
                        // Builds a comma-separated list of the container's exclusive document book
                        // keys, each SQL-encoded. The root exclusive document book of the
                        // container's own container is added as well, and the list is handed to
                        // GetRelContainersForExclusiveBooks.
                        Dorneno.EvdaBex.DornenoStringList dsl = new Dorneno.EvdaBex.DornenoStringList(true, false, ',');
                        foreach (String sKey in diParent.ExclusiveDocumentBooks.Keys)
                            dsl.AddStringToList(m_LbApp.DataConn.SqlEncode(sKey));
                        dsl.AddStringToList(m_LbApp.DataConn.SqlEncode(diParent.Container.RootExclusiveDocumentBook.ItemKey));
                        dvBooks = diParent.GetRelContainersForExclusiveBooks(sRelItemType, dsl.ToString(), true);
                    }
                }
                // Fallback path for every other case, including a folder whose container has no
                // exclusive books. The needed right reaches the container through DisplayContext,
                // not through a parameter.
                if (dvBooks == null && diParent != null)
                {
                    diParent.DisplayContext["GetBooksNeededRights"] = sNeededRights;
                    dvBooks = diParent.GetRelContainers(sRelItemType);
                }
                // The DataView's table belongs to the DataSet that is returned and cached, so the
                // columns added below become part of that result.
                DataSet dsBooks = dvBooks.Table.DataSet;
                dsBooks.Tables[0].Columns.Add("BOOKPROPERTY");
                dsBooks.Tables[0].Columns.Add("METADATABOOKKEY");
                // The three exclusive-book columns are only added when the parent key is literally
                // FOLDER (any case). Only then does the loop fill them.
                if (diParent != null && string.Compare(diParent.ItemKey, "FOLDER", true) == 0)
                {
                    dsBooks.Tables[0].Columns.Add("EXCLUSIVEDOCUMENTBOOK");
                    dsBooks.Tables[0].Columns.Add("EXCLUSIVEDOCUMENTBOOKKEY");
                    dsBooks.Tables[0].Columns.Add("HIERARCHICALEXCLUSIVEDOCUMENTBOOK");
                }
                Dorneno.GaltaNia.IGaltaNiaContainer diChild = null;
                for (int iRow = 0; iRow < dsBooks.Tables[0].Rows.Count; iRow++)
                {
                    DataRow drRow = dsBooks.Tables[0].Rows[iRow];
                    String sItemKey = DDD.DornenoGlobal.ConvertNullAndTrim(drRow["ITEM_KEY"]);
                    // Each row's container is loaded to read its metadata book and its root
                    // exclusive document book.
                    diChild = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.CONTAINER) as Dorneno.GaltaNia.IGaltaNiaContainer;
                    if (diChild.MetaDataBook != null && diChild.MetaDataBook.ItemKey.Length > 0)
                        drRow["METADATABOOKKEY"] = DDD.DornenoGlobal.ConvertNullAndTrim(diChild.MetaDataBook.ItemKey);
                    if ((sItemKey.Length > 0) && (diParent != null) && String.Compare(diParent.ItemKey, "FOLDER", true) == 0)
                    {
                        if (diChild != null && diChild.RootExclusiveDocumentBook != null)
                        {
                            drRow["EXCLUSIVEDOCUMENTBOOK"] = "1";
                            drRow["EXCLUSIVEDOCUMENTBOOKKEY"] = diChild.RootExclusiveDocumentBook.ItemKey;
                            drRow["HIERARCHICALEXCLUSIVEDOCUMENTBOOK"] = diChild.RootExclusiveDocumentBook.IsHierarchicalBook ? "1" : "0";
                        }
                        else
                            drRow["EXCLUSIVEDOCUMENTBOOK"] = "0";
                    }

                    // Child containers are counted per row. Together with the large-book bit they
                    // decide whether BOOKPROPERTY signals expandable children.
                    Boolean bChildContainers = m_LbApp.Item.HasChildContainers(sItemKey);
                    // NUM1 holds status bits. The bits tested in this loop are 4, 32 and 256, with
                    // meanings given in the comments on those lines.
                    int iBitStatus = DDD.DornenoGlobal.ConvertNullToInt32(drRow["NUM1"]);
                    bool bLargeBook = (iBitStatus & 32) == 32;  // large book
                    // ITEMRIGHTS must hold an integer string. A blank value makes Convert.ToInt32
                    // throw, which aborts the whole method into its catch, and it returns null.
                    int iItemRights = Convert.ToInt32(DDD.DornenoGlobal.ConvertNullAndTrim(drRow["ITEMRIGHTS"]));
                    bool bUserRight = false;
                    bool bTagRight = false;
                    // Every right needs bit 1 set and bit 16 clear. 'A' also sets bTagRight when
                    // bit 4 is clear or bit 64 is set. 'C' does the same with bits 2 and 32. 'R'
                    // never sets bTagRight, and any other code rejects every row. Example with
                    // 'A': rights 5 (bits 1 and 4) gives bUserRight true and bTagRight false;
                    // rights 69 (bits 1, 4 and 64) gives both true.
                    if (sNeededRights == "A")
                    {
                        bUserRight = ((iItemRights & 1) != 0) && ((iItemRights & 16) == 0);
                        if (bUserRight && (((iItemRights & 4) == 0) || ((iItemRights & 64) != 0)))
                            bTagRight = true;
                    }
                    else if (sNeededRights == "C")
                    {
                        bUserRight = ((iItemRights & 1) != 0) && ((iItemRights & 16) == 0);
                        if (bUserRight && (((iItemRights & 2) == 0) || ((iItemRights & 32) != 0)))
                            bTagRight = true;

                    }
                    else if (sNeededRights == "R")
                    {
                        bUserRight = ((iItemRights & 1) != 0) && ((iItemRights & 16) == 0);
                    }
                    else
                        bUserRight = false;

                    if (bUserRight)
                    {
                        try
                        {
                            // The NUM1 bit overrides the rights result. For the specific client
                            // id, the shared-folder bit restores access again.
                            bUserRight = !((iBitStatus & 4) == 4);  // book is for admin users only
                            bool bFolderItemsVisible = (iBitStatus & 256) == 256;  // folder items visible in shared folders
                            if ((ClientApplicationId == "DECOSOFFICELINK") && bFolderItemsVisible)
                            {
                                bUserRight = true;
                            }
                        }
                        catch
                        {
                            // A failure while reading the status bits keeps the book visible
                            // rather than hiding it.
                            bUserRight = true;
                        }
                    }
                    // BOOKPROPERTY values: 1 means tag right with usable child containers, 0 means
                    // tag right without them, 3 means no tag right but usable children, 2 means
                    // neither. Children count as usable only when they exist and the book is not a
                    // large book.
                    if (!bUserRight)
                        drRow.Delete();
                    else if (bTagRight)
                    {
                        if (bChildContainers && !bLargeBook)
                            drRow["BOOKPROPERTY"] = 1;
                        else
                            drRow["BOOKPROPERTY"] = 0;
                    }
                    else if (bChildContainers && !bLargeBook)
                        drRow["BOOKPROPERTY"] = 3;
                    else
                        drRow["BOOKPROPERTY"] = 2;
                }

                if (sCacheKey.Length > 0)
                {
                    try
                    {
                        // Written with schema, so the cache read at the top of the method restores
                        // column types. What is cached is this user's filtered result, with
                        // BOOKPROPERTY already set.
                        StringWriter swXml = new StringWriter();
                        dsBooks.WriteXml(swXml, XmlWriteMode.WriteSchema);
                        m_LbApp.Cache.Add(swXml.ToString(), sCacheKey, sDependency, sUserName, null);
                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                    }
                }
                return dsBooks;
            }
            catch (Exception e)
            {
                LogError("GetBooks", e);
                return null;
            }
        }


        /// <summary>
        /// Loads a profile by key and returns its field table's DataSet. The flags choose the
        /// profile type: list only gives List, form only gives Form, both or neither give Standard.
        /// An empty key, or a load failure, returns null.
        /// </summary>
        public DataSet GetItemProfileByKey(String sItemProfileKey, bool bListView, bool bFormView)
        {
            DataSet dsFields = null;
            try
            {
                if (!string.IsNullOrEmpty(sItemProfileKey))
                {
                    DDD.DornenoProfile.ProfileType oPT = DDD.DornenoProfile.ProfileType.Standard;
                    if (bListView && !bFormView)
                        oPT = DDD.DornenoProfile.ProfileType.List;
                    else if (!bListView && bFormView)
                        oPT = DDD.DornenoProfile.ProfileType.Form;
                    DDD.DornenoProfile oProfile = new DDD.DornenoProfile(m_LbApp, sItemProfileKey, oPT);
                    oProfile.Load();
                    dsFields = oProfile.ProfileDataTable.DataSet;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dsFields;
        }

        /// <summary>
        /// Opens the database connection for the menu XML build and closes it afterwards. The inner
        /// method catches errors from the build itself and from caching the result.
        /// </summary>
        public String GetBooksAsXML(string sParentKey, string sUserName, string sNeededRights)
        {
            m_LbApp.DataConn.OpenDatabaseConnection();
            StringBuilder sbOut = new StringBuilder();
            GetBooksAsXML(sParentKey, sUserName, sNeededRights, ref sbOut);
            m_LbApp.DataConn.CloseDatabaseConnection();
            return sbOut.ToString();
        }

        /// <summary>
        /// Produces menu-style books XML for the parent, cached per parent, user and right with a
        /// BOOK dependency. A cached value is appended to sbOutput as is, without touching the
        /// database.
        /// </summary>
        private void GetBooksAsXML(String sParentKey, String sUserName, String sNeededRights, ref StringBuilder sbOutput)
        {
            String sCacheKey = "DDXMLMENU_" + sParentKey + "_" + sUserName + "_" + sNeededRights;
            string sResult = m_LbApp.Cache.Get(sCacheKey, sUserName);

            if (sResult.Length > 0)
            {
                sbOutput.Append(sResult);
                return;
            }

            try
            {
                m_LbApp.Item.GetBooksAsXML(sParentKey, sUserName, sNeededRights, ref sbOutput, Dorneno.DornenoApp.Item.BooksXmlStyle.Menu);
                // The whole builder is cached, so it must arrive empty, as the public overload
                // ensures. Otherwise earlier text would be stored under this key too.
                m_LbApp.Cache.Add(sbOutput.ToString(), sCacheKey, "BOOK", sUserName, null);
            }
            catch (Exception e)
            {
                LogError("GetBooksAsXML", e);
            }
        }

        /// <summary>
        /// Reads the creator's user name from the blob row, resolves it to a user key and returns
        /// that user's full name. Any failure, including an unknown blob, returns an empty string.
        /// </summary>
        public String GetAuthor(String sItemKey)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNiaBlob diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                diD.Application = m_LbApp;
                String sAuthor = diD.ItemDataRow["ITEM_CREATED_BY"].ToString();
                String sAuthorKey = "";
                Dorneno.EvdaBex.DornenoUser.FindUserByName(m_LbApp, sAuthor, out sAuthorKey);
                Dorneno.GaltaNias.OGaltaNiaUser diAuthor = new Dorneno.GaltaNias.OGaltaNiaUser(sAuthorKey);
                diAuthor.Application = m_LbApp;
                return diAuthor.FullName();
            }
            catch (Exception ex)
            {
                LogError("GetAuthor", ex);
                return String.Empty;
            }

        }

        //Search parameters:
        //query: xml structure whose child nodes that are item fields are used as filter; may be empty
        //bookKey: keys of the books to be searched (separated by |); "ALL" uses the default books set in the configuration
        //bookType: itemtype of book (e.g. DocumentBook, AddressBook, ContactBook)
        public String SearchDocuments(String sBookType, String sBookKey, String sQuery, long lMaxResults)
        {
            // Builds a WHERE clause that limits results to viewable books of the given type, adds
            // field filters from the query XML, and runs it through GetListItems. Matching rows
            // come back as XML without schema; no match gives an empty string. Books the user may
            // not view, or that do not exist, are left out of the IN list without notice.
            string sSql = string.Empty;

            try
            {
                m_LbApp.Cache.Rights.CacheAllUserRights();
                if (string.Compare(sBookKey, "ALL", true) == 0)
                    sBookKey = GetConfigSetting("DEFAULTBOOKS_" + sBookType, string.Empty);
                if (sBookKey.Length == 0)
                {
                    LogError("SearchDocuments", "No book key passed, and no default book set defined for itemtype " + sBookType);
                    return string.Empty;
                }
                else
                {
                    String[] sBookKeys = sBookKey.Split('|');

                    // Opens the IN list of parent books. The loop adds to it and the line after
                    // the loop closes it.
                    sSql = " A.IT_PARENT_KEY IN (";
                    int iNumBooks = 0;

                    // One container object is reused. Setting ItemKey on each pass points it at
                    // the next book before Exists and Rights are read.
                    Dorneno.GaltaNias.OGaltaNiaContainer diBook = new Dorneno.GaltaNias.OGaltaNiaContainer();
                    diBook.Application = m_LbApp;
                    for (int iBooks = 0; iBooks < sBookKeys.Length; iBooks++)
                    {
                        diBook.ItemKey = sBookKeys[iBooks];
                        if (diBook.Exists && diBook.Rights.MayView)
                        {
                            if (iNumBooks > 0)
                                sSql += ",";
                            // Each key is SQL-encoded before concatenation. The comma is only
                            // written once at least one book has been accepted.
                            sSql += m_LbApp.DataConn.SqlEncode(sBookKeys[iBooks]);
                            iNumBooks++;
                        }
                    }

                    sSql += ") AND A.ITEMTYPE_KEY = " + m_LbApp.DataConn.SqlEncode(sBookType) + 
                        " AND A.ITEM_DELETED IS NULL ";

                    // Only child elements whose upper-cased names are item fields become filters;
                    // other elements are ignored. A null document applies no field filter.
                    XmlDocument xQuery = DDD.DornenoGlobal.CreateXmlDocument(sQuery, true, true);
                    Dorneno.EvdaBex.DornenoFilter dfDocuments = new Dorneno.EvdaBex.DornenoFilter(m_LbApp);

                    Boolean bFilter = false;
                    if (xQuery != null)
                    {
                        foreach (XmlNode xnField in xQuery.DocumentElement.ChildNodes)
                        {
                            String sField = xnField.Name.ToUpper().Trim();
                            if (m_LbApp.Item.IsItemField(sField))
                            {
                                dfDocuments.AddFilter(sField, xnField.InnerText);
                                bFilter = true;
                            }

                        }
                    }

                    // GetFilterSQL renders the collected field filters against alias A and is
                    // appended after a literal AND.
                    if (bFilter)
                    {
                        sSql += "AND ";
                        sSql += dfDocuments.GetFilterSQL("A");
                    }

                    // Expands the configured item field list into 'A.'-prefixed columns and
                    // removes 'A.ITEM_KEY,'. The select list is then prefixed with B.ITEM_KEY AS
                    // ITEM_KEY1.
                    String[] sFields = m_LbApp.Item.ItemFields.Replace(" ", "").Split(',');
                    String sItemFields = "A." + string.Join(", A.", sFields);
                    sItemFields = sItemFields.Replace("A.ITEM_KEY,", "");

                    DataSet dsRet = null;
                    // A zero or negative maximum falls back to MAX_RECORDS. GetListItems may still
                    // lower it to 50 when no real filter was applied.
                    if (lMaxResults <= 0)
                        lMaxResults = MAX_RECORDS;
                    // A non-empty process name makes GetListItems add DISTINCT and, for item types
                    // with blob relations, join alias B and apply that process's extension filter.
                    dsRet = GetListItems("B.ITEM_KEY AS ITEM_KEY1, " + sItemFields, sSql, "DECOSOFFICELINK", false, string.Empty, lMaxResults, null);

                    // A result with no rows gives an empty string rather than an empty XML
                    // document.
                    if (dsRet.Tables.Count > 0 && dsRet.Tables[0].Rows.Count > 0)
                    {
                        StringWriter sw = new StringWriter();
                        dsRet.WriteXml(sw);
                        return sw.ToString();
                    }
                    else
                        return string.Empty;
                }
            }
            catch (Exception e)
            {
                LogError("SearchDocuments", e);
                return string.Empty;
            }
        }



        /// <summary>
        /// Walks up two levels. The blob's own IT_SEQUENCE and its parent's IT_SEQUENCE are read;
        /// the parent key is first corrected for personal book keys. The parent's own parent
        /// supplies the name from TEXT1. Any missing level throws and returns an empty string.
        /// </summary>
        public String GetDocumentTitle(String sItemKey)
        {
            try
            {
                // get document title containing the containername and sequences (\<book sequence>\<document sequence>)
                Dorneno.GaltaNia.IGaltaNiaBlob diD = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB)) as Dorneno.GaltaNia.IGaltaNiaBlob;
                diD.Application = m_LbApp;
                String sDocumentSequence = diD.ItemDataRow["IT_SEQUENCE"].ToString();
                String sDocumentParentKey = diD.ItemDataRow["IT_PARENT_KEY"].ToString();
                CorrectPersonalDocumentBookKey(ref sDocumentParentKey);
                Dorneno.GaltaNias.OGaltaNiaDocument diT = new Dorneno.GaltaNias.OGaltaNiaDocument(sDocumentParentKey);
                diT.Application = m_LbApp;
                String sBookSequence = diT.ItemDataRow["IT_SEQUENCE"].ToString();
                Dorneno.GaltaNias.OGaltaNiaContainer diB = new Dorneno.GaltaNias.OGaltaNiaContainer(diT.ItemDataRow["IT_PARENT_KEY"].ToString());
                diB.Application = m_LbApp;
                String sBookName = diB.ItemDataRow["TEXT1"].ToString().TrimEnd();

                return sBookName + "\\" + DDD.DornenoGlobal.ConvertStrToNum(sBookSequence).ToString() + "\\" + DDD.DornenoGlobal.ConvertStrToNum(sDocumentSequence).ToString();  //Converting to number is done to eliminate possible 0

            }
            catch (Exception e)
            {
                LogError("GetDocumentTitle", e);
                return String.Empty;
            }

        }

        /// <summary>
        /// Builds and runs the list query over ITEM alias A. Unfiltered listings are capped at 50
        /// rows, and parent conditions are rewritten for personal and hierarchical books. Required
        /// columns are added, blob rows (alias B) are joined with an extension filter when a
        /// process name is given, and applies-to, processed-state and large-book range conditions
        /// are appended. Plugin books skip the SQL and return their own data set. Otherwise an
        /// index hint and a provider row limit are added before execution. A null field list or any
        /// failure returns null.
        /// </summary>
        public DataSet GetListItems(String sFields, String sFilter, String sProcessName, bool bIsSaveForm, String sExternalFilterSql, long lMaxRecords, Dorneno.EvdaBex.DornenoFilter externalFilter)
        {
            try
            {
                if (sFields != null)
                {
                    // Address-contact lookup mode uses a three-table FROM (ITEM A, ITEM I, ITEMREL
                    // R) with the caller's filter, and no DISTINCT, ORDER BY, alias prefixing or
                    // blob join. CONTACT_COMPANY is renamed to COMPANY on the way in, and COMPANY1
                    // back to CONTACT_COMPANY on the way out.
                    bool bAddressContactLookupProcessName = String.Compare(sProcessName, "ADDRESSCONTACTLOOKUP") == 0;
                    // FilterApplied is false when every condition is on IT_PARENT_KEY,
                    // ITEMTYPE_KEY, ITEM_DELETED, ARCHIVED or ITEM_APPLIES_TO. Such a listing is
                    // limited to 50 rows, whatever the caller passed.
                    if (!FilterApplied(sFilter))
                        lMaxRecords = 50;
                    if (bAddressContactLookupProcessName)
                    {
                        sFilter = sFilter.Replace("CONTACT_COMPANY", "COMPANY");
                        sFields = sFields.Replace("CONTACT_COMPANY", "COMPANY");
                    }
                    // Personal book literals in the filter are upper-cased before the parent key
                    // is read from the same text.
                    CorrectPersonalDocumentBookKey(ref sFilter);
                    String sParentKey = string.Empty;
                    // The parent key is taken from the filter text. 'IT_PARENT_KEY = '' must
                    // appear after position 0; the 'A.IT_PARENT_KEY = '' prefix is removed, and
                    // the first 32 characters that remain, trimmed, become sParentKey. If fewer
                    // characters remain, Substring throws and the method returns null.
                    if (sFilter != null && sFilter.IndexOf("IT_PARENT_KEY = '") > 0)
                    {
                        sParentKey = sFilter.Replace("A.IT_PARENT_KEY = '", "");
                        sParentKey = DDD.DornenoGlobal.ConvertNullAndTrim(sParentKey.Substring(0, 32));
                    }
                    // For a hierarchical parent book, the single parent condition becomes an IN
                    // list of every sub-book the user holds the right for. The right is 'A' on
                    // save forms and 'R' otherwise.
                    sFilter = IncludeSubBooksKeysInFilter(sParentKey, sFilter, bIsSaveForm ? "A" : "R");

                    String sQuery = "SELECT";
                    // Only non-empty process names outside address-contact lookup select DISTINCT.
                    // GetLimitedRecordsQuery looks for the word DISTINCT to place TOP on SQL
                    // Server.
                    if (sProcessName != null && sProcessName.Length > 0 && !bAddressContactLookupProcessName)  //preventing count distinct
                    {
                        sQuery += " DISTINCT";
                    }
                    // 'A.*' is expanded to the explicit column list, so the alias handling and
                    // required-column checks below can see each column.
                    if (sFields == "A.*")
                    {
                        String[] sFieldNames = m_LbApp.Item.ItemFields.Replace(" ", "").Split(',');
                        sFields = "A." + string.Join(", A.", sFieldNames);
                    }
                    // The archived condition for alias A is added to the filter itself, so it also
                    // reaches the index-hint search and both WHERE branches.
                    sFilter += m_LbApp.Item.ItemArchivedCond(string.Empty, "A");

                    if (bAddressContactLookupProcessName)
                    {
                        sQuery = sQuery + " " + sFields + " FROM ITEM A, ITEM I, ITEMREL R";
                    }
                    else
                    {
                        // Bare item columns get the A. prefix, function column names are adjusted
                        // for the provider, and duplicates are dropped.
                        sFields = AddItemTableAliasToFieldsList(sFields, "A");
                        // ITEM_KEY and IT_SEQUENCE are placed before the caller's columns when
                        // missing. IT_SEQUENCE is also used by the ORDER BY and by the large-book
                        // range.
                        if (sFields.IndexOf("A.ITEM_KEY") < 0) //always required
                            sQuery += " A.ITEM_KEY,";
                        if (sFields.IndexOf("A.IT_SEQUENCE") < 0) //always required
                            sQuery += " A.IT_SEQUENCE,";
                        sQuery = sQuery + " " + sFields + " FROM ITEM A";
                    }

                    if (bAddressContactLookupProcessName)
                        sQuery = sQuery + " WHERE " + sFilter;
                    else
                        if (!sProcessName.Equals("") && HasBlobRelation(ExtractItemType(sFilter)))
                        {
                            // Alias B holds the blob children: undeleted BLOB items whose parent
                            // is the listed item. One listed item can repeat once per blob, which
                            // the DISTINCT above collapses.
                            sQuery = sQuery + ", ITEM B WHERE A.ITEM_KEY = B.IT_PARENT_KEY AND " + sFilter +
                                " AND B.ITEMTYPE_KEY = 'BLOB' AND B.ITEM_DELETED IS NULL";

                            //Now see if we need to filter on extension
                            ClientApp oClientApp;
                            // The process's extension list becomes one LIKE per extension on
                            // SUBJECT2, upper-cased where the provider needs it. Example:
                            // 'XLS|XLSX' gives (SUBJECT2 LIKE '%.XLS' OR SUBJECT2 LIKE '%.XLSX').
                            String sExtension = GetExtensionByProcess(sProcessName, out oClientApp);
                            if (!sExtension.Equals(""))
                            {
                                String[] sExts = sExtension.Split('|');
                                String sExt = "";
                                foreach (String sE in sExts)
                                {
                                    if (!sExt.Equals(""))
                                        sExt += " OR ";
                                    sExt += m_LbApp.DataConn.UpperWhenNeeded("B.SUBJECT2") + " LIKE '%." + sE.ToUpper() + "'";
                                }

                                // When an extension filter applies, blob rows with BOL1 set are
                                // excluded. For ClientApp.Word, rows with BOL8 set are excluded as
                                // well.
                                sQuery = sQuery + " AND (B.BOL1 = '0' OR B.BOL1 IS NULL) AND (" + sExt + ")";
                                if (oClientApp == ClientApp.Word)
                                    sQuery += "\tAND (B.BOL8 = '0' OR B.BOL8 IS NULL)";
                            }

                        }
                        else
                            sQuery = sQuery + " WHERE " + sFilter;
                    String sDefaultGroup = m_LbApp.DataConn.SqlFirstString("SELECT PROFILE_NAME FROM USERPROFILE WHERE USERPROFILE_KEY=" + m_LbApp.DataConn.SqlEncode(m_LbApp.User.UserProfileKey));
                    // Users who are not admins get the applies-to condition for alias A.
                    // IsAdminUser(false) decides who counts as admin.
                    if(!m_LbApp.User.IsAdminUser(false))
                        sQuery += m_LbApp.Item.ItemAppliesToCond(string.Empty, "A");
                    // On save forms for books whose handled items are read-only, users without the
                    // right to edit processed items only see rows whose PROCESSED is 'N' or null.
                    if (AreHandledItemsReadOnly(sParentKey) && !m_LbApp.User.MayEditProcessedItem && bIsSaveForm)
                    {
                        sQuery += " AND (" + m_LbApp.DataConn.UpperWhenNeeded("A.PROCESSED") + " = 'N' OR A.PROCESSED IS NULL)";
                    }
                    // The large-book range applies only when there is no external filter with
                    // conditions and a parent key was found in the filter.
                    if ((externalFilter == null || ((externalFilter != null) && !externalFilter.HasFilter())) && !string.IsNullOrEmpty(sParentKey))
                    {
                        Dorneno.GaltaNia.IGaltaNiaContainer diParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.CONTAINER) as Dorneno.GaltaNia.IGaltaNiaContainer;
                        if (diParent.IsLargeBook)
                        {
                            // CalculateCharRange adjusts the bounds and the range by reference.
                            // Only sequences from the adjusted maximum up to maximum plus
                            // CharRange are listed. Example: if after the call iMaxSequence is
                            // 1000 and iCharRange is 500, the condition is IT_SEQUENCE >= 1000 AND
                            // < 1500.
                            int iMaxSequence = diParent.MaxSequence;
                            int iMinSequence = diParent.MinSequence;
                            int iRange = 0; // Can be positive or negative
                            int iCharRange = m_LbApp.Config.CharRange;
                            Dorneno.EvdaBex.DornenoGlobal.CalculateCharRange(ref iCharRange, ref iMinSequence, ref iMaxSequence, ref iRange);
                            sQuery += " AND (A.IT_SEQUENCE >= " + iMaxSequence.ToString() + " AND A.IT_SEQUENCE < " + (iMaxSequence + iCharRange).ToString() + ")";
                        }
                    }
                    if (!bAddressContactLookupProcessName)  //address contact lookup does not work with an order clause
                        sQuery += " ORDER BY A.IT_SEQUENCE DESC";

                    DataSet dsBlobItems = new DataSet("ITEM");
                    // Plugin-typed books build their data through the book object, and sQuery is
                    // not used on this path. An external filter's field and value pairs are added
                    // to the book's filter; otherwise the raw external SQL filter is set.
                    if (m_LbApp.UsePluginType(sParentKey))
                    {
                        //cannot construct this type generically because otherwise we cannot pass constructor parameters
                        Dorneno.GaltaNia.IGaltaNiaContainer diBook = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.EvdaBex.DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sParentKey, typeof(Dorneno.GaltaNia.IGaltaNiaContainer), m_LbApp);

                        if (diBook != null)
                        {
                            if (externalFilter != null && externalFilter.FilterFields != null)
                            {
                                // FilterFields and FilterValues are read as parallel arrays and
                                // must be the same length.
                                for (int i = 0, l = externalFilter.FilterFields.Length; i < l; i++)
                                {
                                    diBook.Filter.AddFilter(externalFilter.FilterFields[i], externalFilter.FilterValues[i]);
                                }
                            }
                            else
                                diBook.Filter.FilterSql = sExternalFilterSql;
                            // Loads the book's rows using its second item type and its relation
                            // type. The result is then read from ItemDataSet.
                            diBook.SetItemFromParent(diBook.ItemType2, diBook.RelType);
                        }
                        return diBook.ItemDataSet;
                    }
                    else
                    {

                        // Index hint choice: first a hint found for alias A, then one found
                        // without an alias. If neither exists, the unique item key index is used
                        // when the filter names a single ITEM_KEY, else the parent-key-deleted
                        // index. Address-contact lookups keep the item parent key index.
                        String sIndexHint = String.Empty;
                        Dorneno.DornenoApp.Db.Index eDefaultIndex = Dorneno.DornenoApp.Db.Index.ItemParentKey;

                        if (!bAddressContactLookupProcessName)
                        {
                            sIndexHint = m_LbApp.DataConn.FindBestIndexHint(sFilter, "A");
                            if (sIndexHint.Length == 0)
                                sIndexHint = m_LbApp.DataConn.FindBestIndexHint(sFilter, string.Empty);
                            if (sIndexHint.Length == 0)
                                eDefaultIndex = sFilter.IndexOf("ITEM_KEY = '") >= 0 ? Dorneno.DornenoApp.Db.Index.ItemKeyUnique : Dorneno.DornenoApp.Db.Index.ItemParentKeyDeleted;
                        }
                        if (sIndexHint.Length == 0)
                            sQuery = m_LbApp.DataConn.AddIndexHint(sQuery, eDefaultIndex, "A");
                        else
                            sQuery = m_LbApp.DataConn.AddIndexHint(sQuery, sIndexHint, "A");
                        // The row limit is applied after the hint, so the provider-specific limit
                        // syntax wraps the final SQL text.
                        sQuery = GetLimitedRecordsQuery(sQuery, lMaxRecords);
                        // Parameter parsing is switched on for this one query and the earlier
                        // setting restored afterwards. The restore only runs when SqlQuery returns
                        // normally.
                        bool bDisableParsing = m_LbApp.Config.DisableSqlParameterParsing;
                        if (bDisableParsing)
                            m_LbApp.Config.DisableSqlParameterParsing = false;
                        m_LbApp.DataConn.SqlQuery(sQuery, dsBlobItems, "ITEM");
                        if (bDisableParsing)
                            m_LbApp.Config.DisableSqlParameterParsing = true;
                        // In profiling mode the final SQL text is written to Trace.
                        if (m_LbApp.Config.IsProfiling)
                            System.Diagnostics.Trace.WriteLine("Search query: " + sQuery);
                    }
                    if (bAddressContactLookupProcessName)
                    {
                        if (dsBlobItems != null && dsBlobItems.Tables.Count > 0)
                        {
                            // Restores the name the client expects for the company column it asked
                            // for as CONTACT_COMPANY.
                            int iIndex = dsBlobItems.Tables[0].Columns.IndexOf("COMPANY1");
                            if (iIndex >= 0)
                                dsBlobItems.Tables[0].Columns[iIndex].ColumnName = "CONTACT_COMPANY";
                        }
                    }

                    return dsBlobItems;
                }
            }
            catch (Exception ex)
            {
                LogError("GetListItems",ex);
            }
            return null;
        }

        /// <summary>
        /// Reads the quoted value that follows "A.ITEMTYPE_KEY = '" in the filter. Example:
        /// "A.ITEMTYPE_KEY = 'DOCUMENT' AND ..." gives DOCUMENT. Alias, spacing and quote must
        /// match exactly, otherwise the result is empty. Errors are traced and also give empty.
        /// </summary>
        private String ExtractItemType(String sFilter)
        {
            String sType = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sFilter))
                {
                    int iPos = sFilter.IndexOf("A.ITEMTYPE_KEY = '");
                    if (iPos >= 0)
                    {
                        iPos += ("A.ITEMTYPE_KEY = '").Length;
                        int iEnd = sFilter.IndexOf("'", iPos + 1);
                        sType = sFilter.Substring(iPos, iEnd - iPos);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sType;
        }

        /// <summary>
        /// True when the item type is in the pipe-delimited FileMainItemTypes. Pipes on both sides
        /// of the probe prevent partial matches, for example a type that is a prefix of another
        /// type.
        /// </summary>
        private Boolean HasBlobRelation(String sItemType)
        {
            bool bIsDocument = false;
            try
            {
                bIsDocument = !string.IsNullOrEmpty(sItemType) && !(m_LbApp.FileMainItemTypes.IndexOf("|" + sItemType + "|") < 0);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bIsDocument;
        }

        /// <summary>
        /// Normalises a comma-separated select list. It upper-cases the list, switches FUNCTION and
        /// DFUNCTION suffixes to the provider's form, prefixes bare item columns with the alias,
        /// and drops exact duplicates in first-seen order. Example with alias A on SQL Server,
        /// where SUBJECT1 is an item column: 'subject1, x.text1, myfunction, SUBJECT1' becomes
        /// 'A.SUBJECT1, X.TEXT1, MYDFUNCTION'.
        /// </summary>
        private String AddItemTableAliasToFieldsList(String sFields, String sTableAlias)
        {
            //Create field list
            String[] sSplitFields = sFields.ToUpper().Split(',');
            List<String> lSplFields = new List<String>();

            // The alias is given a trailing dot here, so callers may pass either 'A' or 'A.'.
            if (!sTableAlias.EndsWith("."))
                sTableAlias += ".";
            // Wrapping the list in commas and removing spaces allows an exact ',NAME,' probe, so
            // SUBJECT does not match SUBJECT1.
            String sItemFieldList = ("," + m_LbApp.Item.ItemFields + ",").Replace(" ", string.Empty);
            for (int iSF = 0; iSF < sSplitFields.Length; iSF++)
            {
                String sFldName = sSplitFields[iSF].Trim();
                // SQL Server columns use the DFUNCTION suffix and other providers use FUNCTION.
                // Names already in the right form are left alone.
                if (sFldName.EndsWith("FUNCTION"))
                {
                    //Correct the function name according to the database type
                    if (m_LbApp.DataConn.DbType == Dorneno.DornenoApp.Db.DbProvider.SqlServer && !sFldName.EndsWith("DFUNCTION"))
                        sFldName = sFldName.Replace("FUNCTION", "DFUNCTION");
                    else if (m_LbApp.DataConn.DbType != Dorneno.DornenoApp.Db.DbProvider.SqlServer && sFldName.EndsWith("DFUNCTION"))
                        sFldName = sFldName.Replace("DFUNCTION", "FUNCTION");
                }
                // Names that already contain a dot, and names that are not item columns such as
                // expressions or aliases from other tables, keep their text.
                if (sFldName.Length > 0 && sFldName.IndexOf('.') < 0 && sItemFieldList.IndexOf("," + sFldName + ",") >= 0)
                    sFldName = sTableAlias + sFldName;
                if (!lSplFields.Contains(sFldName))
                    lSplFields.Add(sFldName);
            }
            return string.Join(", ", lSplFields.ToArray());
        }

        /// <summary>
        /// For a hierarchical book, replaces the exact text 'IT_PARENT_KEY = &lt;encoded key&gt;'
        /// in the filter with an IN list of every sub-book key the user holds sNeededRight on, plus
        /// the book itself. An empty key, a non-hierarchical book, no sub-books, or a filter
        /// without that exact text leaves the filter unchanged.
        /// </summary>
        private String IncludeSubBooksKeysInFilter(String sBookKey, String sFilter, String sNeededRight)
        {
            try
            {
                if (sBookKey.Length > 0)
                {
                    Dorneno.GaltaNia.IGaltaNiaContainer diLB = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.CONTAINER) as Dorneno.GaltaNia.IGaltaNiaContainer;
                    if (diLB != null && diLB.IsHierarchicalBook)
                    {
                        String sAllSubKeys = m_LbApp.Item.GetPossibleHierachicalBookKeys(sBookKey, String.Empty, String.Empty, sNeededRight);
                        if (sAllSubKeys.Length > 0)
                        {
                            // The book's own encoded key is added to the sub-book list, so its
                            // direct children stay in the result.
                            DDD.DornenoGlobal.AddStringToList(ref sAllSubKeys, m_LbApp.DataConn.SqlEncode(sBookKey), ", ");
                            String sNewFilter = "IT_PARENT_KEY IN (" + sAllSubKeys + ")";
                            sFilter = sFilter.Replace("IT_PARENT_KEY = " + m_LbApp.DataConn.SqlEncode(sBookKey), sNewFilter);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sFilter;
        }

        /// <summary>
        /// Adds a row limit in the provider's syntax. SQL Server inserts TOP n after SELECT or
        /// SELECT DISTINCT, MySQL and PostgreSQL append LIMIT n, and Oracle wraps the query and
        /// filters on ROWNUM. Other providers leave the result empty, and a failure returns the
        /// query unchanged. Example for SQL Server with n = 50: 'SELECT DISTINCT A.ITEM_KEY ...'
        /// becomes 'SELECT DISTINCT TOP 50 A.ITEM_KEY ...'.
        /// </summary>
        private String GetLimitedRecordsQuery(String sSql, long lMaxRecords)
        {
            String sReturn = String.Empty;
            try
            {
                switch (m_LbApp.DataConn.DbType)
                {
                    case Dorneno.DornenoApp.Db.DbProvider.SqlServer:
                        if (sSql.IndexOf("DISTINCT") > -1)
                        {
                            // Eight is the length of 'DISTINCT'. The text after that word is kept,
                            // so the result reads 'SELECT DISTINCT TOP n' followed by the column
                            // list.
                            sReturn = "SELECT DISTINCT TOP " + DDD.DornenoGlobal.ConvertNumToStr(lMaxRecords) + sSql.Substring(sSql.IndexOf("DISTINCT") + 8);
                        }
                        else
                            sReturn = "SELECT TOP " + DDD.DornenoGlobal.ConvertNumToStr(lMaxRecords) + sSql.Substring(6);
                        break;
                    case Dorneno.DornenoApp.Db.DbProvider.MySql:
                    case Dorneno.DornenoApp.Db.DbProvider.PostgreSQL:
                        sReturn = sSql + " LIMIT " + DDD.DornenoGlobal.ConvertNumToStr(lMaxRecords);
                        break;
                    case Dorneno.DornenoApp.Db.DbProvider.Oracle:
                        sReturn = "SELECT * FROM (" + sSql + ") WHERE ROWNUM <= " + DDD.DornenoGlobal.ConvertNumToStr(lMaxRecords);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                LogError("GetLimitedRecordsQuery",ex);
                sReturn = sSql;
            }
            return sReturn;
        }


        /// <summary>
        /// Builds a ProfileKey and BookName table for a hierarchical book. Each key in sProfileKeys
        /// becomes a row. Then the hierarchy path is walked, with the book itself added at the end,
        /// and the first book whose profile matches a key supplies that row's name from TEXT1.
        /// Profiles on the path that are not in sProfileKeys are added as rows too. Row order
        /// follows Hashtable enumeration, which is unspecified. Returns null when any argument is
        /// empty.
        /// </summary>
        private DataTable PrepareProfileBookDataTable(String sDocumentBookKey, String sProfileKeys, String sHierarchyPath)
        {
            DataTable dtProfile = null;
            try
            {
                if (!string.IsNullOrEmpty(sDocumentBookKey) && !string.IsNullOrEmpty(sProfileKeys) && !string.IsNullOrEmpty(sHierarchyPath))
                {
                    dtProfile = new DataTable("BookProfile");
                    dtProfile.Columns.Add(new DataColumn("ProfileKey", string.Empty.GetType()));
                    dtProfile.Columns.Add(new DataColumn("BookName", string.Empty.GetType()));
                    Hashtable htBooks = new Hashtable();
                    String[] sSplitProfileKeys = sProfileKeys.Split('|');
                    // The book itself is appended to its hierarchy path, so its own profile is
                    // checked last.
                    sHierarchyPath = sHierarchyPath + "|" + sDocumentBookKey;
                    String[] sProfileKey = sHierarchyPath.Split('|');
                    foreach (String sKey in sSplitProfileKeys)
                    {
                        // A duplicate key in sProfileKeys makes Hashtable.Add throw. The catch
                        // then returns the table created above, still without rows.
                        if (sKey.Length > 0)
                            htBooks.Add(sKey, string.Empty);
                    }
                    Dorneno.GaltaNia.IGaltaNiaContainer diBook = null;
                    String sProfile = string.Empty;
                    foreach (String sBookKey in sProfileKey)
                    {
                        if (sBookKey.Length > 0)
                        {
                            diBook = new Dorneno.GaltaNias.OGaltaNiaContainer(sBookKey, m_LbApp);
                            sProfile = diBook.ItemProfileKey;
                            // Only the last segment of a pipe-separated profile key is compared.
                            // Because the test is IndexOf > 0, a key that starts with '|' is kept
                            // whole.
                            if (sProfile.IndexOf("|") > 0)
                                sProfile = sProfile.Substring(sProfile.LastIndexOf("|") + 1);
                            // A row that already has a book name keeps it, so the first book on
                            // the path with that profile wins.
                            if (DDD.DornenoGlobal.ConvertNullAndTrim(htBooks[sProfile]).Length == 0)
                                htBooks[sProfile] = DDD.DornenoGlobal.ConvertNullAndTrim(diBook.ItemDataRow["TEXT1"]);
                        }

                    }
                    DataRow drRow = null;
                    foreach (DictionaryEntry de in htBooks)
                    {
                        drRow = dtProfile.NewRow();
                        drRow["ProfileKey"] = de.Key;
                        drRow["BookName"] = de.Value;
                        dtProfile.Rows.Add(drRow);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtProfile;
        }

        /// <summary>
        /// Returns a copy of the book's list or form profile fields, adjusted for the client. It
        /// may insert FOLDERTABS for folder list views and ITEM_APPLIES_TO for forms, decides
        /// whether an existing ITEM_APPLIES_TO row stays, and normalises default values. It appends
        /// the memo field when shown in forms, removes ARCHIVED and, for forms, SEQUENCE. For
        /// hierarchical books it adds a BookProfile table. Working on a copy leaves the profile
        /// object's own table untouched.
        /// </summary>
        public DataSet GetItemProfile(String sDocumentBookKey, bool bListView, bool bFormView)
        {
            DDD.DornenoProfile oProfile;
            DataSet dsFields = null;
            CorrectPersonalDocumentBookKey(ref sDocumentBookKey);
            try
            {
                Dorneno.GaltaNias.OGaltaNiaContainer diB = new Dorneno.GaltaNias.OGaltaNiaContainer(sDocumentBookKey, m_LbApp);
                String sProfile = diB.ItemProfileKey;
                // A book without its own profile uses the default profile for its ItemType2,
                // upper-cased.
                if (sProfile.Length == 0)
                    sProfile = DDD.DornenoProfile.GetDefaultProfileByType(m_LbApp.Item.GetItemType2(sDocumentBookKey).ToUpper());

                // bListView chooses List. Otherwise Form is used, even when bFormView is false.
                if (bListView)
                    oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.List);
                else
                    oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.Form);

                DataTable dtHierarchy = null;
                //Hierarchical book profile
                if(diB.IsHierarchicalBook)
                {                    
                    // Only the profile key resolved above is passed. The table therefore lists
                    // that profile plus any other profiles found on the hierarchy path.
                    dtHierarchy = PrepareProfileBookDataTable(sDocumentBookKey, sProfile, diB.HierarchyPath);
                }
                
                dsFields = oProfile.ProfileDataTable.DataSet.Copy();
                if (dsFields.Tables.Count > 0 && dsFields.Tables[0].Rows.Count > 0)
                {
                    if (String.Compare(m_LbApp.Item.GetItemType2(sDocumentBookKey), Dorneno.GaltaNia.GaltaNia.FOLDER, true) == 0)
                        if (!oProfile.Contains("FOLDERTABS") && sDocumentBookKey.Length != 0 && bListView && !m_LbApp.Config.HideFolderTabsInLinkScreen)
                        {
                            DataRow dr = dsFields.Tables[0].NewRow();
                            dr["FIELD"] = "FOLDERTABS";
                            dr["LIST_SEQUENCE"] = 2;
                            dr["DISPLAY_WIDTH_LIST"] = 10;
                            dr["DECOSSTRING"] = "Tabs";
                            // InsertAt position 2 makes the new row the third row of the table.
                            dsFields.Tables[0].Rows.InsertAt(dr, 2);
                        }
                    // The applies-to field is appended for forms with form sequence 10000. It is
                    // only added for users allowed to see it, not for limited-entry users, and not
                    // for keys starting with PERSONAL_. The key must be longer than nine
                    // characters for the prefix test to pass.
                    if (!oProfile.Contains("ITEM_APPLIES_TO") && bFormView 
                            && m_LbApp.User.ShowItemAppliesToField()
                            && sDocumentBookKey.Length > 9 && sDocumentBookKey.Substring(0, 9) != "PERSONAL_" && !m_LbApp.User.LimitedEntryUser)
                    {
                        DataRow dr = dsFields.Tables[0].NewRow();
                        dr["FIELD"] = "ITEM_APPLIES_TO";
                        dr["TABLE_KEY"] = "ITEM_APPLIES_TO";
                        dr["FORM_SEQUENCE"] = 10000;
                        dr["DISPLAY_WIDTH_FORM"] = 250;
                        dr["TABLEVALUES"] = 1;
                        dr["DECOSSTRING"] = "%ITEMAPPLIESTO%";
                        dsFields.Tables[0].Rows.Add(dr);
                    }
                }

                DataRow drRemoveItemAppliesTo = null;
                // At most one ITEM_APPLIES_TO row is marked for removal: when the user may not see
                // the field, or when it is hidden in the requested view. Removal waits until after
                // the loop, so row indexes stay valid during iteration.
                for (int i = 0; i < dsFields.Tables[0].Rows.Count; i++)
                    if (oProfile.Contains("ITEM_APPLIES_TO") && DDD.DornenoGlobal.ConvertNullAndTrim(dsFields.Tables[0].Rows[i]["FIELD"]).ToUpper() == "ITEM_APPLIES_TO")
                    {
                        dsFields.Tables[0].Rows[i]["TABLE_KEY"] = "ITEM_APPLIES_TO";
                        if (!m_LbApp.User.ShowItemAppliesToField())
                            drRemoveItemAppliesTo = dsFields.Tables[0].Rows[i];
                        if (drRemoveItemAppliesTo == null && bListView && !DDD.DornenoGlobal.ConvertNullToBool(dsFields.Tables[0].Rows[i]["SHOW_IN_LIST"]))
                            drRemoveItemAppliesTo = dsFields.Tables[0].Rows[i];
                        if (drRemoveItemAppliesTo == null && bFormView && !DDD.DornenoGlobal.ConvertNullToBool(dsFields.Tables[0].Rows[i]["SHOW_IN_FORM"]))
                            drRemoveItemAppliesTo = dsFields.Tables[0].Rows[i];
                    }
                    else
                    {
                        String f = DDD.DornenoGlobal.ConvertNullAndTrim(dsFields.Tables[0].Rows[i]["FIELD"]).ToUpper();
                        String defaultValue = DDD.DornenoGlobal.ConvertNullAndTrim(dsFields.Tables[0].Rows[i]["DEFAULTVALUE"]);
                        // Non-macro defaults of fields whose name contains DATE are normalised to
                        // the timestamp string format. Every other default has each '|' turned
                        // into ';'. Example: a stored default 'A|B' becomes 'A;B'.
                        if (defaultValue.Length > 0 && f.IndexOf("DATE") > -1 && !DDD.DornenoGlobal.ConvertNullToBool(dsFields.Tables[0].Rows[i]["DEFAULT_IS_MACRO"]))
                        {
                            defaultValue = DDD.DornenoGlobal.TimestampString(DDD.DornenoGlobal.StringToDate(defaultValue));
                            dsFields.Tables[0].Rows[i]["DEFAULTVALUE"] = defaultValue;
                        }
                        else
                        {
                            dsFields.Tables[0].Rows[i]["DEFAULTVALUE"] = defaultValue.Replace("|", ";");
                        }
                    }
                if (drRemoveItemAppliesTo != null)
                    dsFields.Tables[0].Rows.Remove(drRemoveItemAppliesTo);
                // The memo field is added from its own row values when the profile does not list
                // MEMO and the memo is shown in forms. ItemArray copies values by position, so
                // that row must have the same column layout as the copied table.
                if (!oProfile.Contains("MEMO") && oProfile.MemoField != null && oProfile.MemoField.ShowInForm)
                {
                    dsFields.Tables[0].Rows.Add(oProfile.MemoField.ItemFieldRow.ItemArray);
                }
                // ARCHIVED is removed whenever the profile contains it. SEQUENCE is removed for
                // every form view.
                if (oProfile.Contains("ARCHIVED"))
                    RemoveFieldFromDataSet(dsFields, "ARCHIVED");
                if (bFormView)
                    RemoveFieldFromDataSet(dsFields, "SEQUENCE");
                // The hierarchy table is added last, so Tables[0] stays the field table that
                // callers read.
                if(dtHierarchy != null)
                    dsFields.Tables.Add(dtHierarchy);
                
            }
            catch (Exception ex)
            {
                LogError("GetItemProfile", ex);
            }
            return dsFields;
        }

        /// <summary>
        /// Starts from the default CONTACT list profile, with COMPANY renamed to CONTACT_COMPANY.
        /// If the address book's profile, or the default ADDRESS profile, has a COMPANY field,
        /// every LIST_SEQUENCE is raised by one and that COMPANY row is added with sequence 1. An
        /// empty key returns null. A failure in the address step keeps the contact-only profile.
        /// </summary>
        public DataSet GetAddressContactProfile(String sAddressBookKey)
        {
            DDD.DornenoProfile oProfile;
            DataSet dsOut = null;
            try
            {
                if (sAddressBookKey != null && sAddressBookKey.Length > 0)
                {
                    String sProfile;
                    sProfile = DDD.DornenoProfile.GetDefaultProfileByType("CONTACT");
                    oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.List);
                    int iIndex = oProfile.IndexOf("COMPANY");
                    if (iIndex >= 0)
                    {
                        // The rename matches the column name that GetListItems' address-contact
                        // mode sends back.
                        oProfile.ProfileDataTable.Rows[iIndex]["FIELD"] = "CONTACT_COMPANY";
                    }
                    dsOut = oProfile.ProfileDataTable.DataSet;
                    try
                    {
                        // The address book's profile key may be empty, in which case the default
                        // ADDRESS profile is used.
                        sProfile = m_LbApp.Item.GetItemProfile2(sAddressBookKey);
                        if (sProfile.Length == 0)
                            sProfile = DDD.DornenoProfile.GetDefaultProfileByType("ADDRESS");
                        oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.List);
                        iIndex = oProfile.IndexOf("COMPANY");
                        if (iIndex >= 0)
                        {
                            dsOut.Tables[0].DefaultView.Sort = "LIST_SEQUENCE";
                            foreach (DataRow drSort in dsOut.Tables[0].DefaultView.Table.Rows)
                                drSort["LIST_SEQUENCE"] = DDD.DornenoGlobal.ConvertNullToInt32(drSort["LIST_SEQUENCE"]) + 1;
                            DataRow drRow = dsOut.Tables[0].NewRow();
                            // Every column of the new row is copied by name from the address
                            // profile's COMPANY row, so both tables need the same column names.
                            foreach (DataColumn dc in dsOut.Tables[0].Columns)
                                drRow[dc.ColumnName] = oProfile.ProfileDataTable.Rows[iIndex][dc.ColumnName];
                            drRow["LIST_SEQUENCE"] = "1";
                            dsOut.Tables[0].Rows.Add(drRow);
                            // AcceptChanges marks the edited and added rows as unchanged, so the
                            // returned set carries no pending row states.
                            dsOut.Tables[0].AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError("", ex);
                    }

                }
            }
            catch (Exception e)
            {
                LogError("GetAddressContactProfile",e);
            }

            return dsOut;
        }

        /// <summary>
        /// Removes only the first row whose trimmed, upper-cased FIELD equals sField, so sField
        /// must already be upper case.
        /// </summary>
        private void RemoveFieldFromDataSet(DataSet dsFields, String sField)
        {
            DataRow drRow = null;
            for (int i = 0; i < dsFields.Tables[0].Rows.Count; i++)
                if (DDD.DornenoGlobal.ConvertNullAndTrim(dsFields.Tables[0].Rows[i]["FIELD"]).ToUpper() == sField)
                {
                    drRow = dsFields.Tables[0].Rows[i];
                    break;
                }
            if (drRow != null)
            {
                dsFields.Tables[0].Rows.Remove(drRow);
            }
        }

        /// <summary>
        /// The overload chain fills each missing optional argument with an empty string.
        /// </summary>
        public String GetRelItemFieldValues(String sTargetItemKey, String sSourceItemKey, String sSourceItemType)
        {
            return GetRelItemFieldValues(sTargetItemKey, sSourceItemKey, sSourceItemType, String.Empty);
        }

        public String GetRelItemFieldValues(String sTargetItemKey, String sSourceItemKey, String sSourceItemType, String sPrevResult)
        {
            return GetRelItemFieldValues(sTargetItemKey, sSourceItemKey, sSourceItemType, sPrevResult, String.Empty);
        }

        public String GetRelItemFieldValues(String sTargetItemKey, String sSourceItemKey, String sSourceItemType, String sPrevResult, String sFolderTabKey)
        {
            return GetRelItemFieldValues(sTargetItemKey, sSourceItemKey, sSourceItemType, sPrevResult, sFolderTabKey, String.Empty);
        }

        /// <summary>
        /// With no target but a table book and a source key, a plugin book (or the plugin type of
        /// its parent) may prepare the source key, and that key, possibly changed, is returned.
        /// Otherwise the result is the field values that the target container's form profile
        /// derives from the source item. Errors return an empty string.
        /// </summary>
        public String GetRelItemFieldValues(String sTargetItemKey, String sSourceItemKey, String sSourceItemType, String sPrevResult, String sFolderTabKey, String sTableBookKey)
        {
            String sReturn = String.Empty;
            String sProfile = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(sTargetItemKey) && !String.IsNullOrEmpty(sTableBookKey) && !String.IsNullOrEmpty(sSourceItemKey))
                {
                    try
                    {
                        // The plugin check covers both the table book and the book's parent.
                        if (m_LbApp.UsePluginType(sTableBookKey) || m_LbApp.UsePluginType(m_LbApp.Item.GetItemParent(sTableBookKey)))
                        {
                            Dorneno.GaltaNia.IGaltaNiaContainer parentObj = Dorneno.EvdaBex.DornenoObjectManager.CreateObjectInstanceUsingGlobalVar(sTableBookKey, typeof(Dorneno.GaltaNia.IGaltaNiaContainer), m_LbApp) as Dorneno.GaltaNia.IGaltaNiaContainer;

                            if (parentObj != null)
                            {
                                parentObj.PrepareChildItemForLink(ref sSourceItemKey);
                            }
                        }
                    }
                    catch (Exception ex) { Trace.Write(ex); }

                    return sSourceItemKey;  //nothing to fetch, just return the passed key
                }
                else
                {
                    // A '%NEWITEM%' source key gives an empty result without loading anything.
                    if (sSourceItemKey.EndsWith("%NEWITEM%"))
                        return string.Empty;
                    Dorneno.GaltaNia.IGaltaNiaContainer diTarget = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTargetItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.CONTAINER)) as Dorneno.GaltaNia.IGaltaNiaContainer;

                    sProfile = diTarget.ItemProfileKey;

                    DDD.DornenoProfile oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.Form);
                    sReturn = oProfile.GetRelatedItemFieldValues(sSourceItemKey, sSourceItemType, sPrevResult, sFolderTabKey, sTableBookKey);
                }
            }
            catch (Exception e)
            {
                LogError("GetRelItemFieldValues",e);
            }
            return sReturn;
        }
        public String GetExternalBookList()
        {
            return m_LbApp.Config.ExternalBookList;
        }

        /// <summary>
        /// Thin wrapper around the post code lookup. Failures are logged and return an empty
        /// string.
        /// </summary>
        public String FindPostalCode(String sMinCode, String sMaxCode, long lHouseNum, String sHouseNum)
        {
            String sFoundCode = "";
            try
            {
                Dorneno.DornenoApp.PostCode pcPostCode = new Dorneno.DornenoApp.PostCode(m_LbApp);
                sFoundCode = pcPostCode.FindPostalCode(sMinCode, sMaxCode, lHouseNum, sHouseNum);
            }
            catch (Exception ex)
            {
                LogError("FindPostalCode",ex);
            }
            return sFoundCode;
        }

        /// <summary>
        /// Accepts keys with a prefix before the first '_' and uses only the part after it; for
        /// example 'X_ABC' becomes 'ABC'. Deleted blobs still report their extension.
        /// </summary>
        public String GetExtension(String sItemKey)
        {
            try
            {
                int iIndex = sItemKey.IndexOf("_");
                if (iIndex >= 0)
                    sItemKey = sItemKey.Substring(iIndex + 1);
                if (m_LbApp.Item.ItemExistsOrDeleted(sItemKey))
                {
                    Dorneno.GaltaNia.IGaltaNiaBlob diU = (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB)) as Dorneno.GaltaNia.IGaltaNiaBlob;
                    if (diU != null)
                        return diU.Extension;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// The pseudo key ITEM_APPLIES_TO is answered with the USERMENU item's timestamp.
        /// Timestamps that sort before DEFAULT_TIMESTAMP as strings are raised to it, and errors
        /// also return it, so callers always get a comparable value.
        /// </summary>
        public String GetItemTimeStamp(String sItemKey)
        {
            try
            {
                if (sItemKey.Equals("ITEM_APPLIES_TO"))
                    sItemKey = "USERMENU";
                String sTimeStamp = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp).Timestamp;
                if (sTimeStamp.CompareTo(DDD.DornenoDate.DEFAULT_TIMESTAMP) < 0)
                    sTimeStamp = DDD.DornenoDate.DEFAULT_TIMESTAMP;
                return sTimeStamp;
            }
            catch (Exception e)
            {
                LogError("GetItemTimeStamp",e);
                return DDD.DornenoDate.DEFAULT_TIMESTAMP;
            }
        }

        // sPrevValues format: fieldnum=value|fieldnum=value
        public DataSet LoadTable(String sTableKey, String sChildType, String sValueStartsWith, Boolean bUseLargeTable, int iTableLevel, String sPrevValues, String sBookKey, bool bFindFromHierarchy)
        {
            // Returns table values for a lookup field, or folder tabs when the child type is
            // FOLDERTAB. Blocked tables and failures return null. sPrevValues pairs field numbers
            // with earlier chosen values; for example '1=A|2=B' becomes {1:'A', 2:'B'}.
            if (IsAllowedTable(sTableKey, sChildType))
            {
                Hashtable htValues = new Hashtable();
                
                try
                {
                    if (sPrevValues.Length > 0)
                    {
                        String[] asValues = sPrevValues.Split('|');
                        foreach (String sV in asValues)
                        {
                            String[] asFldNumVal = sV.Split('=');
                            // A pair without '=', a non-numeric field number, or a repeated number
                            // throws, and the method returns null. A value that contains '=' keeps
                            // only the text before that '='.
                            htValues.Add(int.Parse(asFldNumVal[0]), asFldNumVal[1].ToString());
                        }
                    }
                    DataSet dsTable = null;
                    if (string.Compare(sChildType, Dorneno.GaltaNia.GaltaNia.FOLDERTAB, true) == 0)
                        dsTable = (new Dorneno.GaltaNias.OGaltaNiaFolderTab(sTableKey, m_LbApp)).GetFolderTabs(sTableKey);
                    else
                    {
                        Dorneno.GaltaNias.OGaltaNiaTable diT = new Dorneno.GaltaNias.OGaltaNiaTable(sTableKey);

                        diT.Application = m_LbApp;
                        if (sBookKey == null)
                            sBookKey = string.Empty;
                        // A null book key is replaced by an empty string. The two trailing
                        // arguments are passed as true and bFindFromHierarchy.
                        dsTable = diT.GetTableValues(sTableKey, sChildType, sValueStartsWith, bUseLargeTable, iTableLevel, htValues, sBookKey, true, bFindFromHierarchy);
                    }
                    return dsTable;
                }
                catch (Exception ex)
                {
                    LogError("LoadTable", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Unless the old scan app is allowed, the USERS table and the USRINFO child type are
        /// refused. Both are compared case-insensitively after null values become empty strings.
        /// </summary>
        private bool IsAllowedTable(String sTableKey, String sChildType)
        {
            if (!m_LbApp.Config.JOINNowAllowOldScanApp)
            {
                sTableKey = DDD.DornenoGlobal.ConvertNullAndTrim(sTableKey);
                sChildType = DDD.DornenoGlobal.ConvertNullAndTrim(sChildType);

                //user tables should not be exposed unless the old scan app is allowed
                if ((String.Compare(sTableKey, "USERS", true) == 0)
                   || (String.Compare(sChildType, "USRINFO", true) == 0))
                    return false;
            }
            return true;
        }



        /// <summary>
        /// An ADFSGROUPS root is routed to the group sync. For any other document, each child of
        /// its first node is inserted as an item, and sApplication is passed on as the extension
        /// argument.
        /// </summary>
        public void InsertItems(String sXml, String sApplication)
        {
            try
            {
                XmlDocument xDoc = DDD.DornenoGlobal.CreateXmlDocument(sXml, true, true);
                if (xDoc != null)
                {
                    if (xDoc.DocumentElement.LocalName == "ADFSGROUPS")
                        InsertAdfsGroups(xDoc);
                    else
                    {
                        foreach (XmlNode xNode in xDoc.FirstChild.ChildNodes)
                            InsertItemFromXML(xNode, sApplication);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError("InsertItems", ex);
            }
        }

        /// <summary>
        /// Syncs each child element that yields a valid group into the ADFS group store, but only
        /// when the configured ADFS URL is a well-formed absolute URI. Any insert, update or delete
        /// clears the cached AdfsGroupOptions once, after the loop. The using block disposes the
        /// sync object before the cache is touched.
        /// </summary>
        private void InsertAdfsGroups(XmlDocument xmlItems)
        {
            try
            {
                String sAdfsUrl = m_LbApp.Config.AdfsUrl;
                if (Uri.IsWellFormedUriString(sAdfsUrl, UriKind.Absolute))
                {
                    String sErrorMessage;
                    bool bCacheUpdateNeeded = false;
                    using (DDD.AdfsSync sync = new DDD.AdfsSync(m_LbApp, null))
                    {
                        foreach (XmlNode xChild in xmlItems.DocumentElement.ChildNodes)
                        {
                            Dorneno.ADFS.UserGroup ug = AdfsUserGroupFromXml(xChild, sAdfsUrl);
                            if (ug != null)
                            {
                                DDD.AdfsMutation aMut = sync.InsertOrUpdateAdfsGroup(ug, out sErrorMessage);
                                if ((aMut == DDD.AdfsMutation.Deleted) || (aMut == DDD.AdfsMutation.Inserted) || (aMut == DDD.AdfsMutation.Updated))
                                    bCacheUpdateNeeded = true;
                            }
                        }
                    }
                    if (bCacheUpdateNeeded)
                        m_LbApp.Cache.ExpiringCache.RemoveAdmin("AdfsGroupOptions");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Attribute names are matched case-sensitively. An AdfsUrl attribute overrides the
        /// configured URL for that group only. SID and Name must both be non-empty, otherwise null
        /// is returned.
        /// </summary>
        private Dorneno.ADFS.UserGroup AdfsUserGroupFromXml(XmlNode xn, String sAdfsUrl)
        {
           try
           {
                if (xn.Attributes != null)
                {
                    String sSid = null, sName = null;
                    foreach (XmlAttribute xa in xn.Attributes)
                    {
                        switch (xa.Name)
                        {
                            case "SID": sSid = xa.Value;
                                break;
                            case "Name": sName = xa.Value;
                                break;
                            case "AdfsUrl": sAdfsUrl = xa.Value;
                                break;
                        }
                    }
                    if (!String.IsNullOrEmpty(sSid) && !String.IsNullOrEmpty(sName))
                        return new Dorneno.ADFS.UserGroup(sName, sSid, sAdfsUrl);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Parses item XML into one field hashtable per item, typed by item field type. It
        /// concatenates the messages that the parent book's form profile returns from ValidateItem.
        /// IT_PARENT_KEY must come before numeric fields for their input masks to be recognised,
        /// and an item without it reuses the profile of the previous item. A null document and any
        /// failure return an empty string.
        /// </summary>
        public String ValidateItem(String sXml)
        {
            XmlDocument xDoc = new XmlDocument();
            String sParentType = String.Empty;
            String sParentKey = String.Empty;
            String sItemType = String.Empty;
            String sOutput = String.Empty;
            String sItemKey = String.Empty;
            Hashtable htFields;
            Boolean bUseInputMasks = false;
            Dorneno.EvdaBex.DornenoProfile oProfile = null;
            try
            {
                
                xDoc = DDD.DornenoGlobal.CreateXmlDocument(sXml, true, true);
                if (xDoc == null)
                {
                    Trace.WriteLine("ValidateItem:XML doc is null.");
                    return sOutput;
                }
                foreach (XmlNode xItem in xDoc.FirstChild.ChildNodes)
                {
                    htFields = new Hashtable(xItem.ChildNodes.Count);
                    foreach (XmlNode xChild in xItem.ChildNodes)
                    {
                        switch (xChild.Name)
                        {
                            case "IT_PARENT_KEY": 
                                sParentKey = xChild.InnerText;
                                CorrectPersonalDocumentBookKey(ref sParentKey);
                                {
                                    // The form profile is loaded from the parent book's profile
                                    // key. Whether it has an INPUTMASK column decides how numeric
                                    // fields are stored below.
                                    oProfile = new Dorneno.EvdaBex.DornenoProfile(m_LbApp, m_LbApp.Item.GetItemProfile2(sParentKey), Dorneno.EvdaBex.DornenoProfile.ProfileType.Form);
                                    oProfile.Load();
                                    //Check for inputmask column
                                    bUseInputMasks = oProfile.ProfileDataTable.Columns.Contains("INPUTMASK");
                                }
                                break;
                            case "ITEM_KEY":  sItemKey = xChild.InnerText;
                                break;
                            case "ITEMTYPE_KEY": sItemType = xChild.InnerText;
                                break;
                        }
                        switch (Dorneno.DornenoApp.App.ItemFieldType(xChild.Name.ToUpper()))
                        {
                            case Dorneno.DornenoApp.App.FieldType.Date:
                                {
                                    String sDate = xChild.InnerText;
                                    DateTime dtNewDate;
                                    // '%NOW%' means the current server time. Other values are
                                    // decoded from the provider's SQL date literal. Dates that do
                                    // not decode, giving MinValue, are left out of the hashtable.
                                    if (string.Compare(sDate, "%NOW%") == 0)
                                        dtNewDate = DateTime.Now;
                                    else 
                                        dtNewDate = SqlDecode(sDate);

                                    if (dtNewDate != DateTime.MinValue)
                                        htFields.Add(xChild.Name.ToUpper(), dtNewDate);
                                    break;
                                }
                            case Dorneno.DornenoApp.App.FieldType.Num:
                                // Numeric fields with a non-empty input mask keep their raw text
                                // so the mask can be checked. Other numbers are converted with
                                // ConvertStrToNum.
                                if (oProfile != null && oProfile[xChild.Name.ToUpper(), true] != null && bUseInputMasks && oProfile[xChild.Name.ToUpper(), true].InputMask.Length > 0)
                                    htFields.Add(xChild.Name.ToUpper(), xChild.InnerText);
                                else
                                    htFields.Add(xChild.Name.ToUpper(), DDD.DornenoGlobal.ConvertStrToNum(xChild.InnerText));
                                break;
                            case Dorneno.DornenoApp.App.FieldType.ExtendedField:
                                break;
                            default:
                                String sValue = xChild.InnerText;
                                if (sValue.Length > 0)
                                {
                                    String[] aValues = sValue.Split(';');
                                    sValue = string.Empty;
                                    for (int i = 0; i < aValues.Length; i++)
                                    {
                                        if (i > 0)
                                            sValue += ";";
                                        sValue += aValues[i];
                                    }
                                }

                                // A repeated element name makes Hashtable.Add throw, which ends
                                // validation with an empty result.
                                htFields.Add(xChild.Name.ToUpper(), sValue);
                                // A KEY attribute is stored as an extra '<FIELD>_KEY' entry next
                                // to the display value.
                                if (xChild.Attributes.GetNamedItem("KEY") != null)
                                    htFields.Add(xChild.Name.ToUpper() + "_KEY", xChild.Attributes["KEY"].Value.Trim());
                                break;
                        }
                    }
                    sOutput += oProfile.ValidateItem(htFields);

                }
                return sOutput;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return string.Empty;
            }
        }


        /// <summary>
        /// Creates one item from an ITEM XML node. The first pass sorts children into link keys,
        /// identity values, memo text and relation markers, and collects the rest as field and
        /// value pairs with normalised line breaks. The item is then created, a file location is
        /// computed for blobs, and fields are written to the row while unchanged auto-number
        /// defaults are skipped. Address, contact, folder, folder-tab, custom-table and ITEMREL
        /// links follow, then Commit and the memo. A queued blob returns right after NewItem. All
        /// errors are traced.
        /// </summary>
        public void InsertItemFromXML(XmlNode xmlItem, String sExtension)
        {
            ArrayList alFieldsToSave = new ArrayList();
            ArrayList alValuesToSave = new ArrayList();
            HybridDictionary htFieldsToSave = new HybridDictionary();
            String sSelection = String.Empty;
            String sAddressKey = String.Empty;
            String sContactKey = String.Empty;
            String sParentKey = string.Empty;
            String sMemoValue = string.Empty;  //initialized with empty string to prevent null warning
            String sItemType = string.Empty;
            Dorneno.GaltaNia.IGaltaNia diD = null;
            String sFolderKey = String.Empty;
            Boolean bMemoFieldIsDocMemo = false;
            String sItemKey = String.Empty;
            String sAddressContactItemKeys = String.Empty,
                   sAddressBookKeys = string.Empty,
                   sContactBookKeys = string.Empty,
                   sFolderTabKey = string.Empty;
            String sUpdateDescendants = string.Empty;
            Boolean bHasItemRelations = false;
            bool bDocItemTypeIsBlob = false;
            try
            {
                // The format language is set to the user's language before any value is converted
                // or parsed.
                m_LbApp.SetFormatLanguage(m_LbApp.User.Language);
                foreach (XmlNode xChild in xmlItem.ChildNodes)
                {
                    switch (xChild.Name.ToUpper())
                    {
                        case "COMPANY": // for addresslinks
                            // COMPANY attributes carry the address key, extra address-contact keys
                            // and the book keys used to prepare external addresses. All of them
                            // are pipe lists that are split later.
                            if (xChild.Attributes.Count > 0)
                            {
                                if (xChild.Attributes["KEY"] != null)
                                    sAddressKey = xChild.Attributes["KEY"].Value;
                                if (xChild.Attributes["ADDRESSCONTACTLINK"] != null)
                                    sAddressContactItemKeys = xChild.Attributes["ADDRESSCONTACTLINK"].Value;
                                if (xChild.Attributes["BOOKKEYS"] != null)
                                    sAddressBookKeys = xChild.Attributes["BOOKKEYS"].Value;
                            }
                            break;
                        case "SURNAME":  // for contactlinks
                            if (xChild.Attributes.Count > 0)
                            {
                                // A SURNAME element that has attributes must carry KEY. Without it
                                // the indexer returns null, .Value throws, and the insert stops.
                                sContactKey = xChild.Attributes["KEY"].Value;
                                if (xChild.Attributes["BOOKKEYS"] != null)
                                    sContactBookKeys = xChild.Attributes["BOOKKEYS"].Value;
                            }
                            break;
                        case "TEXT2":
                            if (xChild.Attributes.Count > 0)
                            {
                                // TEXT2's KEY names the folder or folders to link. FOLDERTAB names
                                // folder tabs to link with the BTABS relation.
                                sFolderKey = xChild.Attributes["KEY"].Value;
                                if (xChild.Attributes["FOLDERTAB"] != null)
                                    sFolderTabKey = xChild.Attributes["FOLDERTAB"].Value;
                                if (xChild.Attributes["BOOKKEYS"] != null)
                                    sUpdateDescendants = xChild.Attributes["BOOKKEYS"].Value;
                            }
                            break;
                        case "IT_PARENT_KEY":
                            sParentKey = xChild.InnerText;
                            // Personal book keys are normalised before the key is used for NewItem
                            // and for the file location.
                            CorrectPersonalDocumentBookKey(ref sParentKey);
                            break;
                        case "ITEM_KEY":
                            sItemKey = xChild.InnerText;
                            break;
                        case "ITEMTYPE_KEY":
                            sItemType = xChild.InnerText;
                            bDocItemTypeIsBlob = String.Compare(sItemType, Dorneno.GaltaNia.GaltaNia.BLOB, true) == 0;
                            break;
                        case "DOCUMENTMEMO":
                        case "MEMO":
                            // Bare LF becomes CRLF, and the second replace undoes the doubling for
                            // text that already had CRLF. Example: 'a\r\nb\nc' becomes
                            // 'a\r\nb\r\nc'.
                            sMemoValue = xChild.InnerText.Replace("\n", "\r\n");
                            sMemoValue = sMemoValue.Replace("\r\r\n", "\r\n");
                            bMemoFieldIsDocMemo = String.Compare("DOCUMENTMEMO", xChild.Name.ToUpper()) == 0;
                            // continue skips the generic collection below, so memo text and
                            // ITEMREL elements never become row fields. ITEM_APPLIES_TO is added
                            // here, already normalised for the user.
                            continue;
                        case "ITEMREL":
                            bHasItemRelations = true;
                            continue;
                        case "ITEM_APPLIES_TO":
                            alFieldsToSave.Add("ITEM_APPLIES_TO");
                            alValuesToSave.Add(m_LbApp.User.NormalizeItemAppliesToValue(xChild.InnerText));
                            continue;
                        case "SEQUENCE":
                            continue;  //This is not an item field and will thus throw an exception when trying to retrieve the Db column's data type
                    }
                    // Fields handled with break above are collected too. The save loop later skips
                    // parent key and item type names.
                    alFieldsToSave.Add(xChild.Name.ToUpper());
                    String sValue = xChild.InnerText.Replace("\n", "\r\n");
                    sValue = sValue.Replace("\r\r\n", "\r\n"); //When 2 Crlf together remove 1

                    if (sValue.Length > 0)
                    {
                        String[] aValues = sValue.Split(';');
                        sValue = string.Empty;
                        for (int i = 0; i < aValues.Length; i++)
                        {
                            if (i > 0)
                                sValue += ";";
                            // For blob SUBJECT2 values, each ';'-separated file name loses
                            // characters that are illegal in file names, and CloneAttachmentParent
                            // may redirect sParentKey. ITEMTYPE_KEY, and ITEM_KEY for the blob key
                            // passed on, must come before SUBJECT2 in the XML, because both are
                            // read in this same pass.
                            if (bDocItemTypeIsBlob && String.Compare(xChild.Name, "SUBJECT2", true) == 0)
                            {
                                sValue += DDD.DornenoGlobal.StripIlligalDirChars(aValues[i], string.Empty, null, m_LbApp.Config.EnableUnicodeFilenames); //strip from filename and not from filepath
                                CloneAttachmentParent(aValues[i], ref sParentKey, sItemKey);
                            }
                            else
                                sValue += aValues[i];
                        }
                    }
                    alValuesToSave.Add(sValue);
                }
                //for date values %NOW% must be converted to current date
                int iNow = -1;
                // Each value that is exactly '%NOW%' is replaced by the current DateTime. IndexOf
                // restarts from the front on every pass and stops once none remain.
                iNow = alValuesToSave.IndexOf("%NOW%");
                while (iNow >= 0)
                {
                    alValuesToSave[iNow] = DateTime.Now;
                    iNow = alValuesToSave.IndexOf("%NOW%");
                }

                diD = null;
                // The item object is created from the type name alone. NewItem below gives it its
                // parent, type and key.
                diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
                diD.Application = m_LbApp;
                int iSbj2 = alFieldsToSave.IndexOf("SUBJECT2"); 
                Boolean bIsBlob = String.Compare(sItemType, Dorneno.GaltaNia.GaltaNia.BLOB, true) == 0;
                // Blobs always go in. Other items are refused when the specific client id inserts
                // into an exclusive document book without a folder key, and the method then
                // returns without creating anything.
                if (bIsBlob || CanInsertIntoDocumentBook(sParentKey, sFolderKey))
                {
                    if (bIsBlob && iSbj2 != -1)
                    {
                        String sPath = alValuesToSave[iSbj2].ToString();

                        Dorneno.GaltaNia.IGaltaNiaBlob diB = diD as Dorneno.GaltaNia.IGaltaNiaBlob;
                        // For the client kind derived from GRPWISE, every file extension is
                        // allowed on the blob.
                        if (ClientApplicationId != null && ClientApplicationId.Length > 0)
                        {
                            ClientApp oClientApp;
                            GetExtensionByProcess(ClientApplicationId, out oClientApp);
                            diB.AllowAllFileExtensions = oClientApp == ClientApp.Groupwise;
                        }
                        // bDocItemTypeIsBlob is reused here. It stays true only when the path is
                        // empty or the file has no positive length, and then the blob is allowed
                        // in deleted state and asked to create a deleted item relation.
                        if (bDocItemTypeIsBlob && !String.IsNullOrEmpty(sPath) && DDD.DornenoFSO.FileLength(sPath) > 0)
                            bDocItemTypeIsBlob = false;
                        if (bDocItemTypeIsBlob)
                        {
                            diB.DisplayContext["CreateDeletedItemRel"] = true;
                            diB.AllowDeleted = true;
                        }

                        // Without a path the blob is created without a file. Otherwise the file at
                        // sPath is passed to NewItem.
                        if (String.IsNullOrEmpty(sPath))
                           diB.NewItem(sParentKey, sItemType, sItemKey);
                        else
                           diB.NewItem(sParentKey, sItemType, sItemKey, sPath);
                        // EnQueued means the blob is handled later, so no fields, links or commit
                        // happen now.
                        if (diB.Error == Dorneno.GaltaNia.BlobError.EnQueued)
                            return;

                        diD = diB;
                    }
                    else
                         diD.NewItem(sParentKey, sItemType, sItemKey);
                }
                else
                {
                    Trace.WriteLine("No folder item is linked. Cannot add exclusive document");
                    return;
                }
                // For blobs the stored location is recalculated. CalculateNewFileName returns a
                // free path under DocRoot, an empty placeholder file is created there when it is
                // missing, and BOL1, SUBJECT1 and SUBJECT2 are then set.
                if (String.Compare(sItemType, "BLOB") == 0)
                {
                    String sSubject1, sSubject2;
                    String sPath = CalculateNewFileName(ref sExtension, alFieldsToSave, alValuesToSave, sParentKey, ref sMemoValue, diD, bMemoFieldIsDocMemo, out sSubject1, out sSubject2);
                    if (!String.IsNullOrEmpty(sPath) && !DDD.DornenoFSO.FileExists(sPath))
                    {
                        String sDirectory = Path.GetDirectoryName(sPath);
                        if (!DDD.DornenoFSO.DirectoryExists(sDirectory))
                        {
                            DDD.DornenoFSO.CreateDirectory(sDirectory);
                        }
                        DDD.DornenoFSO.CreateTextFile(sPath, false);
                    }
                    // AddField overwrites any SUBJECT1 and SUBJECT2 values the client sent, so the
                    // computed location is what gets saved.
                    AddField(ref alFieldsToSave, ref alValuesToSave, "BOL1", "0");
                    AddField(ref alFieldsToSave, ref alValuesToSave, "SUBJECT1", sSubject1);
                    AddField(ref alFieldsToSave, ref alValuesToSave, "SUBJECT2", sSubject2);
                }
                else
                    m_LbApp.User.AddKeyToRssMru(sParentKey);

                DataRow diD_DataRow = null;
                diD_DataRow = diD.ItemDataRow;
                for (int iItemRow = 0; iItemRow < alFieldsToSave.Count; iItemRow++)
                {
                    String sField = alFieldsToSave[iItemRow].ToString().ToUpper();
                    // Sequence, parent key and item type fields are never written here, because
                    // NewItem already received parent and type.
                    if ((sField.IndexOf("SEQUENCE") < 0) && (sField.IndexOf("PARENT_KEY") < 0) && (sField.IndexOf("ITEMTYPE_KEY") < 0))
                    {
                        Object oValue = alValuesToSave[iItemRow];
                        // String values for date fields are decoded from the provider's SQL date
                        // syntax. A value that does not decode is saved as empty instead of
                        // failing.
                        if (Dorneno.DornenoApp.App.ItemFieldType(sField) == Dorneno.DornenoApp.App.FieldType.Date && (alValuesToSave[iItemRow].GetType() == typeof(System.String)))
                        {
                            //only convert to date if valid!
                            DateTime dtDate = SqlDecode(oValue.ToString());
                            if (dtDate == DateTime.MinValue)
                                oValue = "";
                            else
                                oValue = dtDate;   
                        }
                        //check if field is different from default
                        Boolean bSaveField = true;
                        
                        // For auto-number fields, a value equal to the profile default is not
                        // written; numbers are compared as numbers. The row then keeps the value
                        // it already has.
                        if (diD.FormFields.Contains(sField))
                        {
                            if (diD.FormFields[sField, true].AutoNum)
                            {
                                if (diD.FormFields[sField, true].FieldType == Dorneno.DornenoApp.App.FieldType.Num)
                                {
                                    if (Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(diD.FormFields[sField, true].DefaultValue) == Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(oValue.ToString()))
                                        bSaveField = false;
                                }
                                else if (diD.FormFields[sField, true].DefaultValue == oValue.ToString() || diD_DataRow[sField] == DDD.DornenoGlobal.Parse(sField, oValue))
                                    bSaveField = false;
                            }
                            // Numbers with an input mask keep their trimmed text; other numbers
                            // become numeric. String fields other than MEMO are trimmed.
                            if (diD.FormFields[sField, true].FieldType == Dorneno.DornenoApp.App.FieldType.Num)
                            {
                                if (diD.FormFields[sField, true] != null && diD.FormFields.ProfileDataTable.Columns.Contains("INPUTMASK") && diD.FormFields[sField, true].InputMask.Length > 0)
                                    oValue = DDD.DornenoGlobal.ConvertNullAndTrim(oValue.ToString());
                                else
                                    oValue = DDD.DornenoGlobal.ConvertStrToNum(oValue.ToString());
                            }
                            if (diD.FormFields[sField, true].FieldType == Dorneno.DornenoApp.App.FieldType.Str)
                            {
                                if (String.Compare(sField, "MEMO") != 0)
                                    oValue = oValue.ToString().Trim();
                            }
                        }
                        // Before the value is parsed into the row, input masks are stripped from
                        // string and numeric values. MEMO is never written here; it is saved after
                        // Commit.
                        if (bSaveField && alFieldsToSave[iItemRow].ToString().ToUpper() != "MEMO")
                        {
                            if (diD.FormFields[sField, true] != null && diD.FormFields.ProfileDataTable.Columns.Contains("INPUTMASK"))
                            {
                                if (diD.FormFields[sField, true].FieldType == Dorneno.DornenoApp.App.FieldType.Str || diD.FormFields[sField, true].FieldType == Dorneno.DornenoApp.App.FieldType.Num)
                                {
                                    if (diD.FormFields[sField, true].InputMask.Length > 0)
                                        oValue = DDD.DornenoProfile.StripInputMaskFromValue(diD.FormFields[sField, true], DDD.DornenoGlobal.ConvertNullAndTrim(oValue));
                                }
                            }
                            // DornenoGlobal.Parse converts the value for the named field before it
                            // is stored in the column of the same name.
                            diD_DataRow[alFieldsToSave[iItemRow].ToString()] = DDD.DornenoGlobal.Parse(alFieldsToSave[iItemRow].ToString(), oValue);
                        }
                        // Fields backed by a custom item type table collect the KEY attribute of
                        // the matching ITEM node, once per selection, for linking after the core
                        // links.
                        if (diD.FormFields.Contains(alFieldsToSave[iItemRow].ToString()) && diD.FormFields[alFieldsToSave[iItemRow].ToString(), true].IsCustomItemTypeTableField(out sSelection))
                        {
                            XmlNode xNodeKey = xmlItem.SelectSingleNode("//ITEM/" + alFieldsToSave[iItemRow].ToString());
                            if (xNodeKey != null)
                            {
                                if (!htFieldsToSave.Contains(sSelection))
                                    htFieldsToSave.Add(sSelection, DDD.DornenoGlobal.GetAttributeValueFromNode(xNodeKey, "KEY", string.Empty));
                            }
                        }
                    }
                }
                // Address and contact links come first. Their keys are then gathered into
                // sAlreadyLinkedKeys, so custom table links do not link them again.
                LinkAddressAndContact(diD, sAddressKey, sContactKey, sAddressContactItemKeys, sAddressBookKeys, sContactBookKeys);
                Dorneno.GaltaNia.GaltaNia.RelTypeInfo ri = new  Dorneno.GaltaNia.GaltaNia.RelTypeInfo();
                if (sFolderKey.Length > 0)
                {
                    ri = GetItemRelationInfo(diD, Dorneno.GaltaNia.GaltaNia.FOLDER);
                    // The folder takes the parent role unless the relation's parent key is di's
                    // own key.
                    LinkItemsByKey(diD, sFolderKey, ri.RelTypeKey, (String.Compare(ri.ParentKey, diD.ItemKey) != 0));
                    // For the FOLDERDOC1 relation from a folder to a DOCUMENT, the folder sends a
                    // notification about the new link. The folder is loaded through
                    // CommonShared.DornenoApp.
                    if (String.Compare(ri.ParentType, Dorneno.GaltaNia.GaltaNia.FOLDER, true) == 0 && String.Compare(ri.RelTypeKey, Dorneno.GaltaNia.GaltaNia.FOLDERDOC1, true) == 0
                         && String.Compare(diD.ItemType, Dorneno.EvdaBex.DornenoProfile.DOCUMENT, true) == 0)
                    {
                        Dorneno.GaltaNia.IGaltaNiaFolder fb = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFolderKey, CommonShared.DornenoApp, Dorneno.GaltaNia.GaltaNia.FOLDER) as Dorneno.GaltaNia.IGaltaNiaFolder;
                        fb.SendNotificationForLinkedItem(diD);
                    }
                }

                // Folder tab keys are linked with the BTABS relation, each tab taking the parent
                // role.
                if (!sFolderTabKey.Equals(string.Empty))
                    LinkItemsByKey(diD, sFolderTabKey, "BTABS", true);

                // Keys already linked above, wrapped in pipes for exact matching. Address-contact
                // keys are a pipe list themselves, so each of their members matches as well.
                String sAlreadyLinkedKeys = "|" + sFolderKey + "|" + sAddressKey + "|" + sContactKey + "|" + sAddressContactItemKeys + "|";

                if (htFieldsToSave.Count > 0)
                {
                    foreach (String sKey in htFieldsToSave.Keys)
                    {
                        String sKeysToLink = DDD.DornenoGlobal.ConvertNullAndTrim(htFieldsToSave[sKey]);
                        if (sKeysToLink.Length > 0)
                        {
                            // Relation info is looked up from di's side first, then from the
                            // parent side. The key takes the parent role when the selection name
                            // equals the relation's parent type.
                            Dorneno.GaltaNia.GaltaNia.RelTypeInfo riLink = diD.GetRelTypeInfo(diD.ItemKey, sKey);
                            if (riLink.RelTypeKey.Length == 0)
                                riLink = diD.GetParentRelTypeInfo(sKey);
                            String[] sKeysToEval = sKeysToLink.Split('|');
                            foreach (String sKeyToEval in sKeysToEval)
                            {

                                if (sKeyToEval.Length > 0 && sAlreadyLinkedKeys.IndexOf("|" + sKeyToEval + "|") < 0)
                                    diD.LinkItemByKey(sKeyToEval, riLink.RelTypeKey, (String.Compare(sKey, riLink.ParentType, StringComparison.CurrentCulture) == 0));
                            }
                        }
                    }
                }

                if (bHasItemRelations)
                {
                    // Each ITEMREL child needs RELTYPE_KEY, or .Value throws, and may give
                    // PARENT_KEY and CHILD_KEY. A missing parent means this item; a missing child
                    // means this item when the parent is another item. Only relations with this
                    // item at one end are linked. Example: PARENT_KEY=X alone links X as this
                    // item's parent.
                    foreach (XmlNode xChild in xmlItem.SelectNodes("ITEMREL"))
                    {
                        String sRelType = xChild.Attributes["RELTYPE_KEY"].Value;
                        if (sRelType.Length > 0)
                        {
                            String sParent = string.Empty, sChild = string.Empty;
                            if (xChild.SelectSingleNode("PARENT_KEY") != null)
                                sParent = xChild.SelectSingleNode("PARENT_KEY").InnerText;
                            else
                                sParent = diD.ItemKey;
                            if (xChild.SelectSingleNode("CHILD_KEY") != null)
                                sChild = xChild.SelectSingleNode("CHILD_KEY").InnerText;
                            else if (sParent != diD.ItemKey)
                                sChild = diD.ItemKey;
                            if (sParent == diD.ItemKey && sChild.Length > 0)
                                LinkItemsByKey(diD, sChild, sRelType, false);
                            else if (sChild == diD.ItemKey && sParent.Length > 0)
                                LinkItemsByKey(diD, sParent, sRelType, true);
                        }
                    }
                }

                // The memo is written after Commit, through the item key.
                diD.Commit();
                if (sMemoValue.Length > 0)
                    m_LbApp.Item.SetItemMemo(diD.ItemKey, sMemoValue);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private String CalculateNewFileName(ref String sExtension, ArrayList sFields, ArrayList sValues, String sParentKey, ref String sMemoValue, Dorneno.GaltaNia.IGaltaNia diD, bool bAppendToDocMemo, out String sSubject1, out String sSubject2)
        {
            String sFileName = String.Empty;
            sSubject1 = String.Empty;
            sSubject2 = String.Empty;
            try
            {
                String sParent = String.Empty, sChild = String.Empty;
                long lSequence, lLocalSequence;

                Dorneno.GaltaNia.IGaltaNia diDocument = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp);
                sChild = DDD.DornenoGlobal.ConvertNumToStr(Convert.ToInt64(diDocument.ItemDataRow["IT_SEQUENCE"]));
                sParent = DDD.DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow["IT_PARENT_KEY"]);
                CorrectPersonalDocumentBookKey(ref sParent);
                // lSequence is the new blob's own sequence, used for the fallback name together
                // with the document's sequence in sChild.
                lSequence = Convert.ToInt64(diD.ItemDataRow["IT_SEQUENCE"]);
                //Append the attachment's description to the document memo
                if (bAppendToDocMemo && sMemoValue.Length > 0 && diDocument != null)
                {
                    sMemoValue = diDocument.Memo + Environment.NewLine + sMemoValue;
                    diDocument.Memo = sMemoValue;
                }
                // Example: a TEXT2 of 'letters' becomes '\letters\'.
                sSubject1 = DDD.DornenoGlobal.ConvertNullAndTrim(diDocument.Container.ItemDataRow["TEXT2"]);
                if (sSubject1.Length > 0)
                {
                    if (!sSubject1.StartsWith("\\")) sSubject1 = "\\" + sSubject1;
                    if (!sSubject1.EndsWith("\\")) sSubject1 = sSubject1 + "\\";
                }
                else
                    sSubject1 = "\\";
                sSubject2 = diD.CalculateFileNameMacro(diD.ParentItem);
                int i = sFields.IndexOf("SUBJECT2");
                int iExtraChars = 0;
                // Only a non-empty SUBJECT2 sent by the client changes the extension and adds the
                // client's file name.
                if (i > -1 && DDD.DornenoGlobal.ConvertNullAndTrim(sValues[i]).Length > 0)
                {
                    sExtension = Path.GetExtension(DDD.DornenoGlobal.ConvertNullAndTrim(sValues[i]));
                    if (Path.GetFileNameWithoutExtension(DDD.DornenoGlobal.ConvertNullAndTrim(sValues[i])).Length > 0)
                    {
                        String sDocName = Path.GetFileNameWithoutExtension(DDD.DornenoGlobal.ConvertNullAndTrim(sValues[i]));
                        iExtraChars = sDocName.Length + sExtension.Length;
                        // Example: a 90-character macro with 'Report' and '.docx' gives 90 + 1 +
                        // 11 = 102, over the 100 limit, so the macro is cut to 100 - 12 = 88
                        // characters. The name becomes 88 + '_Report' + '.docx', exactly 100.
                        if (sSubject2.Length + 1 + iExtraChars > MAX_FILENAME_LENGTH)
                        {
                            if (iExtraChars < MAX_FILENAME_LENGTH)
                                sSubject2 = sSubject2.Substring(0, MAX_FILENAME_LENGTH - (iExtraChars + 1));
                            else
                            {
                                sSubject2 = string.Empty;
                                // When the client's name and extension alone reach the limit, the
                                // macro part is dropped, and names beyond the limit are cut to
                                // leave room for the extension. Example: a 104-character name with
                                // '.pdf' is cut to 96 characters; a total of exactly 100 keeps the
                                // name whole.
                                if (iExtraChars > MAX_FILENAME_LENGTH)
                                    sDocName = sDocName.Substring(0, MAX_FILENAME_LENGTH - sExtension.Length);
                            }
                        }
                        if (sSubject2.Length > 0)
                            sSubject2 = sSubject2 + "_";
                        sSubject2 = sSubject2 + sDocName;
                    }
                }
                // Example: document sequence 12, blob sequence 3 and '.pdf' give '12_3.pdf'.
                if (sSubject2.Length == 0)
                    sSubject2 = sChild.TrimEnd() + "_" + lSequence + sExtension;
                else
                    sSubject2 = sSubject2 + sExtension;
                //add directory and document number if file exists already
                lLocalSequence = 0;

                sFileName = DDD.DornenoGlobal.AssemblePath(m_LbApp.Config.DocRoot, sSubject1 + sSubject2);  
                String sFileWithoutExtension = Path.GetFileNameWithoutExtension(sFileName);
                // Each suffix is built from the original name, so the candidates are name_1,
                // name_2 and so on, not name_1_2. The probe checks the assembled full path.
                while (File.Exists(sFileName))
                {
                    lLocalSequence++;
                    sSubject2 = sFileWithoutExtension + "_" + lLocalSequence + sExtension;
                    sFileName = DDD.DornenoGlobal.AssemblePath(m_LbApp.Config.DocRoot, sSubject1 + sSubject2);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sFileName;
        }

        /// <summary>
        /// A parent key ending in '|#A&lt;n&gt;' marks attachment n of a document; for example
        /// 'DOC1|#A2' means attachment 2 of DOC1. The marker is stripped, and
        /// FindExistingDocumentItemForAttachment may point sParentKey at an existing document.
        /// Otherwise a sibling document is created in the same book, link fields are copied from
        /// the original, and its SUBJECT1 gets ' [attachment name]' added. sParentKey then holds
        /// the new key.
        /// </summary>
        private void CloneAttachmentParent(String sAttachmentFileName, ref String sParentKey, String sBlobItemKey)
        {
            try
            {
                // The number after '|#A' must parse as an integer, otherwise the key is left as it
                // is and no cloning happens.
                int iPos = sParentKey.IndexOf("|#A");
                int iAttachment;
                if (iPos > 0 && Int32.TryParse(sParentKey.Substring(iPos + "|#A".Length), out iAttachment))
                {
                    sParentKey = sParentKey.Substring(0, iPos);
                    Dorneno.GaltaNia.IGaltaNia diBD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp);
                    
                    String sAttachmentName = Path.GetFileNameWithoutExtension(sAttachmentFileName);

                    if (FindExistingDocumentItemForAttachment(diBD, iAttachment, sAttachmentName, ref sParentKey, sBlobItemKey))
                        return;

                    //Initialize document
                    diBD.DisableUpdateLinkedMathMacros = true;
                    // The clone is created without running automatic workflow, and linked math
                    // macros are not updated during it.
                    diBD.DisplayContext["DisableAutomaticWorkflow"] = true;
                    //Clone document: update subject1
                    String sSubject1 = DDD.DornenoGlobal.ConvertNullAndTrim(diBD.ItemDataRow["SUBJECT1"]).Split('[')[0].TrimEnd(); //subject1 doesn't need filename as extra

                    // Only file main item types are cloned. NewItem on the same object turns it
                    // into the new item, which is why CopyLinkFields receives the original key
                    // first and ItemKey is read afterwards.
                    if (m_LbApp.FileMainItemTypes.IndexOf("|" + diBD.ItemType + "|") >= 0 && diBD.NewItem(diBD.ParentItem, diBD.ItemType))
                    {
                        diBD.CopyLinkFields(sParentKey);
                        sParentKey = diBD.ItemKey;

                        // Names of one character or less leave SUBJECT1 without the bracket part.
                        // Trailing '%' characters are trimmed from the name.
                        if (sAttachmentName.Length > 1)
                            diBD.ItemDataRow["SUBJECT1"] = string.Format("{0} [{1}]", sSubject1, sAttachmentName.TrimEnd('%'));
                        else
                            diBD.ItemDataRow["SUBJECT1"] = sSubject1;

                        //Commit (remaining) document changes
                        diBD.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Decides whether the attachment belongs to an existing document, and true means
        /// sParentKey now points at the document to use. Attachment 0 stays on the original. A blob
        /// without a parent searches later documents in the same book by SUBJECT1 LIKE the
        /// attachment name and skips keys already handed out. A blob whose parent is in the same
        /// book reuses that parent.
        /// </summary>
        private bool FindExistingDocumentItemForAttachment(Dorneno.GaltaNia.IGaltaNia diBD, int iAttachment, String sAttachmentName, ref String sParentKey, String sBlobItemKey)
        {
            try
            {
                if (iAttachment == 0)
                    return true;

                //If attachment name contains _1, _2, etc. at the end of the name we will remove this from the name to be able to link the attachments to the same document
                int i = sAttachmentName.LastIndexOf('_');
                // Example: 'invoice_2' becomes 'invoice%', so 'invoice_1' and 'invoice_2' search
                // with the same pattern. 'invoice_' and 'invoice' stay as they are.
                if (i > 0 && i < sAttachmentName.Length - 1 && char.IsDigit(sAttachmentName[i + 1]))
                    sAttachmentName = sAttachmentName.Substring(0, i) + "%";

                Dorneno.GaltaNia.IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                if (diBlob != null)
                {
                    if (String.IsNullOrEmpty(diBlob.ParentItem))
                    {
                        if (!string.IsNullOrEmpty(sAttachmentName))
                        {
                            // The cache entry, keyed by the original document key, collects the
                            // SQL-encoded keys already returned as a comma list. Later calls for
                            // the same original exclude them through NOT IN.
                            String sCacheKey = "Att." + sParentKey;
                            String sKeys = m_LbApp.Cache.ExpiringCache[sCacheKey] as String;
                            String sNotInKeys = (sKeys == null ? String.Empty : " AND ITEM_KEY NOT IN (" + sKeys + ")");

                            // Candidates are undeleted documents in the same book, of the same
                            // type, with a sequence above the original's. The first one by
                            // sequence is taken, and the name is SQL-encoded as the LIKE pattern.
                            String sFirstStringQuery = string.Format("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY={0} AND ITEMTYPE_KEY={1} AND IT_SEQUENCE > {2} AND SUBJECT1 LIKE {3}"
                                                                        + " AND ITEM_DELETED IS NULL{4} ORDER BY IT_SEQUENCE",
                                                           m_LbApp.DataConn.SqlEncode(diBD.ParentItem), 
                                                           m_LbApp.DataConn.SqlEncode(diBD.ItemType), 
                                                           DDD.DornenoGlobal.ConvertNullToInt32(diBD.ItemDataRow["IT_SEQUENCE"]), 
                                                           m_LbApp.DataConn.SqlEncode(sAttachmentName),
                                                           sNotInKeys);
                            String sItemKey = m_LbApp.DataConn.SqlFirstString(sFirstStringQuery, Dorneno.DornenoApp.Db.Index.ItemParentKeyDeleted);
                            if (!String.IsNullOrEmpty(sItemKey))
                            {
                                sParentKey = sItemKey;
                                sKeys = (sKeys == null ? m_LbApp.DataConn.SqlEncode(sItemKey) : sKeys + "," + m_LbApp.DataConn.SqlEncode(sItemKey));
                                m_LbApp.Cache.ExpiringCache[sCacheKey] = sKeys;
                                return true;
                            }
                        }

                        return false;
                    }

                    // A blob that already has a parent reuses it only when that parent is in the
                    // same book as the original document.
                    if (String.Compare(m_LbApp.Item.GetItemParent(diBlob.ParentItem), diBD.ParentItem, true) == 0)
                    {
                        sParentKey = diBlob.ParentItem;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }


        /// <summary>
        /// Overload without extra contact keys or book keys, used by UpdateItemFromXML.
        /// </summary>
        private void LinkAddressAndContact(Dorneno.GaltaNia.IGaltaNia diD, String sAddressKey, String sContactKey)
        {
            LinkAddressAndContact(diD, sAddressKey, sContactKey, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Links di to each pipe-separated address key. A key that is a contact uses the
        /// contact-as-address relation type or, if there is none, the contact relation from
        /// GetItemRelationInfo. Real addresses use ADDRESSDOC1 with their book key by position. The
        /// first address also links the given contact, or its single ADRCON1 contact when none is
        /// given and auto-linking is allowed. With no address, a contact links with CONTACTDOC2
        /// only when two configuration flags allow it.
        /// </summary>
        private void LinkAddressAndContact(Dorneno.GaltaNia.IGaltaNia diD, String sAddressKey, String sContactKey, String sAddressContactItemKeys, String sAddressBookKeys, String sContactBookKeys)
        {
            try
            {

                if (!sAddressKey.Equals(string.Empty))
                {
                    
                    String[] sAddressKeys = sAddressKey.Split('|');
                    String[] sAddressBookKeysArray = sAddressBookKeys.Split('|');
                    for (int i = 0; i < sAddressKeys.Length; i++)
                    {
                        Dorneno.GaltaNia.GaltaNia.RelTypeInfo riLink;

                        // The item type is looked up per key, because the address list may contain
                        // contact keys.
                        if (m_LbApp.Item.GetItemType(sAddressKeys[i]).Equals(Dorneno.GaltaNia.GaltaNia.CONTACT))
                        {
                            String sContactLinkRelType = m_LbApp.Item.GetRelTypeForContactLinkedAsAddress(diD.ItemType);
                            bool bParentSide = true;
                            if (sContactLinkRelType.Length == 0)
                            {
                                riLink = GetItemRelationInfo(diD, Dorneno.GaltaNia.GaltaNia.CONTACT);
                                sContactLinkRelType = riLink.RelTypeKey;
                                bParentSide = (String.Compare(diD.ItemKey, riLink.ParentKey) != 0);
                            }
                            LinkItemsByKey(diD, sAddressKeys[i], sContactLinkRelType, bParentSide);
                        }
                        else
                        {
                            // The book key at the same index is passed, or an empty string when
                            // fewer book keys were sent.
                            if (sAddressBookKeysArray.Length != 0)
                                LinkItemsByKey(diD, sAddressKeys[i], Dorneno.GaltaNia.GaltaNia.ADDRESSDOC1, true, i < sAddressBookKeysArray.Length ? sAddressBookKeysArray[i] : string.Empty);
                            else
                            {
                                riLink = GetItemRelationInfo(diD, Dorneno.GaltaNia.GaltaNia.ADDRESS);
                                LinkItemsByKey(diD, sAddressKeys[i], riLink.RelTypeKey, (String.Compare(diD.ItemKey, riLink.ParentKey) != 0));
                            }
                            // Only the first address gets contact handling, so a given contact is
                            // linked once.
                            if (i == 0)
                            {
                                if (!sContactKey.Equals(string.Empty))
                                {
                                    riLink = GetItemRelationInfo(diD, DDD.DornenoProfile.CONTACT);
                                    LinkItemsByKey(diD, sContactKey, riLink.RelTypeKey, (String.Compare(diD.ItemKey, riLink.ParentKey) != 0));
                                }
                                else if (!m_LbApp.Config.DoNotAutoLinkPrimaryContact)
                                {
                                    string[] sContactKeys = null;
                                    Dorneno.GaltaNia.IGaltaNiaAddress diA = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sAddressKeys[i], m_LbApp, Dorneno.GaltaNia.GaltaNia.ADDRESS) as Dorneno.GaltaNia.IGaltaNiaAddress;
                                    diA.Application = m_LbApp;
                                    // The primary contact is linked only when the address has
                                    // exactly one ADRCON1 contact. With zero or several, nothing
                                    // is linked.
                                    sContactKeys = diA.GetRelItemKeys(Dorneno.GaltaNia.GaltaNia.CONTACT, Dorneno.EvdaBex.DornenoProfile.ADRCON1, true); 
                                    if (sContactKeys != null && sContactKeys.Length == 1)
                                        LinkItemsByKey(diD, sContactKeys[0], Dorneno.GaltaNia.GaltaNia.CONTACTDOC1, true);
                                }
                            }
                        }
                    }
                    // Extra address-contact keys are linked with CONTACTDOC1 as parent, in
                    // addition to the addresses.
                    if (sAddressContactItemKeys.Length > 0)
                    {
                        sAddressKeys = sAddressContactItemKeys.Split('|');
                        for (int i = 0; i < sAddressKeys.Length; i++)
                            LinkItemsByKey(diD, sAddressKeys[i], Dorneno.GaltaNia.GaltaNia.CONTACTDOC1, true);
                        
                    }
                }
                else if (sContactKey.Length > 0 && m_LbApp.Config.AllowMultiConBook && m_LbApp.Config.CopyAddressOnFolderLink)
                {
                    LinkItemsByKey(diD, sContactKey, Dorneno.GaltaNia.GaltaNia.CONTACTDOC2, true, sContactBookKeys);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Parses a provider's SQL date literal back into a DateTime. MySQL and PostgreSQL text
        /// goes to DornenoDate. Oracle strips the TO_DATE wrapper and reads day, month and year.
        /// SQL Server strips the CONVERT(DATETIME, '...', 120) wrapper and reads year, month and
        /// day. Both accept an optional hour and minute; seconds are set to 0. Any other shape or
        /// provider returns DateTime.MinValue, which callers treat as no valid date.
        /// </summary>
        private DateTime SqlDecode(String sEncodedDate)
        {
            DateTime dtNewDateTime = DateTime.MinValue;
            try
            {
                String[] sDateTimeElements;
                switch (m_LbApp.DataConn.DbType)
                {
                    case Dorneno.DornenoApp.Db.DbProvider.MySql:
                    case Dorneno.DornenoApp.Db.DbProvider.PostgreSQL:
                        return new DDD.DornenoDate(sEncodedDate).Value;
                    case Dorneno.DornenoApp.Db.DbProvider.Oracle:
                        // The wrapper text is removed by exact replacement after upper-casing, so
                        // only these spellings of the format masks are recognised.
                        sEncodedDate = sEncodedDate.ToUpper().Replace("TO_DATE('", "");
                        sEncodedDate = sEncodedDate.Replace("', 'DD-MM-YYYY HH24:MI')", "");
                        sEncodedDate = sEncodedDate.Replace("', ':SS')", "");
                        sEncodedDate = sEncodedDate.Replace("', 'DD-MM-YYYY')", "");
                        // Splitting on space, '-' and ':' gives five parts for date plus hour and
                        // minute, or three for a date alone. Any other count leaves MinValue.
                        sDateTimeElements = sEncodedDate.Split(" -:".ToCharArray());
                        if (sDateTimeElements.Length == 5)
                            dtNewDateTime = new DDD.DornenoDate((int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[2]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[1]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[0]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[3]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[4]), 0).Value;
                        else if (sDateTimeElements.Length == 3)
                            dtNewDateTime = new DDD.DornenoDate((int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[2]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[1]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[0]), 0, 0, 0).Value;
                        return dtNewDateTime;
                    case Dorneno.DornenoApp.Db.DbProvider.SqlServer:
                        sEncodedDate = sEncodedDate.ToUpper().Replace("CONVERT(DATETIME, '", "");
                        sEncodedDate = sEncodedDate.Replace("', 120)", "");
                        // Example: a 'yyyy-MM-dd HH:mm' literal gives five parts read as year,
                        // month, day, hour and minute.
                        sDateTimeElements = sEncodedDate.Split(" -:".ToCharArray());
                        if (sDateTimeElements.Length == 5)
                            dtNewDateTime = new DDD.DornenoDate((int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[0]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[1]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[2]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[3]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[4]), 0).Value;
                        else if (sDateTimeElements.Length == 3)
                            dtNewDateTime = new DDD.DornenoDate((int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[0]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[1]), (int)DDD.DornenoGlobal.ConvertStrToNum(sDateTimeElements[2]), 0, 0, 0).Value;
                        return dtNewDateTime;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Replaces the data set with a new one holding only the rows of the named table whose BOL8
        /// is '0' or null. Other tables are dropped, and the ref parameter carries the new set back
        /// to the caller.
        /// </summary>
        private void FilterConvertedPdfDocuments(ref DataSet dsBlobItems, String sTableName)
        {
            try
            {
                if (dsBlobItems != null && dsBlobItems.Tables.Count > 0 && dsBlobItems.Tables[sTableName].Rows.Count > 0)
                {
                    DataView dvBlobItems = dsBlobItems.Tables[sTableName].DefaultView;
                    dvBlobItems.RowFilter = "IsNull(BOL8, '0') = '0'";
                    dsBlobItems = new DataSet();
                    dsBlobItems.Tables.Add(dvBlobItems.ToTable(sTableName));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Loads the document's blob rows for the process's extension list, drops BOL8-flagged rows
        /// for ClientApp.Word, and prepares each row for display. A new FILENAME column holds
        /// 'description (creator created-date)', or empty when there is no description. Errors
        /// return null.
        /// </summary>
        public DataSet GetBlobItemsDataSet(String sItemKey, String sProcessName)
        {
            DataSet dsBlobItems = null;
            Dorneno.GaltaNias.OGaltaNiaDocument diD = new Dorneno.GaltaNias.OGaltaNiaDocument(sItemKey);
            try
            {
                diD.ItemKey = sItemKey;
                diD.Application = m_LbApp;
                ClientApp oClientApp;
                // The process name variable is reused to carry the extension list into
                // GetBlobItems.
                sProcessName = GetExtensionByProcess(sProcessName, out oClientApp);
                dsBlobItems = diD.GetBlobItems(sProcessName, true);
                if (dsBlobItems.Tables[0].Rows.Count > 0 && oClientApp == ClientApp.Word)
                    FilterConvertedPdfDocuments(ref dsBlobItems, dsBlobItems.Tables[0].TableName);
                if (dsBlobItems.Tables[0].Rows.Count > 0)
                {
                    // FILENAME is added only when rows exist, so empty results keep the original
                    // column set.
                    dsBlobItems.Tables[0].Columns.Add("FILENAME");
                    for (int i = 0; i < dsBlobItems.Tables[0].Rows.Count; i++)
                    {
                        DataRow drBlobItem = dsBlobItems.Tables[0].Rows[i];
                        String sFileName = string.Empty;
                        // BOL1 rows show SUBJECT2 with '.DSC' replaced by '.PDF'.
                        if (DDD.DornenoGlobal.ConvertNullToBool(drBlobItem["BOL1"]))
                            sFileName = DDD.DornenoGlobal.ConvertNullAndTrim(drBlobItem["SUBJECT2"]).Replace(".DSC", ".PDF");
                        else                            
                            sFileName = DDD.DornenoGlobal.ConvertNullAndTrim(drBlobItem["SUBJECT2"]);
                        String sDescription = DDD.DornenoGlobal.ConvertNullAndTrim(drBlobItem["TEXT1"]);
                        String sCreator = DDD.DornenoGlobal.ConvertNullAndTrim(drBlobItem["ITEM_CREATED_BY"]);
                        // The created date is formatted in the user's language. A missing or
                        // non-date value leaves it empty instead of failing the row.
                        String sSequence = string.Empty;
                        try
                        {
                            // Format date field
                            sSequence = 
                                DDD.DornenoDate.DateFormat((DateTime)drBlobItem["ITEM_CREATED"], false, true, m_LbApp.User.Language, false).ToString();
                        }
                        catch {}

                        // When converted from pdf then the filenames must sometimes be adjusted because no (.PDF) filename extension is available
                        if (DDD.DornenoGlobal.ConvertNullToBool(drBlobItem["BOL8"]) && !sFileName.ToUpper().EndsWith(".PDF"))
                            sFileName += ".pdf";
                        drBlobItem["SUBJECT2"] = sFileName;

                        String sDescriptionAndFilename = String.Empty;
                        if (sDescription.Length > 0)
                            sDescriptionAndFilename = sDescription + " (" + sCreator + " " + sSequence + ")";
                        drBlobItem["FILENAME"] = sDescriptionAndFilename;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError("GetBlobItemsDataSet", ex);
                return null;
            }

            return dsBlobItems;
        }

        /// <summary>
        /// Returns GetBlobItemsDataSet as XML without schema, or an empty string when there are no
        /// rows or loading failed.
        /// </summary>
        public String GetBlobItems(String sItemKey, String sProcessName)
        {
            String sFileTable = String.Empty;
            try
            {
                DataSet dsBlobItems = GetBlobItemsDataSet(sItemKey, sProcessName);
                if (dsBlobItems != null && dsBlobItems.Tables.Count > 0 && dsBlobItems.Tables[0].Rows.Count > 0)
                {
                    StringWriter sw = new StringWriter();
                    dsBlobItems.WriteXml(sw);
                    sFileTable = sw.ToString();
                }
                return sFileTable;
            }
            catch (Exception ex)
            {
                LogError("GetBlobItems", ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Related items of the given type for a book, with the key corrected for personal books
        /// first. Errors return null.
        /// </summary>
        public DataSet GetDropDownBook(String sItemType, String sBookKey)
        {
            CorrectPersonalDocumentBookKey(ref sBookKey);
            Dorneno.GaltaNias.OGaltaNiaContainer diD = new Dorneno.GaltaNias.OGaltaNiaContainer(sBookKey);
            diD.Application = m_LbApp;
            try
            {
                return diD.GetRelItems(sItemType);
            }
            catch (Exception ex)
            {
                LogError("GetDropDownBook", ex);
                return null;
            }
        }

        /// <summary>
        /// Adds VALUEMEMBER, the item key, and DISPLAYMEMBER, 'surname, firstname', and returns the
        /// contacts as XML. The address is loaded outside the try, so a bad key throws to the
        /// caller.
        /// </summary>
        public String GetContacts(String sAddressKey)
        {
            Dorneno.GaltaNia.IGaltaNiaAddress diA = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sAddressKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.ADDRESS) as Dorneno.GaltaNia.IGaltaNiaAddress;
            diA.Application = m_LbApp;
            String sContacts = String.Empty;
            try
            {
                DataSet dsC = diA.GetContacts();
                if (dsC.Tables.Count > 0)
                {
                    dsC.Tables[0].Columns.Add("VALUEMEMBER");
                    dsC.Tables[0].Columns.Add("DISPLAYMEMBER");
                    for (int i = 0; i < dsC.Tables[0].Rows.Count; i++)
                    {
                        dsC.Tables[0].Rows[i]["VALUEMEMBER"] = dsC.Tables[0].Rows[i]["ITEM_KEY"].ToString();
                        dsC.Tables[0].Rows[i]["DISPLAYMEMBER"] = dsC.Tables[0].Rows[i]["SURNAME"].ToString() + ", " + dsC.Tables[0].Rows[i]["FIRSTNAME"].ToString();
                    }
                    sContacts = DatasetToXML(dsC);
                }
            }
            catch (Exception ex)
            {
                LogError("GetContacts",ex);
            }
            return sContacts;
        }

        /// <summary>
        /// Computed once per instance and cached in m_iUseAdfs. ADFS is used only when the USEADFS
        /// appSetting, the configuration flag and a valid ADFS configuration all agree. Before
        /// m_LbApp exists nothing is cached and the answer is false.
        /// </summary>
        public Boolean UseAdfs
        {
            get
            {
                if (m_iUseAdfs < 0 && m_LbApp != null)
                {
                    if (!DDD.DornenoGlobal.ConvertNullToBool(ConfigurationManager.AppSettings["USEADFS"]) || !m_LbApp.Config.UseAdfs || !m_LbApp.Config.Adfs.Valid)
                        m_iUseAdfs = 0;
                    else
                        m_iUseAdfs = 1;
                }
                return m_iUseAdfs > 0;
            }
        }

        /// <summary>
        /// Single logon is never used together with ADFS. Otherwise the configuration decides
        /// whether it is allowed for the destination IP and supplies a valid domain through its out
        /// parameter. A non-empty domain must then match sDomainName. Errors return false.
        /// </summary>
        public Boolean UseSingleLogon(String sDomainName, String sDestIP)
        {
            Boolean result = false;
            try
            {
                if (!UseAdfs)
                {
                    String sValidDomain = string.Empty;

                    if (DDD.DornenoGlobal.ConvertNullAndTrim(GetConfigSetting("SingleLogonDomain")).Length == 0)
                        sValidDomain = m_LbApp.Config.ValidDomain;
                    Boolean bUseSingleLogon = m_LbApp.Config.UseSingleLogon;
                    result = m_LbApp.Config.MayUseSingleLogon(sDestIP, out sValidDomain);
                    if (result && sValidDomain.Length > 0)
                        result = m_LbApp.User.IsValidSingleLogonDomain(sDomainName, 16, sValidDomain);
                }
            }
            catch (Exception ex)
            {
                LogError("UseSingleLogon",ex);
            }
            return result;
        }

        /// <summary>
        /// Static, so it is shared by every instance in the process. The version stored by one
        /// request's StoreClientVersion is what every later Login passes on, until a non-blank
        /// version is stored again.
        /// </summary>
        private static String m_sClientVersion = string.Empty;

        /// <summary>
        /// Null or blank versions are ignored and the last stored value is kept. Surrounding
        /// whitespace is trimmed before storing.
        /// </summary>
        public void StoreClientVersion(String sClientVersion)
        {
            try
            {
                if (sClientVersion != null)
                {
                    sClientVersion = sClientVersion.Trim();
                    if (sClientVersion.Length > 0)
                        m_sClientVersion = sClientVersion;
                }
            }
            catch (Exception ex)
            {
                LogError("StoreClientVersion", ex);
            }
        }

        /// <summary>
        /// Returns a numeric status for the client. The password arrives in encrypted form and is
        /// decrypted before login. Results not handled below, and exceptions, return 0.
        /// </summary>
        public int Login(String sUser, String sPassword)
        {
            int iResult = 0;
            try
            {
                if (m_LbApp.DataConn.DatabaseConnectionError)
                {
                    return 3;  // no database connection
                }
                sPassword = DDD.DornenoGlobal.DornenoDecrypt2(sPassword);
                switch (m_LbApp.User.Login(sUser, sPassword, false, m_sClientVersion))
                {
                    case Dorneno.ADFS.LoginResult.Validated:
                        // A valid login still returns 2 when the user is not enabled for this
                        // application.
                        if (m_LbApp.User.IsDornenoDirectUser())
                            return 1;  // login OK
                        else 
                            return 2;  // user is not configured for this application
                    case Dorneno.ADFS.LoginResult.LoginNotValid:
                    case Dorneno.ADFS.LoginResult.InvalidSingleLogon:
                        return 4;  // login not OK
                    case Dorneno.ADFS.LoginResult.LoginValidPasswordExpired:
                        return 5;  // password expiring
                    default:
                        break;
                }
                return 0;
            }
            catch (Exception ex)
            {
                iResult = 0;
                LogError("Login", ex);
            }
            return iResult;
        }

        /// <summary>
        /// Returns user data as &lt;ITEMS&gt;&lt;ITEM&gt;...&lt;/ITEM&gt;&lt;/ITEMS&gt;. For the
        /// logged-in user, compared case-insensitively, the whole item row is kept and profile and
        /// preference elements are added. For anyone else only NUM5, EMAIL1 and EMAIL2 remain. An
        /// unknown user returns null.
        /// </summary>
        public String GetUserData(String sUserName)
        {
            String sReturn = string.Empty;
            Boolean bCompleteInfo = String.Compare(sUserName, m_LbApp.User.UserName, true) == 0;
            // The current user object is reused for a full answer. Other users are loaded fresh
            // for the reduced answer.
            DDD.DornenoUser du = bCompleteInfo ? m_LbApp.User : new DDD.DornenoUser(m_LbApp, sUserName);
            if (du.UserItem == null)
            {
                return null;
            }
            DataRow drUser = du.UserItem.ItemDataRow;
            System.Xml.XmlDocument xDoc = new XmlDocument();
            System.Xml.XmlNode xItems = xDoc.CreateNode(System.Xml.XmlNodeType.Element, "ITEMS", "");
            System.Xml.XmlNode xItem = null;
            // The row's data set is serialised, and the inner XML of the first ITEM/ITEM element
            // becomes this item's content.
            sReturn = drUser.Table.DataSet.GetXml();
            XmlDocument xmlUser = new XmlDocument();
            xmlUser.LoadXml(sReturn);
            xItem = xDoc.CreateElement("ITEM");
            if (xmlUser != null)
                xItem.InnerXml = xmlUser.SelectSingleNode("ITEM/ITEM").InnerXml;
            else
                xItem.InnerXml = "";
            xItems.AppendChild(xItem);
            XmlNode xInfo = xItems.SelectSingleNode("ITEM");
            if (!bCompleteInfo)
            {
                RemoveAllNodesExcept(xInfo, new String[] { "NUM5", "EMAIL1", "EMAIL2" });
            }
            else
            {
                xItem = xDoc.CreateElement("FULLNAME");
                xItem.InnerXml = DDD.DornenoGlobal.XmlEncode(du.FullName);
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("LANGUAGE");
                xItem.InnerXml = DDD.DornenoGlobal.XmlEncode(du.Language);
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("PHONE");
                xItem.InnerXml = DDD.DornenoGlobal.XmlEncode(drUser["PHONE1"].ToString());
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("FAX");
                xItem.InnerXml = DDD.DornenoGlobal.XmlEncode(drUser["FAX1"].ToString());
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("LOC");
                xItem.InnerXml = DDD.DornenoGlobal.XmlEncode(drUser["DEPARTMENT"].ToString());
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("CHECKINOUT");
                // The check-in/out flag is '1' for users who may check in and out, and also for
                // admins.
                xItem.InnerXml = du.MayCheckInOut() || du.IsAdminUser(false) ? "1" : "0";
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("MAYEDITPROCESSEDITEM");
                xItem.InnerXml = du.MayEditProcessedItem ? "1" : "0";
                xInfo.AppendChild(xItem);

                // Outlook pref
                xItem = xDoc.CreateElement("CheckInByDefault");
                xItem.InnerXml = DDD.DornenoGlobal.ConvertNullToInt32(du.CheckInByDefault).ToString();
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("OnlyAddNewItems");
                xItem.InnerXml = du.OnlyAddNewItems ? "1" : "0";
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("CheckOutByDefault");
                xItem.InnerXml = du.CheckOutByDefault ? "1" : "0";
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("DeleteMails");
                xItem.InnerXml = du.DeleteEmails ? "1" : "0";
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("StoreCompleteEmail");
                xItem.InnerXml = DDD.DornenoGlobal.ConvertNullToInt32(du.MailSavingMode).ToString();
                xInfo.AppendChild(xItem);

                xItem = xDoc.CreateElement("SaveMailPreferences");
                xItem.InnerXml = du.SaveEmailPreferences ? "1" : "0";
                xInfo.AppendChild(xItem);

            }
            xDoc.AppendChild(xItems);
            return xDoc.OuterXml;
        }

        /// <summary>
        /// Iterates backwards, so removing a child does not shift the children still to be visited.
        /// Names are compared case-sensitively.
        /// </summary>
        private void RemoveAllNodesExcept(XmlNode xnItem, String[] asNodeNames)
        {
            if (xnItem.HasChildNodes)
            {
                for (int i = xnItem.ChildNodes.Count - 1; i >= 0; i--)
                {
                    XmlNode xn = xnItem.ChildNodes[i];
                    if (Array.IndexOf(asNodeNames, xn.Name) < 0)
                        xnItem.RemoveChild(xn);
                }
            }
        }

        /// <summary>
        /// When files stream from source and nonce security is on, a ten-second nonce is set for
        /// the item key first. clsBlob then resolves the file name, unless it serves a template,
        /// and Download returns the temp file path while lFileSize receives the size. Errors return
        /// an empty string.
        /// </summary>
        public String DownloadBlob(String sItemKey, ref long lFileSize, String sDownloadPath)
        {
            try
            {
                if (!m_LbApp.Config.DDCDisableNonceSecurity && m_LbApp.Config.StreamFilesFromSource)
                {
                    Dorneno.DornenoApp.DornenoNonce.SetNonceUserVar(m_LbApp, sItemKey, Dorneno.DornenoApp.DornenoNonce.MAX_TEN_SECONDS);
                }
                clsBlob oBlob = new clsBlob(sItemKey, this);
                if (!oBlob.DownloadTemplate)
                    oBlob.GetFileName();
                String sTempFile = oBlob.Download(sDownloadPath, false);
                lFileSize = oBlob.DownloadFileSize;
                return sTempFile;
            }
            catch (Exception ex)
            {
                LogError("DownloadBlob",ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Finishes a download through clsBlob with the temp file from DownloadBlob. Errors are
        /// logged only.
        /// </summary>
        public void EndDownload(String sItemKey, String sTempFile, String sDownloadPath)
        {
            try
            {
                clsBlob oBlob = new clsBlob(sItemKey, sTempFile, this, false);
                oBlob.EndDownload(sDownloadPath);                
            }
            catch (Exception ex)
            {
                LogError("EndDownload",ex);
            }
        }

        /// <summary>
        /// Returns the location the client uploads into. With streaming from source, a nonce is set
        /// unless disabled, and the blob's location is opened through DornenoDC and returned as a
        /// pipe-separated string. Otherwise a new temp file name is shortened into the
        /// application's path form. Errors return an empty string.
        /// </summary>
        public String StartUpload(String sItemKey)
        {
            String sTempFile;
            try
            {
                if (m_LbApp.Config.StreamFilesFromSource)
                {
                    Dorneno.EvdaBex.DornenoDC dcDC = new DDD.DornenoDC(m_LbApp);
                    if (!m_LbApp.Config.DDCDisableNonceSecurity)
                    {
                        Dorneno.DornenoApp.DornenoNonce.SetNonceUserVar(m_LbApp, sItemKey, Dorneno.DornenoApp.DornenoNonce.MAX_TEN_SECONDS);
                    }
                    String sLocKey, sLocCode, sBlobParentKey;
                    int iScanNr;
                    DDD.DornenoDC.GetFileInfoFromBlobKey(sItemKey, m_LbApp, out sLocKey, out sLocCode, out sBlobParentKey, out iScanNr);
                    sTempFile = DDD.DornenoDC.ToPipeSeparatedString(dcDC.DDCOpen(sLocCode, sLocKey, sItemKey));

                }
                else
                {
                    String sTempFileName = clsFileSystemObject.GetTempFileName();
                    m_LbApp.Config.ToShortDornenoPath(ref sTempFileName, false);
                    sTempFile = sTempFileName;
                }
            }
            catch (Exception ex)
            {
                LogError("StartUpload", ex);
                sTempFile = string.Empty;
            }
            return sTempFile;
        }

        /// <summary>
        /// Picks the next scan number in the user's scan directory, the highest existing number
        /// plus one, and returns that numbered base path in short form. UploadScanPart later
        /// appends the local file's extension. Example: with scans 1 to 4 present, the base ends in
        /// 5. Errors return an empty string.
        /// </summary>
        public String StartUploadScan(String sUsername)
        {
            try
            {
                String sScanDir = m_LbApp.Config.ScanSourceUserDir(sUsername);
                if (!DDD.DornenoFSO.DirectoryExists(sScanDir))
                    DDD.DornenoFSO.CreateDirectory(sScanDir);
                int iScanNumber = Dorneno.Scanning.ScanJob.GetMaxScanNumber(sScanDir, null) + 1;
                String sTempFile = DDD.DornenoGlobal.AssemblePath(sScanDir, iScanNumber.ToString());
                m_LbApp.Config.ToShortDornenoPath(ref sTempFile, false);
                return sTempFile;
            }
            catch (Exception ex)
            {
                LogError("StartUploadScan", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes one chunk of an upload. The path is expanded from the short form and must lie
        /// under the temp path. As a fallback, a path under DocRoot for an existing item is
        /// redirected to '&lt;temp&gt;\&lt;itemkey&gt;.decos'. Any other path is refused with
        /// false. clsBlob receives whether the offset is positive, as well as the offset itself.
        /// </summary>
        public Boolean UploadFilePart(String sItemKey, String sFilePath, Byte[] btFilePart, long lOffSet)
        {
            try
            {
                
                if (!m_LbApp.Config.ToFullDornenoPath(ref sFilePath, false))
                    return false;
                String sTmpPath = clsFileSystemObject.GetTempPath();
                if (!sFilePath.StartsWith(sTmpPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    LogError("UploadFilePart", "\"" + sFilePath + "\" is not in the temp path \"" + sTmpPath + "\"!");
                    //fallback to old situation (data not in temp path but in searchpath instead
                    if (sFilePath.StartsWith(m_LbApp.Config.DocRoot, StringComparison.InvariantCultureIgnoreCase) && m_LbApp.Item.ItemExists(sItemKey))
                    {
                        sFilePath = Path.Combine(sTmpPath, sItemKey + ".decos");
                        Trace.WriteLine("sFilePath changed to " + sFilePath);
                    }
                    else
                        return false;
                }

                clsBlob oBlob = new clsBlob(sItemKey, sFilePath, this, lOffSet > 0);
                Boolean bReturn = oBlob.Upload(btFilePart, lOffSet);
                return bReturn;
            }
            catch (Exception ex)
            {
                LogError("UploadFilePart", ex);
                return false;
            }
        }

        /// <summary>
        /// Appends raw bytes to the scan base path plus the local file's extension. The base must
        /// expand and lie under the scan source root, with %USER% removed and compared
        /// case-insensitively. Example: a base ending in 5 and 'page.tif' writes to a file ending
        /// in '5.tif'. Each call opens, appends and closes the file, so parts must arrive in order.
        /// </summary>
        public Boolean UploadScanPart(String sScanBaseName, String sLocalFile, Byte[] btData)
        {
            try
            {
                if (!m_LbApp.Config.ToFullDornenoPath(ref sScanBaseName, false))
                    return false;
                String sScanSource = m_LbApp.Config.ScanSource.Replace("%USER%", "");
                if (!sScanBaseName.ToLower().StartsWith(sScanSource.ToLower()))
                {
                    LogError("UploadScanPart", "\"" + sScanBaseName + "\" is not in the scan source!");
                    return false;
                }
                using (FileStream stream = new FileStream(sScanBaseName + Path.GetExtension(sLocalFile), FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    stream.Write(btData, 0, btData.Length);
                    stream.Flush();
                    stream.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError("UploadScan", ex);
                return false;
            }
        }

        /// <summary>
        /// Expands the temp path, and then clsBlob finishes the upload with the client id set,
        /// optionally creating a new version for sUser. Any failure returns false.
        /// </summary>
        public Boolean EndUpload(String sItemKey, String sTempFile, Boolean bCreateVersion, string sUser)
        {
            try
            {
                if (!m_LbApp.Config.ToFullDornenoPath(ref sTempFile, false))
                    return false;
                clsBlob oBlob = new clsBlob(sItemKey, sTempFile, this, false);
                oBlob.ClientApplicationId = ClientApplicationId;
                return oBlob.EndUpload(bCreateVersion, sUser);
            }
            catch (Exception ex)
            {
                LogError("EndUpload", ex);
            }
            return false;
        }

        public Boolean EndUploadScan(String sScanBaseName)
        {
            try
            {
                if (!m_LbApp.Config.ToFullDornenoPath(ref sScanBaseName, false))
                    return false;
                TearDown();
                return true;
            }
            catch (Exception ex)
            {
                LogError("EndUploadScan",ex);
            }
            return false;
        }

        public String[] GetMergeFieldMacro()
        {
            String[] sMergeFields = null;
            try
            {
                sMergeFields = Dorneno.EvdaBex.DornenoMerge.MERGEFIELDMACROS;
            }
            catch (Exception ex)
            {
                LogError("GetMergeFieldMacro",ex);
            }
            return sMergeFields;
        }

        /// <summary>
        /// Checks existence through CommonShared.DornenoApp, not through this instance's
        /// application object. Errors return false.
        /// </summary>
        public bool IsValidBookKey(String sBookKey)
        {
            bool bRet = false;
            try
            {
                if (CommonShared.DornenoApp.Item.ItemExists(sBookKey))
                    bRet = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Builds a small &lt;FILE&gt; XML with server path, author, subject, creation date,
        /// location title and parent document key. A blob whose parent key is empty returns an
        /// empty string. Errors return whatever text was built before the failure, which is empty
        /// unless the failure came after the assembly started.
        /// </summary>
        public String GetFileProperties(String sItemKey)
        {
            String sTabFile = string.Empty;
            try
            {
                Dorneno.GaltaNia.IGaltaNiaBlob diB = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                diB.Application = m_LbApp;
                String sDBParentKey = DDD.DornenoGlobal.ConvertNullAndTrim(diB.ItemDataRow["IT_PARENT_KEY"]);
                CorrectPersonalDocumentBookKey(ref sDBParentKey);
                if (sDBParentKey == "")
                    return sTabFile;
                Dorneno.GaltaNias.OGaltaNiaDocument diD = new Dorneno.GaltaNias.OGaltaNiaDocument(sDBParentKey);
                diD.Application = m_LbApp;
                String sAuthor = GetAuthor(sItemKey);
                String sSubject = diB.ItemDataRow["TEXT1"].ToString().TrimEnd();
                String sCdate = diB.ItemDataRow["ITEM_CREATED"].ToString();
                String sBookSequence = GetDocumentTitle(sItemKey);
                String sUrL = diD.ItemKey;
                String sServerName = diB.GetFileName();

                sTabFile = "<FILE> " + Environment.NewLine;
                sTabFile = sTabFile + "  <SERVERPATH>" + DDD.DornenoGlobal.XmlEncode(sServerName) + "</SERVERPATH>" + Environment.NewLine;
                sTabFile = sTabFile + "  <AUTHOR>" + DDD.DornenoGlobal.XmlEncode(sAuthor) + "</AUTHOR>" + Environment.NewLine;
                sTabFile = sTabFile + "  <SUBJECT>" + DDD.DornenoGlobal.XmlEncode(sSubject) + "</SUBJECT>" + Environment.NewLine;
                sTabFile = sTabFile + "  <DATE>" + sCdate + "</DATE>" + Environment.NewLine;
                sTabFile = sTabFile + "  <ITEMLOCATION>" + DDD.DornenoGlobal.XmlEncode(sBookSequence) + "</ITEMLOCATION>" + Environment.NewLine;
                sTabFile = sTabFile + "  <URL>" + sUrL + "</URL>" + Environment.NewLine;
                sTabFile += "</FILE>";
            }
            catch (Exception ex)
            {
                LogError("GetFileProperties",ex);
            }
            return sTabFile;
        }

        /// <summary>
        /// Writes TEXT1 on the blob and commits. Errors are logged only.
        /// </summary>
        public void SetFileSubject(String sItemKey, String sSubject)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNiaBlob diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                diD.Application = m_LbApp;
                diD.ItemDataRow["TEXT1"] = sSubject;
                diD.Commit();

            }
            catch (Exception ex)
            {
                LogError("SetFileSubject",ex);
            }
        }

        /// <summary>
        /// Decides whether the client opens a blob read-only, checked in this order. Locked by
        /// another user gives true. In a DOCUMENT parent whose book makes handled items read-only,
        /// a PROCESSED value of '1', 'Y' or 'J' returns the view right. A view client allowed to
        /// edit only own files gets true for parents created by someone else. Otherwise the answer
        /// is may view but not edit. Errors return false.
        /// </summary>
        public Boolean IsReadOnly(String sBlobItemKey)
        {
            try
            {                
                String sLockedBy = string.Empty;
                sLockedBy = new FileLock().FileLockedBy(sBlobItemKey);
               
                // A lock held by the current user, compared case-insensitively, does not make the
                // file read-only.
                if (sLockedBy != string.Empty && String.Compare(m_LbApp.User.UserName, sLockedBy, true) != 0)
                    return true;
                Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_LbApp.Item.GetItemParent(sBlobItemKey), m_LbApp);
                diD.Application = m_LbApp;

                DDD.DornenoRights rights = new DDD.DornenoRights(m_LbApp, diD, m_LbApp.User);
                if (diD.AreHandledItemsReadOnly())
                {
                    String sProcessed = DDD.DornenoGlobal.ConvertNullAndTrim(diD.ItemDataRow["PROCESSED"]);
                    if (DDD.DornenoGlobal.ConvertNullAndTrim(diD.ItemDataRow["ITEMTYPE_KEY"]).Equals("DOCUMENT"))
                    {
                        if (sProcessed.Equals("1") || sProcessed.Equals("Y") || sProcessed.Equals("J"))
                            return rights.MayView;
                    }
                }
                if (m_LbApp.User.IsViewclient() && m_LbApp.Config.ViewClientsEditOwnFiles &&
                        !DDD.DornenoGlobal.ConvertNullAndTrim(diD.ItemDataRow["ITEM_CREATED_BY"]).ToUpper().Equals(m_LbApp.User.UserName.ToUpper()))
                    return true;

                return !rights.MayEdit && rights.MayView;
            }
            catch (Exception ex)
            {
                LogError("IsReadOnly",ex);
                return false;
            }
        }

        /// <summary>
        /// False for empty names, for users not enabled for this application, and for expired
        /// passwords. Errors return false.
        /// </summary>
        public Boolean IsDecosDirectUser(String sUser)
        {
            try
            {
                if (sUser == null || sUser.Length == 0)
                    return false;
                DDD.DornenoUser dcUser = new DDD.DornenoUser(m_LbApp, sUser);
                return dcUser.IsDornenoDirectUser() && !dcUser.PasswordExpired;
            }
            catch (Exception ex) 
            {
                LogError("IsDecosDirectUser",ex);
                return false;
            }
        }

        /// <summary>
        /// Access needs the view right on the blob's parent and a blob that is not marked deleted.
        /// There is no catch here, so lookup failures reach the caller.
        /// </summary>
        public Boolean HasAccess(String sBlobItemKey)
        {
            Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_LbApp.Item.GetItemParent(sBlobItemKey), m_LbApp);
            diD.Application = m_LbApp;

            Boolean bMayView = new DDD.DornenoRights(m_LbApp, diD, m_LbApp.User).MayView;
            if (bMayView)
            {
                //Check the deleted status of the ITEM 
                if (m_LbApp.Item.QueryField("ITEM_DELETED", sBlobItemKey).Length > 0)
                    bMayView = false;

            }
            return bMayView;
        }

        public String GetTemplates(String sBookKey)
        {
            return GetTemplatesForProcess(sBookKey, "");
        }

        /// <summary>
        /// For the process 'soffice.bin' only .RTF and .OTT templates are listed. Double
        /// backslashes in column 1 are collapsed to single ones. The book's URL template gets
        /// default='yes' on its ITEM_KEY element through a text replacement on the XML.
        /// </summary>
        public String GetTemplatesForProcess(String sBookKey, String sProcess)
        {
            CorrectPersonalDocumentBookKey(ref sBookKey);
            DataSet dsTemplates = null;
            String sTplDir;
            Dorneno.GaltaNias.OGaltaNiaTemplate diTpl = new Dorneno.GaltaNias.OGaltaNiaTemplate();
            diTpl.Application = m_LbApp;
            try
            {
                if (string.Compare(sProcess, "soffice.bin") == 0)
                    dsTemplates = diTpl.GetTemplatesWithExtension(sBookKey, ".RTF|.OTT");
                else
                    dsTemplates = diTpl.GetTemplates(sBookKey, true);

                for (int i = 0; i < dsTemplates.Tables[0].Rows.Count; i++)
                {
                    sTplDir = dsTemplates.Tables[0].Rows[i][1].ToString();
                    // Example: a stored path containing two backslashes in a row comes out with
                    // one at that spot.
                    dsTemplates.Tables[0].Rows[i][1] = sTplDir.Replace("\\\\", "\\").ToString();
                }
                String sOut = string.Empty;
                sOut = DatasetToXML(dsTemplates);
                String sItemKey = DDD.DornenoGlobal.ConvertNullAndTrim(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_LbApp).ItemDataRow["URL"]);
                if (sItemKey.Trim().Length > 0)
                {
                    sOut = sOut.Replace("<ITEM_KEY>" + sItemKey + "</ITEM_KEY>", "<ITEM_KEY default='yes'>" + sItemKey + "</ITEM_KEY>");
                }

                return sOut;
            }
            catch (Exception ex)
            {
                LogError("GetTemplates",ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns &lt;ITEM&gt;&lt;ITEM&gt; with key, location (SUBJECT1 joined with SUBJECT2) and
        /// TEXT1 of the book's URL template, or an empty string when the book has none.
        /// </summary>
        public String GetDefaultTemplate(String sBookKey)
        {
            CorrectPersonalDocumentBookKey(ref sBookKey);
            StringBuilder sb = new StringBuilder();
            try
            {
                Dorneno.GaltaNias.OGaltaNiaContainer diC = (Dorneno.GaltaNias.OGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetItemFromType(Dorneno.GaltaNia.GaltaNia.CONTAINER);
                diC.ItemKey = sBookKey;
                diC.Application = m_LbApp;
                String sItemKey = DDD.DornenoGlobal.ConvertNullAndTrim(diC.ItemDataRow["URL"]);
                if (sItemKey.Trim().Length > 0)
                {
                    Dorneno.GaltaNias.OGaltaNiaTemplate diT = new Dorneno.GaltaNias.OGaltaNiaTemplate(sItemKey);
                    diT.Application = m_LbApp;
                    sb.Append("<ITEM><ITEM>");
                    sb.Append("<ITEM_KEY>" + sItemKey + "</ITEM_KEY>");
                    sb.Append("<TEMPLATELOCATION>" + DDD.DornenoGlobal.AssemblePath(DDD.DornenoGlobal.ConvertNullAndTrim(diT.ItemDataRow["SUBJECT1"]), DDD.DornenoGlobal.ConvertNullAndTrim(diT.ItemDataRow["SUBJECT2"])) + "</TEMPLATELOCATION>");
                    sb.Append("<TEXT1>" + DDD.DornenoGlobal.ConvertNullAndTrim(diT.ItemDataRow["TEXT1"]) + "</TEXT1>");
                    sb.Append("</ITEM></ITEM>");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogError("GetDefaultTemplates", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Merges a document's data into a template. The template item is resolved from its path,
        /// and content-control templates are told which blob to fill. For RTF, OTT, DOTX and DOTM
        /// templates the merged result is written to a temp file and stored on the blob, versioned
        /// when version management is on, and the temp file is then deleted.
        /// </summary>
        public void MergeRTFFile(String sDocumentItemKey, String sBlobItemKey, String sTemplate, String sMergeFile)
        {
            try
            {
                Dorneno.GaltaNias.OGaltaNiaTemplate diTpl = Dorneno.GaltaNias.OGaltaNiaTemplate.GetItemFromTemplate(sTemplate, m_LbApp, "DOCUMENTTEMPLATE");
                if (diTpl != null)
                {
                    diTpl.Application = m_LbApp;
                    //Check if this is a content control template: because the three cc templates are normal templates we cannot know it beforehand!
                    if (diTpl.IsContentControlTemplate)
                        diTpl.DisplayContext["BlobKeyForContentControl"] = sBlobItemKey;
                    DDD.DornenoMerge oMerge = new DDD.DornenoMerge(diTpl);
                    // A non-empty merge file replaces the default merge data file before data is
                    // added.
                    if (sMergeFile != "")
                        oMerge.MergeDataFile = sMergeFile;
                    Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocumentItemKey, m_LbApp);
                    oMerge.AddItemToMergeData(diD);
                    oMerge.ParseTemplateBlocks();
                    oMerge.CreateMergeFile();
                    String sDS = Path.GetExtension(sTemplate);
                    // The pipes around the probe make the extension test exact; for example '.RTF'
                    // matches but '.RT' does not.
                    if ("|.RTF|.OTT|.DOTX|.DOTM|".IndexOf("|" + sDS.ToUpper() + "|") >= 0)
                    {
                        Dorneno.GaltaNia.IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                        diBlob.Application = m_LbApp;
                        String sTempFile = clsFileSystemObject.GetTempFileName();
                        oMerge.Merge(sTempFile);
                        diBlob.Update(sTempFile, m_LbApp.Config.UseVersionManagement);
                        DDD.DornenoFSO.DeleteFile(sTempFile);
                    }
                }
                else
                    Trace.WriteLine("Could not find template: " + sTemplate);
            }
            catch (Exception ex)
            {
                LogError("MergeRTFFile", ex);
            }
        }

        public void MergeRTFFile(String sDocumentItemKey, String sBlobItemKey, String sTemplate)
        {
            MergeRTFFile(sDocumentItemKey, sBlobItemKey, sTemplate, "");
        }

        /// <summary>
        /// A template path that does not exist is looked up by file name in DotRoot. A one-day
        /// nonce is set for the blob key unless nonce security is disabled, and whether the
        /// template file exists is passed to Download.
        /// </summary>
        public String GetDotMergeFile(String sDocItemKey, String sTemplate, ref long lFileSize, String sDownloadPath)
        {
            clsBlob oBlob = new clsBlob(sDocItemKey, this);
            if (!string.IsNullOrEmpty(sTemplate) && !System.IO.DornenoFso.FileExists(sTemplate))
            {
                sTemplate = Path.Combine(m_LbApp.Config.DotRoot, Path.GetFileName(sTemplate));
            }
            oBlob.Template = sTemplate;
            oBlob.User = m_LbApp.User.UserName;
            if (!m_LbApp.Config.DDCDisableNonceSecurity)
            {
                Dorneno.DornenoApp.DornenoNonce.SetNonceUserVar(m_LbApp, oBlob.Key, Dorneno.DornenoApp.DornenoNonce.MAX_ONE_DAY); //One day
            }
            try
            {
                String sTempFile = oBlob.Download(sDownloadPath, System.IO.DornenoFso.FileExists(sTemplate));
                lFileSize = oBlob.DownloadFileSize;
                return sTempFile;
            }
            catch (Exception ex)
            {
                LogError("GetDotMergeFile", ex);
                return String.Empty;
            }
        }
        
        public Boolean AddresseeIsAlive(String sAddressItemKey)
        {
            return m_LbApp.Item.AddresseeIsAlive(sAddressItemKey);
        }

        /// <summary>
        /// Maps the parent's visibility to '1' for all, '0' for partial and '-1' for none. No
        /// parent, or an error, also gives '-1'.
        /// </summary>
        public String GetItemVisible(String sItemKey)
        {
            try
            {
                String sParentKey = m_LbApp.Item.GetItemParent(sItemKey);
                if (sParentKey.Length > 0)
                {
                    switch (Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp).GetItemVisible())
                    {
                        case Dorneno.GaltaNia.GaltaNia.ItemVisibleState.All:
                            return "1";
                        case Dorneno.GaltaNia.GaltaNia.ItemVisibleState.None:
                            return "-1";
                        case Dorneno.GaltaNia.GaltaNia.ItemVisibleState.Partial:
                            return "0";
                    }
                }
            }
            catch (Exception ex)
            {
                LogError("GetItemVisible",ex);
            }
            return "-1";
        }

        public void SetItemVisible(String sItemKey, Boolean bVisible)
        {
            Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp);
            diD.Application = m_LbApp;
            diD.SetItemVisible(bVisible);
        }

        /// <summary>
        /// Check-in and check-out apply to the document, so a blob key is first replaced by its
        /// parent key.
        /// </summary>
        public void UpdateCheckInOutStatus(String sItemKey, bool bCheckOut)
        {
            if (m_LbApp.Item.GetItemType(sItemKey) == Dorneno.GaltaNia.GaltaNia.BLOB)
                sItemKey = m_LbApp.Item.QueryField("IT_PARENT_KEY", sItemKey);
            Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp).UpdateCheckInOutStatus(bCheckOut);
        }

        /// <summary>
        /// Returns the document's MayCheckInOutItem result as an int, with the same blob-to-parent
        /// step.
        /// </summary>
        public int MayCheckInOutItem(String sItemKey)
        {
            if (m_LbApp.Item.GetItemType(sItemKey) == Dorneno.GaltaNia.GaltaNia.BLOB)
                sItemKey = m_LbApp.Item.QueryField("IT_PARENT_KEY", sItemKey);
            return Convert.ToInt32(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp).MayCheckInOutItem());
        }

        public String GetCheckOutAlert(String sItemKey)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp);                
                if (diD != null)
                    return diD.GetCheckOutAlert(false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return String.Empty;
        }

        /// <summary>
        /// Resolves a boolean option in this order: one special-cased name, then an appSettings
        /// value ('TRUE' in any case is true, other non-blank text is false), then a public Boolean
        /// configuration property found by case-insensitive name, then a global variable equal to
        /// '1'. Reflection failures and non-Boolean properties fall through to the global variable.
        /// </summary>
        public Boolean GetOption(String sOption)
        {
            try
            {
                if (sOption == "TRUNCATEUSERNAMESFORSINGLELOGON")
                    return m_LbApp.Config.TruncateUserNamesForSingleLogon;
                String sOptionValue = GetConfigSetting(sOption);
                if (sOptionValue != null && sOptionValue.Trim().Length > 0)
                    return sOptionValue.Trim().ToUpper().Equals("TRUE");
                else
                {
                    try
                    {
                        Object o = m_LbApp.Config;
                        Type t = o.GetType();
                        Object retVal = null;
                        System.Reflection.PropertyInfo pInfo = t.GetProperty(sOption, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                        if (pInfo != null)
                            retVal = pInfo.GetValue(o);
                        else
                            retVal = t.InvokeMember(sOption, System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.IgnoreCase, null, o, null);
                        if (retVal.GetType() == typeof(Boolean))
                            return (Boolean)retVal;
                    }
                    catch {}
                   return m_LbApp.Config.GetGlobalVar(sOption) == "1";
                }
            }
            catch (Exception ex)
            {
                LogError("GetOption",ex);
            }
            return false;
        }
        /// <summary>
        /// Reads a configuration property by name through reflection. The 'Adfs.' and 'Aad.'
        /// prefixes, matched in any case, redirect to those sub-objects. The property name itself
        /// is matched case-sensitively, unlike GetOption, and any failure returns an empty string.
        /// </summary>
        public String GetSetting(String sSetting)
        {
            try
            {
                Object objConfig;
                if (sSetting.StartsWith("Adfs.", StringComparison.InvariantCultureIgnoreCase))
                {
                    objConfig = m_LbApp.Config.Adfs;
                    sSetting = sSetting.Substring("Adfs.".Length);
                }
                else if (sSetting.StartsWith("Aad.", StringComparison.InvariantCultureIgnoreCase))
                {
                    objConfig = m_LbApp.Config.Aad;
                    sSetting = sSetting.Substring("Aad.".Length);
                }
                else
                   objConfig = m_LbApp.Config;
                return DDD.DornenoGlobal.ConvertNullAndTrim(objConfig.GetType().InvokeMember(sSetting, System.Reflection.BindingFlags.GetProperty, null, objConfig, null));
            }
            catch (Exception ex)
            {
                LogError("GetSetting",ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Tags the application object with its id and records it as active for the requesting host
        /// name. This needs a live HttpContext.
        /// </summary>
        public void InitializeServer()
        {
            try
            {
                m_LbApp.AppId = "DecosDirect";
                m_LbApp.WriteAppActive(HttpContext.Current.Request.UserHostName);
            }
            catch (Exception ex)
            {
                LogError("InitializeServer", ex);
            }
        }

        /// <summary>
        /// Returns the document's stored barcode, or generates one, stores it in the row and writes
        /// that field straight to the database. Failures return an empty string.
        /// </summary>
        private String GenerateBarcode(String sItemKey)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNia di = new Dorneno.GaltaNias.OGaltaNiaDocument(sItemKey);
                di.Application = m_LbApp;
                String sBarcode = DDD.DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["BARCODE"]);
                if (sBarcode.Length == 0)
                {
                    sBarcode = di.GenerateBarcode();
                    if (sBarcode.Length > 0)
                    {
                        di.ItemDataRow["BARCODE"] = sBarcode;
                        m_LbApp.Item.UpdateItemField(di.ItemKey, "BARCODE", sBarcode);
                    }
                        
                }
                return sBarcode;
            }
            catch (Exception ex)
            {
                LogError("GenerateBarcode", ex);
            }
            return String.Empty;
        }

        /// <summary>
        /// Works on the parent of the given key, so a blob key gives its document. An empty stored
        /// barcode triggers generation for that parent.
        /// </summary>
        public String GetBarcode(String sItemKey)
        {
            String sBarcode = String.Empty;
            try
            {
                sItemKey = sItemKey.Trim();
                sItemKey = m_LbApp.Item.GetItemParent(sItemKey);
                if (sItemKey.Length > 0)
                    sBarcode = m_LbApp.Item.QueryField("BARCODE", sItemKey);
                if (sBarcode.Trim().Length == 0)
                    sBarcode = GenerateBarcode(sItemKey);
            }
            catch (Exception ex)
            {
                LogError("GetBarcode", ex);
            }
            return sBarcode;
        }

        /// <summary>
        /// Normalises personal book references in a key or in filter text. A key starting with
        /// PERSONAL_ is upper-cased, and PERSONALBOOKS becomes the user's personal book key. Inside
        /// a filter, the first quoted PERSONAL_ literal after position 0 is upper-cased in place.
        /// Example: "A.IT_PARENT_KEY = 'PERSONAL_abc'" becomes "A.IT_PARENT_KEY = 'PERSONAL_ABC'".
        /// </summary>
        private void CorrectPersonalDocumentBookKey(ref String sDocumentBookKey)
        {
            if (sDocumentBookKey != null)
            {
                if (sDocumentBookKey.StartsWith("PERSONAL_"))                                            //this is the case when a document from a relation book needs to be inserted
                    sDocumentBookKey = sDocumentBookKey.ToUpper();
                else if (sDocumentBookKey.CompareTo("PERSONALBOOKS") == 0)
                    sDocumentBookKey = m_LbApp.User.PersonalBookKey();
                else if (sDocumentBookKey.Length > 0)
                {
                    int iIndex = sDocumentBookKey.IndexOf("'PERSONAL_");  //this is the case when an unfiltered search is performed on personal books.
                    if (iIndex > 0)
                    {
                        int iEndIndex = sDocumentBookKey.IndexOf("'", iIndex + 1);
                        if (iEndIndex > iIndex)
                            sDocumentBookKey = sDocumentBookKey.Substring(0, iIndex) + sDocumentBookKey.Substring(iIndex, iEndIndex - iIndex).ToUpper() + sDocumentBookKey.Substring(iEndIndex);
                    }
                }
            }
        }


        /// <summary>
        /// The IDField appSetting names the value to return, MARK by default. A real item field is
        /// read from the blob's parent document; any other text is evaluated as a math macro on
        /// that document.
        /// </summary>
        public String GetMark(String sBlobKey)
        {
            
            String sReturn = string.Empty;
            try
            {
                String sIDField = GetConfigSetting("IDField", "");
                if (sIDField.Trim().Length == 0)
                    sIDField = "MARK";
                String sDocKey = m_LbApp.Item.GetItemParent(sBlobKey);
                if (m_LbApp.Item.IsItemField(sIDField))
                    sReturn = m_LbApp.Item.QueryField(sIDField, sDocKey);
                else
                {
                    Dorneno.EvdaBex.DornenoMacro dmMacro = new Dorneno.EvdaBex.DornenoMacro(m_LbApp);
                    Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.DOCUMENT);
                    double d = 0;
                    sReturn = dmMacro.EvalItemMathMacro(sIDField, diD, ref d);
                }
                
            }
            catch (Exception ex)
            {
                LogError("GetMark", ex);
            }
            return sReturn;
        }

        /// <summary>
        /// Updates each child of the XML's first node through UpdateItemFromXML. sItemKey is used
        /// for an item that has no ITEM_KEY element.
        /// </summary>
        public void UpdateItems(String sItemKey, String sXml)
        {
            try
            {
                XmlDocument xDoc = DDD.DornenoGlobal.CreateXmlDocument(sXml, true, true);

                if (xDoc != null)
                {
                    foreach (XmlNode xItem in xDoc.FirstChild.ChildNodes)
                        UpdateItemFromXML(xItem, sItemKey);
                }
            }
            catch (Exception ex)
            {
                LogError("UpdateItems", ex);
            }
        }

        /// <summary>
        /// Applies XML field values to an existing item. The key comes from ITEM_KEY, or from
        /// sItemKey when ITEMTYPE_KEY matches that item's type; without a key nothing happens.
        /// Protected and sequence fields are skipped, MEMO goes to the memo property, dates are
        /// decoded and applies-to values normalised. Folder (FOLDERDOC1), address and contact links
        /// are added before Commit.
        /// </summary>
        private void UpdateItemFromXML(XmlNode xmlItem, String sItemKey)
        {
            ArrayList alFieldsToSave = new ArrayList();
            ArrayList alValuesToSave = new ArrayList();
            String sItemType = string.Empty;
            String sParentKey = String.Empty;
            String sAddressKey = String.Empty;
            String sContactKey = String.Empty;
            String sItemKeyXML = string.Empty;
            String sFolderKey = string.Empty;
            Dorneno.GaltaNia.IGaltaNia diD = null;
            try
            {
                foreach (XmlNode xChild in xmlItem.ChildNodes)
                {
                    // Element names here compare case-sensitively, unlike InsertItemFromXML, which
                    // upper-cases them first.
                    switch (xChild.Name)
                    {
                        case "IT_PARENT_KEY":
                            sParentKey = xChild.InnerText;
                            CorrectPersonalDocumentBookKey(ref sParentKey);
                            break;
                        case "ITEM_KEY":
                            sItemKeyXML = xChild.InnerText;
                            break;
                        case "ITEMTYPE_KEY":
                            sItemType = xChild.InnerText;
                            break;
                        case "COMPANY": // for addresslinks
                            // Any attribute on COMPANY, SURNAME or TEXT2 is treated as a KEY
                            // attribute. Without KEY, .Value throws and the update stops.
                            if (xChild.Attributes.Count > 0)
                                sAddressKey = xChild.Attributes["KEY"].Value;
                            break;
                        case "SURNAME":  // for contactlinks
                            if (xChild.Attributes.Count > 0)
                                sContactKey = xChild.Attributes["KEY"].Value;
                            break;
                        case "TEXT2":
                            if (xChild.Attributes.Count > 0)
                                sFolderKey = xChild.Attributes["KEY"].Value;

                            break;
                    }

                    alFieldsToSave.Add(xChild.Name.ToUpper());
                    alValuesToSave.Add(xChild.InnerText);
                }
                //for date values %NOW% must be converted to current date
                int i = -1;
                // Each exact '%NOW%' value becomes the current DateTime, as in InsertItemFromXML.
                i = alValuesToSave.IndexOf("%NOW%");
                while (i >= 0)
                {
                    alValuesToSave[i] = DateTime.Now;
                    i = alValuesToSave.IndexOf("%NOW%");
                }
                // The fallback key is only used when the XML states a type and that type matches
                // the stored item's type, ignoring case.
                if (sItemKey.Length > 0 && sItemKeyXML.Length == 0 && sItemType.Length > 0 && String.Compare(sItemType, m_LbApp.Item.GetItemType(sItemKey), true) == 0)
                    sItemKeyXML = sItemKey;
                if (sItemKeyXML.Length == 0) //no key available thus no update
                    return;

                diD = null;
                diD = Dorneno.GaltaNia.GaltaNia.GetItemFromType(sItemType);
                diD.ItemKey = sItemKeyXML;
                diD.Application = m_LbApp;
                DataRow diD_DataRow = null;
                diD_DataRow = diD.ItemDataRow;
                for (int iItemRow = 0; iItemRow < alFieldsToSave.Count; iItemRow++)
                {
                    if (alFieldsToSave[iItemRow].ToString().IndexOf("SEQUENCE", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        // Protected names are matched case-insensitively against the pipe list.
                        // MEMO is in that list, so it skips the row write and goes to the branch
                        // below.
                        if ("ITEM_KEY|ITEMTYPE_KEY|ITEMTYPE_KEY2|ITEMPROFILE_KEY|ITEMPROFILE_KEY2|IT_PARENT_KEY|IT_SEQUENCE|MEMO".IndexOf(alFieldsToSave[iItemRow].ToString(), StringComparison.InvariantCultureIgnoreCase) < 0)
                        {

                            Object oValue = alValuesToSave[iItemRow];
                            // Date strings that do not decode are stored as empty values.
                            if (Dorneno.DornenoApp.App.ItemFieldType(alFieldsToSave[iItemRow].ToString()) == Dorneno.DornenoApp.App.FieldType.Date && (alValuesToSave[iItemRow].GetType() == typeof(System.String)))
                            {
                                //only convert to date if valid!
                                DateTime dtDate = SqlDecode(oValue.ToString());
                                if (dtDate == DateTime.MinValue)
                                    oValue = "";
                                else
                                    oValue = dtDate;
                            }
                            if (String.Compare(alFieldsToSave[iItemRow].ToString(), "ITEM_APPLIES_TO", true) == 0)
                                oValue = m_LbApp.User.NormalizeItemAppliesToValue(oValue.ToString());
                            diD_DataRow[alFieldsToSave[iItemRow].ToString()] = DDD.DornenoGlobal.Parse(alFieldsToSave[iItemRow].ToString(), oValue);
                        }
                        else if (alFieldsToSave[iItemRow].ToString().ToUpper().CompareTo("MEMO") == 0)
                        {
                            diD.Memo = DDD.DornenoGlobal.ConvertNullAndTrim(alValuesToSave[iItemRow]);
                        }
                    }
                }


                if (sFolderKey.Length > 0)
                    LinkItemsByKey(diD, sFolderKey, Dorneno.GaltaNia.GaltaNia.FOLDERDOC1, true);
                LinkAddressAndContact(diD, sAddressKey, sContactKey);
                diD.Commit();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Records a value-change audit entry for the item, with sMemo as its text.
        /// </summary>
        public void AuditRecord(String sItemKey, String sMemo)
        {
            m_LbApp.AuditRecord("", sItemKey, Dorneno.DornenoApp.App.AuditType.ValueChange, "", Dorneno.DornenoApp.Db.Index.ItemParentKey, sMemo, true, null);
        }

        public String GetItemParent(String sItemKey)
        {
            String sParentKey = String.Empty;
            try
            {
                sParentKey = m_LbApp.Item.GetItemParent(sItemKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sParentKey;
        }

        /// <summary>
        /// False for an empty key, or when the container call fails. The item lookup is outside the
        /// try, so a failure there reaches the caller.
        /// </summary>
        public Boolean AreHandledItemsReadOnly(String sBookKey)
        {
            if (sBookKey != null && sBookKey.Length > 0)
            {
                Dorneno.GaltaNia.IGaltaNia diA = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.CONTAINER);
                try
                {
                    return diA.AreHandledItemsReadOnly();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            return false;
        }


        public DataSet GetFolderTabs(String sFolderItemKey)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNiaFolderTab diT = new Dorneno.GaltaNias.OGaltaNiaFolderTab(sFolderItemKey, m_LbApp);
                return diT.GetFolderTabs(sFolderItemKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        public String GetPDFFileName(String sBlobKey)
        {
            String sFilename = String.Empty;
            try
            {
                Dorneno.GaltaNia.IGaltaNiaBlob diB = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                return diB.PDFFileName;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sFilename;
        }


        /// <summary>
        /// The default folder book key is read from the item's TEXT3 field.
        /// </summary>
        public String GetDefaultFolderBookKey(String sItemKey)
        {
            try
            {
                return m_LbApp.Item.QueryField("TEXT3", sItemKey);
            }
            catch (Exception ex)
            {
                LogError("GetDefaultFolderBookKey", ex);
                return "";
            }
        }


        /// <summary>
        /// Exports the item through the OfficeLink.XSL transformation in DotRoot and then clears
        /// the transformation. sItemType is replaced by the stored item type before export. The
        /// reset only runs when the export returns normally.
        /// </summary>
        public String GetItemXml(String sItemKey, String sItemType, Boolean bIncludeChildren)
        {
            String sXml = String.Empty;
            try
            {
                m_LbApp.Item.TransformationFile = DDD.DornenoGlobal.AssemblePath(m_LbApp.Config.DotRoot, "OfficeLink.XSL");
                sItemType = m_LbApp.Item.GetItemType(sItemKey);
                sXml = m_LbApp.Item.ExportItemXml(sItemKey, sItemType, bIncludeChildren);
                m_LbApp.Item.TransformationFile = "";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sXml;
        }

        /// <summary>
        /// Sets the static AppWordList application before the lookup, so the answer depends on this
        /// instance's application object.
        /// </summary>
        public string GetWordListKeyFromBookKey(String sBookKey)
        {
            try
            {
                Dorneno.DornenoApp.AppWordList.Application = m_LbApp;
                return Dorneno.DornenoApp.AppWordList.WordListKeyFromBookKey(sBookKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Changes the extension in a blob's SUBJECT2 only while GetFileSize reports -1, and adds a
        /// leading dot when it is missing. Example: 'report.doc' with 'pdf' becomes 'report.pdf'.
        /// Returns whether the change was committed.
        /// </summary>
        public Boolean SetExtension(String sItemKey, String sNewExtension)
        {
            Boolean b = false;
            if (sNewExtension != null && sNewExtension.Length > 0)
            {
                if (sNewExtension[0] != '.') //Ensure that the extension starts with a .
                    sNewExtension = "." + sNewExtension;
                Dorneno.GaltaNia.IGaltaNiaBlob diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp, Dorneno.GaltaNia.GaltaNia.BLOB) as Dorneno.GaltaNia.IGaltaNiaBlob;
                if (String.Compare(DDD.DornenoGlobal.ConvertNullAndTrim(diD.ItemDataRow["ITEMTYPE_KEY"]), Dorneno.GaltaNia.GaltaNia.BLOB) == 0)
                {
                    String sSubject2 = DDD.DornenoGlobal.ConvertNullAndTrim(diD.ItemDataRow["SUBJECT2"]);
                    if (diD.GetFileSize() == -1)
                    {
                        String sExt = Path.GetExtension(sSubject2);
                        diD.ItemDataRow["SUBJECT2"] = sSubject2.Substring(0, sSubject2.Length - sExt.Length) + sNewExtension;
                        diD.Commit();
                        b = true;
                    }
                }               
            }
            return b;
        }

        public Boolean USLocale
        {
            get
            {
                try
                {
                    return m_LbApp.Config.USLocale;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when client time offsets are disabled. Otherwise the offset computed from the
        /// client timestamp is stored for the client IP and the stored value is returned. 32767
        /// comes back when m_LbApp is null or parsing fails.
        /// </summary>
        public int GetTimeZoneOffSet(String sClientTimeStamp)
        {
            int iOffSet = 32767;
            try
            {
                if (m_LbApp != null && m_LbApp.Config.UseClientTimeOffset == false)
                    return 0;
                DateTime clientTime = DDD.DornenoGlobal.TimestampToDate(sClientTimeStamp);
                iOffSet = DDD.DornenoGlobal.GetTimeZoneOffSet(clientTime);
                m_LbApp.Config.SetClientTimeOffset(m_LbApp.Config.ClientIP, iOffSet);
                iOffSet = m_LbApp.Config.ClientTimeOffset;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return iOffSet;
        }

        /// <summary>
        /// Returns a LINKED_ITEMS table of the documents related to the item (key, book name,
        /// sequence and SUBJECT1). Each document that has files adds a table named after its key
        /// with its blob rows from GetBlobItems. The blob XML is read back without schema, so those
        /// columns are strings. Returns null when there are no related documents.
        /// </summary>
        public DataSet GetFolderBlobItems(String sItemKey, String sProcessName)
        {
            DataSet dtRelItems = null;
            StringReader sr = null;
            String sFileTable = string.Empty;
            DataSet dtBlobItems = null;
            try
            {
                sItemKey = DDD.DornenoGlobal.ConvertNullAndTrim(sItemKey);
                if (sItemKey.Length > 0)
                {
                    ArrayList alRelDocs = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp).GetRelatedDocumentItems();
                    if (alRelDocs != null && alRelDocs.Count > 0)
                    {
                        dtRelItems = new DataSet();
                        DataRow drRelItem = null;
                        dtRelItems.Tables.Add("LINKED_ITEMS");
                        dtRelItems.Tables[0].Columns.Add("ITEM_KEY");
                        dtRelItems.Tables[0].Columns.Add("BOOKNAME");
                        dtRelItems.Tables[0].Columns.Add("SEQUENCE");
                        dtRelItems.Tables[0].Columns.Add("SUBJECT1");
                        foreach (Dorneno.GaltaNia.GaltaNia.RelatedDocument reldoc in alRelDocs)
                        {
                            drRelItem = dtRelItems.Tables[0].NewRow();
                            drRelItem["ITEM_KEY"] = reldoc.ItemKey;
                            drRelItem["BOOKNAME"] = reldoc.BookName;
                            drRelItem["SEQUENCE"] = reldoc.Sequence;
                            drRelItem["SUBJECT1"] = DDD.DornenoGlobal.ConvertNullAndTrim(reldoc.DocumentItem.ItemDataRow["SUBJECT1"]);
                            dtRelItems.Tables[0].Rows.Add(drRelItem);
                            sFileTable = GetBlobItems(reldoc.ItemKey, sProcessName);
                            if (sFileTable.Length > 0)
                            {
                                sr = new StringReader(sFileTable);
                                dtBlobItems = new DataSet();
                                dtBlobItems.ReadXml(sr);
                                if (dtBlobItems.Tables.Count > 0 && dtBlobItems.Tables[0].Rows.Count > 0)
                                {
                                    dtBlobItems.Tables[0].TableName = reldoc.ItemKey;
                                    dtRelItems.Tables.Add(dtBlobItems.Tables[0].Copy());
                                }
                            }
                        }
                        dtRelItems.AcceptChanges();
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtRelItems;
        }
        public DataSet GetSubBooks(String sRootBookKey)
        {
            return GetSubBooks(sRootBookKey, String.Empty);
        }

        /// <summary>
        /// Lists the sub-books of a root book as SubBooks rows: DISPLAYMEMBER from TEXT1,
        /// VALUEMEMBER from ITEM_KEY and CHILDS from HASCHILDREN. The data comes from the
        /// floating-values books XML, wrapped in &lt;BOOKS&gt; when needed. Roots of a file main
        /// item type that are not exclusive document books need the 'A' right, others 'R'. The
        /// root's TEXT4 label is added as a SubBookFieldDesc table.
        /// </summary>
        public DataSet GetSubBooks(String sRootBookKey, String sSubBookKey)
        {
            DataSet dsBooks = null;
            try
            {
                String sBookXml = string.Empty;
                StringBuilder sbBooks = new StringBuilder();
                String sNeededRight = "R";
                Dorneno.GaltaNia.IGaltaNiaContainer di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRootBookKey, m_LbApp) as Dorneno.GaltaNia.IGaltaNiaContainer;
                if (di != null && m_LbApp.FileMainItemTypes.IndexOf(di.ItemType2) != -1 && !di.IsExclusiveDocumentBook)
                    sNeededRight = "A";
                m_LbApp.Item.GetBooksAsXML(sRootBookKey, m_LbApp.User.UserName, sNeededRight, ref sbBooks, Dorneno.DornenoApp.Item.BooksXmlStyle.FloatingValues, true, string.Empty, false, sSubBookKey);
                sBookXml = sbBooks.ToString();
                if (sBookXml.Length > 0)
                {
                    if (!sBookXml.StartsWith("<BOOKS>"))
                        sBookXml = "<BOOKS>" + sBookXml;
                    if (!sBookXml.EndsWith("</BOOKS>"))
                        sBookXml += "</BOOKS>";
                    XmlDocument xBooks = new XmlDocument();
                    xBooks.LoadXml(sBookXml);
                    if (xBooks != null && xBooks.DocumentElement.ChildNodes.Count > 0)
                    {
                        dsBooks = new DataSet("SubBooks");
                        dsBooks.Tables.Add("SubBooks");
                        dsBooks.Tables[0].Columns.Add(new DataColumn("DISPLAYMEMBER", string.Empty.GetType()));
                        dsBooks.Tables[0].Columns.Add(new DataColumn("VALUEMEMBER", string.Empty.GetType()));
                        dsBooks.Tables[0].Columns.Add(new DataColumn("CHILDS", string.Empty.GetType()));
                        DataRow drBook;
                        foreach (XmlNode xBook in xBooks.DocumentElement.ChildNodes)
                        {
                            drBook = dsBooks.Tables[0].NewRow();
                            drBook["DISPLAYMEMBER"] = DDD.DornenoGlobal.GetAttributeValueFromNode(xBook, "TEXT1", string.Empty);
                            drBook["VALUEMEMBER"] = DDD.DornenoGlobal.GetAttributeValueFromNode(xBook, "ITEM_KEY", string.Empty);
                            drBook["CHILDS"] = DDD.DornenoGlobal.GetAttributeValueFromNode(xBook, "HASCHILDREN", string.Empty);
                            dsBooks.Tables[0].Rows.Add(drBook);
                        }
                    }
                    DataTable dtBookFieldDesc = GetHierarchicalBookFieldDescAsDataTable(sRootBookKey);
                    if(dtBookFieldDesc != null)
                        dsBooks.Tables.Add(dtBookFieldDesc);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dsBooks;
        }

        /// <summary>
        /// Returns a one-row table holding the root book's TEXT4 label, or null when the book is
        /// missing or the label is empty.
        /// </summary>
        private DataTable GetHierarchicalBookFieldDescAsDataTable(String sRootBookKey)
        {
            DataTable dtHierarchyFieldDesc = null;
            try
            {
                if(!String.IsNullOrEmpty(sRootBookKey))
                {
                    Dorneno.GaltaNia.IGaltaNia oRootB = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRootBookKey, m_LbApp);
                    if (oRootB != null && oRootB.Exists)
                    {
                        String sBookFieldLabel = DDD.DornenoGlobal.ConvertNullAndTrim(oRootB.ItemDataRow["TEXT4"]);
                        if (sBookFieldLabel.Length > 0)
                        {
                            dtHierarchyFieldDesc = new DataTable("SubBookFieldDesc");
                            dtHierarchyFieldDesc.Columns.Add("FieldDesc", string.Empty.GetType());
                            DataRow drow = dtHierarchyFieldDesc.NewRow();
                            drow["FieldDesc"] = sBookFieldLabel;
                            dtHierarchyFieldDesc.Rows.Add(drow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dtHierarchyFieldDesc;
        }

        /// <summary>
        /// Lists items across a hierarchical book and its sub-books. Filter pairs go onto the
        /// book's filter and its SQL is added to the WHERE text. Several parent keys become batched
        /// key filters. On save forms, for users who may not edit processed items, keys in
        /// read-only books get the unprocessed condition and other keys do not, and the two groups
        /// are OR'ed. The result comes from GetListItems with MAX_RECORDS.
        /// </summary>
        public DataSet GetHierarchicalBookListItems(String sParentKey, Boolean bHierarchicalSubBook, String[] sFilterFields, String[] sFilterValues, String sSelectFields, String sWhereCondition, String sProcessName, String sPrefix, Boolean bSaveForm)
        {
            DataSet dsItems = new DataSet();
            try
            {
                if (sParentKey != null)
                {
                    Dorneno.GaltaNias.OGaltaNiaContainer diLB = new Dorneno.GaltaNias.OGaltaNiaContainer(sParentKey, m_LbApp);
                    for (int i = 0; i < sFilterFields.Length; i++)
                        diLB.Filter.AddFilter(sFilterFields[i], sFilterValues[i]);

                    // The keys come back as quoted, comma-separated text. A comma after position 0
                    // means more than one book.
                    sParentKey = diLB.GetPossibleHierachicalBookKeys(sParentKey, bHierarchicalSubBook);
                    String sAdditionalFilter = diLB.Filter.FilterSql;
                    if (sAdditionalFilter.Length > 0)
                        sWhereCondition = sWhereCondition + " AND " + sAdditionalFilter;

                    if (sParentKey.IndexOf(',') > 0)
                    {
                        if (!m_LbApp.User.MayEditProcessedItem & bSaveForm)
                        {
                            List<String> lSplitParentKeysStatusAvailable = new List<string>();
                            List<String> lSplitParentKeysStatusNotAvailable = new List<string>();
                            String sFilter = string.Empty;

                            // The caller's own unprocessed condition is removed by exact text, so
                            // that it is only applied to the read-only group below.
                            if(sWhereCondition.IndexOf("AND (A.PROCESSED='N' OR A.PROCESSED IS NULL)") > 0)
                            {
                                sWhereCondition = sWhereCondition.Replace("AND (A.PROCESSED='N' OR A.PROCESSED IS NULL)", "");
                            }
                           
                            // Quotes are stripped from each key before the per-book read-only
                            // check.
                            foreach (String skey in sParentKey.Split(','))
                            {
                                String sParKey = skey.Replace("'", "");
                                if (AreHandledItemsReadOnly(sParKey))
                                {
                                    lSplitParentKeysStatusAvailable.Add(sParKey);
                                }
                                else
                                {
                                    lSplitParentKeysStatusNotAvailable.Add(sParKey);
                                 
                                }
                               
                            }
                           if (lSplitParentKeysStatusAvailable.Count > 0)
                            {
                                sFilter = DDD.DornenoGlobal.GetFilterQueryFromKeyBatch(lSplitParentKeysStatusAvailable, m_LbApp.DataConn.DbType, true, sPrefix + "IT_PARENT_KEY", DDD.DornenoGlobal.FilterQueryOperator.And,  string.Empty) + " AND (" + m_LbApp.DataConn.UpperWhenNeeded("A.PROCESSED") + " = 'N' OR A.PROCESSED IS NULL)";
                            }
                           if (lSplitParentKeysStatusNotAvailable.Count > 0)
                            {
                                if (sFilter.Length > 0)
                                {
                                    sFilter = "((" + sFilter + ") OR (" +DDD.DornenoGlobal.GetFilterQueryFromKeyBatch(lSplitParentKeysStatusNotAvailable, m_LbApp.DataConn.DbType, true, sPrefix + "IT_PARENT_KEY", DDD.DornenoGlobal.FilterQueryOperator.And, string.Empty) + "))";
                                }
                                else
                                    sFilter = DDD.DornenoGlobal.GetFilterQueryFromKeyBatch(lSplitParentKeysStatusNotAvailable, m_LbApp.DataConn.DbType, true, sPrefix + "IT_PARENT_KEY", DDD.DornenoGlobal.FilterQueryOperator.And, string.Empty);
                                   
                            }
                           // The key filter is placed before the remaining WHERE text and joined
                           // with AND.
                           sWhereCondition = sFilter + " AND " + sWhereCondition;

                        }
                        else
                        {
                            sWhereCondition = DDD.DornenoGlobal.GetFilterQueryFromKeyBatch(new List<string>(sParentKey.Split(',')), m_LbApp.DataConn.DbType, false, sPrefix + "IT_PARENT_KEY", DDD.DornenoGlobal.FilterQueryOperator.And,  string.Empty) + " AND " + sWhereCondition;
                        }
                    }
                    else
                    
                        sWhereCondition = sPrefix + "IT_PARENT_KEY = " + sParentKey + " AND " + sWhereCondition;
                    dsItems = GetListItems(sSelectFields, sWhereCondition, sProcessName, bSaveForm, string.Empty, MAX_RECORDS, null);
                }
            }
            catch (Exception ex)
            {
                LogError("GetHierarchicalBookListItems",ex);
            }
            return dsItems;
        }

        public String GetRootItemTypes()
        {

            String sRootItemTypes = string.Empty;
            try
            {
                sRootItemTypes = m_LbApp.Item.RootItemTypes;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRootItemTypes;
        }
        /// <summary>
        /// Adds a DESCRIPTION to each root item type. Root containers use the plural string
        /// STR_&lt;type&gt; (STR_DOC for DOCUMENT) in the user's language with '&amp;' removed;
        /// others use their own STRING_KEY. The first letter is upper-cased. Errors and empty
        /// tables return null.
        /// </summary>
        public DataSet GetValidRootItemTypesAsDataTable(bool bGetForOpenFileInDecosDirect)
        {
            DataSet dsItemTypes = null;
            try
            {
                DataTable dtItemTypes = m_LbApp.Item.GetRootItemTypesWithStringKeys(true);
                if (dtItemTypes != null && dtItemTypes.Rows.Count > 0)
                {
                    if (!dtItemTypes.Columns.Contains("DESCRIPTION"))
                        dtItemTypes.Columns.Add("DESCRIPTION", typeof(System.String));
                    foreach (DataRow dr in dtItemTypes.Rows)
                    {
                        String sItemTypeKey = DDD.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        String sDescription = string.Empty;
                        if (m_LbApp.Item.IsRootContainer(sItemTypeKey))
                        {
                            String sStringKey = "STR_" + sItemTypeKey;
                            if (String.Compare(sItemTypeKey, "DOCUMENT", true) == 0)
                                sStringKey = "STR_DOC";
                            sDescription = m_LbApp.GetDornenoString(sStringKey, m_LbApp.User.Language, "PLURAL");
                            sDescription = sDescription.Replace("&", string.Empty);
                        }
                        else
                        {
                            sDescription = m_LbApp.GetDornenoString(DDD.DornenoGlobal.ConvertNullAndTrim(dr["STRING_KEY"]));
                        }
                        dr["DESCRIPTION"] = DDD.DornenoGlobal.FirstUpper(sDescription);
                    }
                    dtItemTypes.AcceptChanges();
                    dsItemTypes = dtItemTypes.DataSet;
                }
            }
            catch (Exception ex) 
            {
                Trace.WriteLine(ex); 
            }
            return dsItemTypes;
        }

        /// <summary>
        /// Relation info between di and the given item type. It is tried from di's own side first,
        /// then from the parent side when no relation type is found. Null di, an empty type, or an
        /// error return an empty RelTypeInfo.
        /// </summary>
        private Dorneno.GaltaNia.GaltaNia.RelTypeInfo GetItemRelationInfo(Dorneno.GaltaNia.IGaltaNia di, String sRelItemType)
        {
            Dorneno.GaltaNia.GaltaNia.RelTypeInfo ri = new Dorneno.GaltaNia.GaltaNia.RelTypeInfo();
            try
            {
                if (di != null && sRelItemType.Length > 0)
                {
                    ri = di.GetRelTypeInfo(di.ItemKey, sRelItemType);
                    if (ri.RelTypeKey.Length == 0)
                        ri = di.GetParentRelTypeInfo(sRelItemType);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return ri;
        }

        /// <summary>
        /// bParentSide is true when the item's type is the relation's parent type, ignoring case.
        /// Errors return null.
        /// </summary>
        public String[] GetRelatedItemKeys(String sItemKey, String sItemTypeKey)
        {
            try
            {
                Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_LbApp);
                Dorneno.GaltaNia.GaltaNia.RelTypeInfo ri = GetItemRelationInfo(diD, sItemTypeKey);

                bool bParentSide = String.Compare(diD.ItemType, ri.ParentType, true) == 0;
                return diD.GetRelItemKeys(sItemTypeKey, ri.RelTypeKey, bParentSide);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Searches the sub-books of a root with a SQL filter, paged by start record and maximum.
        /// Bare TEXT1 references are rewritten to B.TEXT1; for example "TEXT1 LIKE 'x%'" becomes
        /// "B.TEXT1 LIKE 'x%'". The needed right is 'A' for file main item types and 'R' otherwise.
        /// The root's TEXT4 label is added as an extra table.
        /// </summary>
        public System.Data.DataSet SearchSubBooks(String sRootBookKey, String sFilterSql, int iStartRecord, int iMaxRecords)
        {
            System.Data.DataSet dsReturn = null;
            try
            {
                Dorneno.GaltaNia.IGaltaNiaContainer dicRootBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRootBookKey, m_LbApp) as Dorneno.GaltaNia.IGaltaNiaContainer;
                if (dicRootBook != null && dicRootBook.Exists)
                {
                    if (!String.IsNullOrEmpty(sFilterSql) && sFilterSql.IndexOf("TEXT1")>=0)
                    {
                        String sTextFieldName = sFilterSql.IndexOf("B.TEXT1") >= 0 ? "B.TEXT1" :  "TEXT1";
                        sFilterSql = sFilterSql.Replace(sTextFieldName, "B.TEXT1");
                    }
                    dicRootBook.Filter.FilterSql = sFilterSql;
                    String sNeededRight = "R";
                    String sRootItemType = m_LbApp.Item.GetItemType2(sRootBookKey);
                    if (m_LbApp.FileMainItemTypes.IndexOf(sRootItemType) != -1)
                        sNeededRight = "A";
                    dicRootBook.SearchSubBooks(iStartRecord, iMaxRecords, sNeededRight);
                    if (dicRootBook.ItemDataSet != null && dicRootBook.ItemDataSet.Tables.Count > 0)
                        dsReturn = dicRootBook.ItemDataSet;

                    System.Data.DataTable dtBookFieldDesc = GetHierarchicalBookFieldDescAsDataTable(sRootBookKey);
                    if (dtBookFieldDesc != null)
                        dsReturn.Tables.Add(dtBookFieldDesc);
                
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dsReturn;
        }

        /// <summary>
        /// Loads the items related to the main item with the given type, ordered by SEQUENCE DESC.
        /// The first related key, or an empty string when there is none, is cached in memory under
        /// 'FirstKey_' + main key + type for GetRelatedItemProfile.
        /// </summary>
        public System.Data.DataSet GetRelatedItems(String sMainItemKey, String sRelatedItemType)
        {
            System.Data.DataSet dsRelated = new System.Data.DataSet("RELITEMS");
            try
            {
                if (sMainItemKey.Length > 0 && sRelatedItemType.Length > 0)
                {
                    Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_LbApp);
                    if (diD != null)
                    {
                        Dorneno.GaltaNia.GaltaNia.RelTypeInfo ri = GetItemRelationInfo(diD, sRelatedItemType);
                        diD.DisplayContext["TabItemType"] = sRelatedItemType;
                        diD.OrderBy = "SEQUENCE DESC";
                        bool bParentSide = String.Compare(diD.ItemType, ri.ParentType, true) == 0;
                        // The relation is read from the side the main item occupies: a parent-side
                        // item asks for the child type, otherwise for the parent type.
                        diD.SetItemFromRel(bParentSide ? ri.ChildType : ri.ParentType, ri.RelTypeKey, bParentSide, -1, -1);
                        dsRelated = diD.ItemDataSet;

                        //Cache the key of the first related item
                        String sFirstRelatedItemKeyCacheKey = string.Empty;
                        if (dsRelated != null && dsRelated.Tables.Count > 0 && dsRelated.Tables[0].Rows.Count > 0)
                            sFirstRelatedItemKeyCacheKey = DDD.DornenoGlobal.ConvertNullAndTrim(dsRelated.Tables[0].Rows[0]["ITEM_KEY"]);
                        m_LbApp.Cache.InMemoryCache.Add("FirstKey_" + sMainItemKey + sRelatedItemType, sFirstRelatedItemKeyCacheKey);
                    }

                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dsRelated;
        }

        /// <summary>
        /// Uses the cached first related key, or calls GetRelatedItems to get it, and asks the main
        /// item for the linked profile. When no profile is set and the two types differ, the type's
        /// default profile is used. The profile is loaded with book fields allowed and returned as
        /// a copy.
        /// </summary>
        public System.Data.DataSet GetRelatedItemProfile(String sMainItemKey, String sRelatedItemType)
        {
            System.Data.DataSet dsRelated = null;
            try
            {
                if (sMainItemKey.Length > 0 && sRelatedItemType.Length > 0)
                {
                    Dorneno.GaltaNia.IGaltaNia diD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_LbApp);
                    if (diD != null)
                    {
                        String sKey = "FirstKey_" + sMainItemKey + sRelatedItemType;
                        String sFirstKeyCacheKey = string.Empty;
                        if (!m_LbApp.Cache.InMemoryCache.Contains(sKey))
                        {
                            DataSet dsDesc = GetRelatedItems(sMainItemKey, sRelatedItemType);
                            if (dsDesc != null && dsDesc.Tables.Count > 0 && dsDesc.Tables[0].Rows.Count > 0)
                                sFirstKeyCacheKey = DDD.DornenoGlobal.ConvertNullAndTrim(dsDesc.Tables[0].Rows[0]["ITEM_KEY"]);
                        }
                        else
                            sFirstKeyCacheKey = DDD.DornenoGlobal.ConvertNullAndTrim(m_LbApp.Cache.InMemoryCache[sKey]);
                        String sProfile = diD.SetLinkedProfile(sRelatedItemType, sFirstKeyCacheKey);
                        if (sProfile.Length == 0 && String.Compare(diD.ItemType, sRelatedItemType) != 0)
                            sProfile = DDD.DornenoProfile.GetDefaultProfileByType(sRelatedItemType);
                        DDD.DornenoProfile oProfile = null;
                        if (sProfile.Length > 0)
                        {
                            oProfile = new DDD.DornenoProfile(m_LbApp, sProfile, DDD.DornenoProfile.ProfileType.List);
                            oProfile.AllowBookFields = true;
                            oProfile.Load();
                        }

                        dsRelated = oProfile.ProfileDataTable.DataSet.Copy();
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return dsRelated;
        }
        /// <summary>
        /// Client id set by the caller after construction. GetBooks compares it with == and
        /// CanInsertIntoDocumentBook ignoring case. InsertItemFromXML derives a client kind from
        /// it, and EndUpload passes it on to clsBlob.
        /// </summary>
        private string m_sClientApplicationId = string.Empty;
        public String ClientApplicationId
        {
            get
            {
                return m_sClientApplicationId;
            }
            set
            {
                m_sClientApplicationId = value;
            }
        }

        /// <summary>
        /// Keeps only custom item types and fills SINGULAR and PLURAL from the STR_&lt;type&gt;
        /// strings in the user's language, with '&amp;' removed and the first letter upper-cased.
        /// Other rows are deleted, and AcceptChanges then drops them from the table.
        /// </summary>
        public System.Data.DataSet GetCustomItemTypes()
        {
            System.Data.DataSet dsItemTypes = null;
            try
            {
                System.Data.DataTable dtItemTypes = m_LbApp.Item.GetRootItemTypesWithStringKeys(false);
                if (dtItemTypes != null && dtItemTypes.Rows.Count > 0)
                {
                    if (!dtItemTypes.Columns.Contains("SINGULAR"))
                        dtItemTypes.Columns.Add("SINGULAR", typeof(System.String));
                    if (!dtItemTypes.Columns.Contains("PLURAL"))
                        dtItemTypes.Columns.Add("PLURAL", typeof(System.String));
                    String sItemType = string.Empty;
                    String sDescription = string.Empty;
                    String sStringKey = string.Empty;
                    foreach (System.Data.DataRow dr in dtItemTypes.Rows)
                    {
                        sItemType = DDD.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                        if (sItemType.Length > 0 && m_LbApp.Item.IsCustomItemType(sItemType))
                        {
                            sStringKey = "STR_" + sItemType;
                            sDescription = DDD.DornenoGlobal.ConvertNullAndTrim(m_LbApp.GetDornenoString(sStringKey, m_LbApp.User.Language, "PLURAL"));
                            if (sDescription.Length > 0)
                            {
                                sDescription = sDescription.Replace("&", string.Empty);
                                dr["PLURAL"] = DDD.DornenoGlobal.FirstUpper(sDescription);
                            }
                            sDescription = DDD.DornenoGlobal.ConvertNullAndTrim(m_LbApp.GetDornenoString(sStringKey, m_LbApp.User.Language, "SINGULAR"));
                            if (sDescription.Length > 0)
                            {
                                sDescription = sDescription.Replace("&", string.Empty);
                                dr["SINGULAR"] = DDD.DornenoGlobal.FirstUpper(sDescription);
                            }
                        }
                        else
                            dr.Delete();
                    }
                    dtItemTypes.AcceptChanges();
                    dsItemTypes = dtItemTypes.DataSet;
                }
            }
            catch (Exception ex) 
            {
                Trace.WriteLine(ex); 
            }
            return dsItemTypes;
        }

        /// <summary>
        /// Tells whether a filter has a condition beyond the structural ones. The text is split on
        /// 'AND', each part on '=', or on 'IS' for null tests, and the left side without its alias
        /// is checked against the structural field list. Example: "A.IT_PARENT_KEY = 'X' AND
        /// A.SUBJECT1 = 'Y'" is true because of SUBJECT1.
        /// </summary>
        private Boolean FilterApplied(String sFilter)
        {
            try
            {
                if (sFilter.Length > 0)
                {
                    String[] asFilterParts = System.Text.RegularExpressions.Regex.Split(sFilter, "AND");
                    String[] asEvalPart = null;
                    int iIndex = 0;
                    String sField = string.Empty;
                    foreach (String sPart in asFilterParts)
                    {
                        asEvalPart = sPart.Split('=');
                        if (asEvalPart.Length == 1)  //This is an IS NULL or IS NOT NULL condition
                            asEvalPart = System.Text.RegularExpressions.Regex.Split(sPart, "IS");
                        sField = DDD.DornenoGlobal.ConvertNullAndTrim(asEvalPart[0]);
                        iIndex = sField.IndexOf(".");
                        if (iIndex > 0)
                            sField = sField.Substring(iIndex + 1);
                        if (sField.Length > 0 && ("|IT_PARENT_KEY|ITEMTYPE_KEY|ITEM_DELETED|ARCHIVED|ITEM_APPLIES_TO|").IndexOf("|" + sField + "|") < 0)
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Only restricts the specific client id, compared ignoring case. Inserting straight into
        /// an exclusive document book needs a folder key. All other clients, and errors, allow the
        /// insert.
        /// </summary>
        private Boolean CanInsertIntoDocumentBook(String sParentKey, String sFolderKey)
        {
            if (String.Compare(this.ClientApplicationId, "DECOSOFFICELINK", true) != 0)
                return true;
            Boolean bCanInsert = true;
            Dorneno.GaltaNia.IGaltaNiaContainer diParent = null;
            try
            {
                diParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, m_LbApp).Container;
                if (diParent != null && diParent.IsExclusiveDocumentBook && sFolderKey.Length == 0)
                    bCanInsert = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bCanInsert;
        }

        /// <summary>
        /// Large-book flag of the container. Empty keys, items that are not containers, and errors
        /// give false.
        /// </summary>
        public bool IsLargeBook(String sBookKey)
        {
            try
            {
                if (sBookKey.Length > 0)
                {
                    Dorneno.GaltaNia.IGaltaNiaContainer di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_LbApp) as Dorneno.GaltaNia.IGaltaNiaContainer;
                    return di.IsLargeBook;
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }
        #endregion
    }
}
