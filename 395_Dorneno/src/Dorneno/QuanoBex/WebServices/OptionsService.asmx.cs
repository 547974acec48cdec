/*
 * Serves an administrator options page as a web service that scripts can call. Read methods return
 * option values as XML tables, and SaveOptionsData takes one XML document and sends each section
 * to a save helper. Every public method first calls InitAndAuthorizeApp with the caller's token,
 * which fills the shared m_App field that all private helpers then read without checking it.
 * Values live in three places: global vars through m_App.Config, the IxviDex section of an ini
 * file, and a local-machine registry key for JPEG scan settings. Errors go to Trace and come back
 * to the client as empty strings, null or false.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using System.Web.Configuration;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// Web service for reading and saving application options
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class OptionsService : System.Web.Services.WebService
    {
        #region variables

        /// <summary>
        /// App instance for the current request, assigned by reference inside InitAndAuthorizeApp.
        /// Private helpers read it directly, so they must only run after a successful
        /// InitAndAuthorizeApp call in the same request.
        /// </summary>
        private App m_App;

        #endregion variables

        #region Public Methods

        /// <summary>
        /// Gets token for IP of client (decosdirect)
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string GetToken()
        {
            // Resolves the client's remote IP from the request context and asks QuanoBexGlobal for
            // the token tied to it. No authorization is done here, since the token returned is
            // what the other methods expect.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context));
        }

        /// <summary>
        /// Method to get tabs data (visibled or not)
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetTabsVisibledData(string sToken)
        {
            string sResult = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Two flags joined by a pipe, each "1" or "0". For example, multiple contact
                    // books allowed and library disabled gives "1|0". An unauthorized token or an
                    // exception yields an empty string instead.
                    sResult = (m_App.Config.AllowMultiConBook ? "1" : "0") + "|" + (m_App.Config.LibraryEnabled ? "1" : "0");
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sResult;
        }

        /// <summary>
        /// Checks if DSP enabled and Web not enabled then by default rows for Web settings is not shown.
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        private bool DspEnabledAndNotWebEnabled(string sToken)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // True only when the license has one or more DSPUsers and zero Users. This
                    // re-runs InitAndAuthorizeApp with the same token, and any failure falls
                    // through to false, which makes GetSettingsData append its extra settings.
                    return (m_App.Config.License.DSPUsers > 0 && m_App.Config.License.Users == 0);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return false;
        }

        /// <summary>
        /// Method to get global var data (for E-mail and JPEG option grids, used in AdminSelectServer.js)
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sOption"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetGlobalVarDataForOption(string sToken, string sOption)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The switch is case-sensitive, so an option such as "jpeg" matches no case
                    // and the method returns an empty string. Each helper returns its own XML or
                    // an empty string.
                    switch (sOption)
                    {
                        case "RefCopy":
                            return GetRefCopyItemTypes(sOption);
                        case "EMail":
                            return GetEMailData(sOption);
                        case "ActNotification":
                            return GetActNotificationData(sOption);
                        case "Settings":
                            // Settings also needs the token, because GetSettingsData checks the
                            // license again through DspEnabledAndNotWebEnabled.
                            return GetSettingsData(sOption, sToken);
                        case "Preferences":
                            return GetPreferencesData(sOption);
                        case "Tabs":
                            return GetTabSettingsItemTypes(sOption);
                        case "Folders":
                            return GetFoldersData(sOption);
                        case "JPEG":
                            return GetJPEGData(sOption);
                        case "MailURL":
                            return GetMailURLData(sOption);
                        case "ConfHolidays":
                            return GetConfHolidaysData(sOption);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetEMailData(string sOption)
        {
            string sVarname = string.Empty;
            string sVarVal = string.Empty;
            string sVars = string.Empty;
            // Output table with SESSION_VARIABLE and SESSION_VALUE columns, the same shape
            // GetMultipleGlobalVar returns, so rows from the ini file and from global vars can sit
            // in one table.
            DataTable dt = new DataTable();
            DataTable tempDt = new DataTable();
            IniFile ini = null;

            try
            {

                // Reads the IxviDex section, the same ini file and section that SaveEMailData's
                // default branch writes into, so values saved there come back here.
                ini = new IniFile(App.GetQuanoBexIniPath(), "IxviDex");

                dt.Columns.Add("SESSION_VARIABLE", typeof(System.String));
                dt.Columns.Add("SESSION_VALUE", typeof(System.String));

                // Ini rows come first, in this fixed order, followed by the global var rows in
                // whatever order GetMultipleGlobalVar returns them. Rows are not sorted.
                sVars = "MapiProfile|MapiPassword";
                string[] arrValues = sVars.Split('|');

                for (int i = 0; i < arrValues.Length; i++)
                {
                    DataRow row = dt.NewRow();
                    row["SESSION_VARIABLE"] = arrValues[i];
                    row["SESSION_VALUE"] = ini.IniReadValue(arrValues[i]);
                    dt.Rows.Add(row);
                }

                sVars = "EMAIL_RECVPERIOD|EMAIL_SENDPERIOD|LINKEMAILADDRESS|SHOWEMAILSUBJECT|LARGELOOKUP_EMAIL|NOREPLYADDRESS|FROMADDRESS";

                tempDt = m_App.Config.GetMultipleGlobalVar(sVars);

                // Copies the two columns of each global var row into the output table. If
                // GetMultipleGlobalVar throws, the whole method returns an empty string.
                for (int i = 0; i < tempDt.Rows.Count; i++)
                {
                    DataRow row = dt.NewRow();
                    row["SESSION_VARIABLE"] = tempDt.Rows[i]["SESSION_VARIABLE"];
                    row["SESSION_VALUE"] = tempDt.Rows[i]["SESSION_VALUE"];
                    dt.Rows.Add(row);
                }

                return QuanoBexGlobal.DataTableToXml(dt);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetRefCopyItemTypes(string sOption)
        {
            string sData = string.Empty;

            try
            {


                DataTable dt = new DataTable();

                dt.Columns.Add(new DataColumn("ITEM_KEY", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DESCRIPTION", typeof(System.String)));

                DataRow row = null;

                // Two fixed entries, EMAIL and ANSWER, are always added with resource-based
                // descriptions before any root item types.
                row = dt.NewRow();

                row["ITEM_KEY"] = "EMAIL";
                row["DESCRIPTION"] = DornenoGlobal.FirstUpper(Resources.LoadString("REFCOPY_EMAIL"));
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["ITEM_KEY"] = "ANSWER";
                row["DESCRIPTION"] = DornenoGlobal.FirstUpper(Resources.LoadString("REFCOPY_ANSWER"));
                dt.Rows.Add(row);

                string sDescription = string.Empty;

                string[] rootitems = QuanoBexGlobal.Application.Item.RootItemTypes.Split('|');

                foreach (string itemtype in rootitems)
                {
                    sDescription = string.Empty;

                    if (itemtype.Length > 0)
                    {
                        row = dt.NewRow();

                        row["ITEM_KEY"] = itemtype;

                        // The resource key is "STR_" plus the item type, except DOCUMENT, which
                        // maps to "STR_DOC". For example, FOLDER looks up STR_FOLDER. The compare
                        // is case-sensitive, so only the exact upper-case name is mapped.
                        sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_" + (string.Compare(itemtype, "DOCUMENT") == 0 ? "DOC" : itemtype));
                        // Any '&' characters are removed from the text before it is capitalised
                        // and shown.
                        sDescription = sDescription.Replace("&", string.Empty);

                        row["DESCRIPTION"] = DornenoGlobal.FirstUpper(sDescription);

                        // A root item type whose description is empty is left out, so types
                        // without a string never appear in this list. GetTabSettingsItemTypes has
                        // no such check.
                        if (sDescription.Length > 0)
                        {
                            dt.Rows.Add(row);
                        }
                    }
                }

                dt.AcceptChanges();

                // Sorting by DESCRIPTION through the default view and ToTable returns a new table
                // in that order. The two fixed rows are therefore mixed in alphabetically with the
                // item types.
                dt.DefaultView.Sort = "DESCRIPTION";

                sData = QuanoBexGlobal.DataTableToXml(dt.DefaultView.ToTable());

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sData;
        }

        private string GetTabSettingsItemTypes(string sOption)
        {
            string sData = string.Empty;

            try
            {
                DataTable dt = new DataTable();

                dt.Columns.Add(new DataColumn("ITEM_KEY", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DESCRIPTION", typeof(System.String)));

                DataRow row = null;

                string sDescription = string.Empty;

                string[] rootitems = QuanoBexGlobal.Application.Item.RootItemTypes.Split('|');

                foreach (string itemtype in rootitems)
                {
                    // Only non-empty root item types that CanUseRootItemType allows are listed.
                    // Unlike GetRefCopyItemTypes, a row is added even when its description is
                    // empty.
                    if (!string.IsNullOrEmpty(itemtype) && QuanoBexGlobal.Application.CanUseRootItemType(itemtype))
                    {
                        row = dt.NewRow();

                        row["ITEM_KEY"] = itemtype;

                        sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_" + (string.Compare(itemtype, "DOCUMENT") == 0 ? "DOC" : itemtype));
                        sDescription = sDescription.Replace("&", string.Empty);

                        row["DESCRIPTION"] = DornenoGlobal.FirstUpper(sDescription);

                        dt.Rows.Add(row);
                    }
                }

                dt.DefaultView.Sort = "DESCRIPTION";

                sData = QuanoBexGlobal.DataTableToXml(dt.DefaultView.ToTable());

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sData;
        }

        private string GetActNotificationData(string sOption)
        {
            string sFormData = string.Empty;

            try
            {
                // The pipe-separated names are passed to GetTabData, which reads them as global
                // vars because this option is not JPEG. The Preferences, Folders, MailURL and
                // ConfHolidays helpers follow the same pattern.
                sFormData = "ACTEMAIL1|ACTEMAIL2|ACTBEFMESG|ACTAFTMESG|NO_LINK_IN_NOTIFICATION|SENDSUSPENDED";

                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }


        private string GetPreferencesData(string sOption)
        {
            string sFormData = string.Empty;

            try
            {
                sFormData = "CHARRANGE|CHKBOXMAX|SCANHEADER|SCANFOOTER|FLDCHKOUTDAYS|DOCCHKOUTDAYS|LOOKUPLENGTH|APPLYUPDATEDADDRESSDATA";

                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetSettingsData(string sOption, string sToken)
        {
            // Base list of setting names. Each name becomes a row whether or not a global var row
            // exists for it, because later steps fill missing names in with value "0".
            string sFormData = "ALLOWINVISIBLEWORKFLOW|ALLOWMULTICONBOOK|ALLOWPRINTING|ALLOWTOCHANGEPWD|APPENDFILEDESCRIPTIONTOATTACHMENTNAMES|ALWAYSCOPYLINKEDFIELDS|AUTOLINKFOLDERCONTACTS|DDWSRENUMBER|DEFCFSELBOOK|DONOTAUTOLINKCONTWITHADDR|DONOTCLOSELINKWINDOW|DONOTCLOSEPOPUP|DONOTFILLTOCCINEMAILFORM|DONOTLINKADDRESSTOMAILINGCODEIFSINGLE|FOCUSONSHAREDNOTES|FUPPERFIELDPROMPT|HASNOACCESSHIGHPRIORITY|HIDEGLOBALOVERVIEW|HIDEIDENTICALDESC|IGNOREADMINLEVELOVERVIEWRIGHTS|IGNOREFOLDERCOMPANYMACRO|LINKDOCTOFOLDDDRESS|LINKOVERWRITEUSERRIGHTS|MAKEHANDLEDREADONLY|NOSENDFILESBYDEF|OPENFOLDERINDOCUMENTACTION|POSTALCODEDONTOVERWRITESTREETNAMES|SETBOOKHANDLERSFROMUSERRIGHTS|SHOWIGNOREMESSAGE|SHOWMOVETARGET|SHOWONLYACTIVEXDESC|TERMWORKFLOW|UNLINKOLDWORKFLOWONMOVEITEM|UPDATECOMPLETEDWFMACROS";

            try
            {
                // When the license is DSP-only (see DspEnabledAndNotWebEnabled), the second list
                // is not appended, so those settings are neither read nor added as default rows.
                if (!DspEnabledAndNotWebEnabled(sToken))
                {
                    // Web settings only appended when not DSP only
                    sFormData += "|ADDCTWTOCLS|ALLOWCHANGEACTTYPE|ALLOWCHECKIN|AUTOCALDUEDATE|BULKUNLINKFOLDER|DEFAULTHANDLERIGHT|EMAILSIGNATURE|HANDLEANSWERACT|INCORRECTEMAILCHK|LARGELOOKUP_APPLIESTO|SHOWUSERACT|SHOWZIPCODE|STOREFORWARDED|UNCHKHANDLEANSWERACT|USEDEFAULTTEMPLATEINDECOSDIRECT|USEMARK|USER_SORT";
                }


                // The removal matches "ALLOWMULTICONBOOK|" with its trailing pipe. This works
                // because the name sits inside the base list rather than at its end.
                if (m_App.Config.AllowMultiConBook && m_App.Config.ReindexContact)
                {
                    //If both settings are true then disable Allow multinotation addressbook
                    sFormData = sFormData.Replace("ALLOWMULTICONBOOK|", string.Empty);
                }

                DataTable dt = new DataTable();
                // If GetMultipleGlobalVar returns null or no rows, the method returns an empty
                // string instead of a table of defaults.
                dt = m_App.Config.GetMultipleGlobalVar(sFormData);

                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.Columns.Add("RESOURCE_VALUE", typeof(System.String));

                    // Wrapping the list in pipes lets each name be matched as "|NAME|", even at
                    // the start or end. Each name found in the table is then removed, leaving only
                    // names with no stored row. Example: list "A|B|C" with rows for A and C
                    // becomes "|A|B|C|", then "|B|C|", then "|B|".
                    sFormData = '|' + sFormData + '|';

                    foreach (DataRow row in dt.Rows)
                    {
                        string sKey = DornenoGlobal.ConvertNullAndTrim(row["SESSION_VARIABLE"]);

                        if (sKey.Length > 0)
                        {
                            // The match ignores case, so a stored variable in a different case
                            // still removes its name from the list of missing ones.
                            sFormData = Regex.Replace(sFormData, "\\|" + sKey + "\\|", "|", RegexOptions.IgnoreCase);

                            // Each row with a name gets a RESOURCE_VALUE label from the resource
                            // string named by this prefix plus the upper-case variable name. Rows
                            // with an empty variable name keep a null label.
                            sKey = "MENU_APPLICATION_SETTINGS_OPTIONS_SETTINGS_" + sKey;

                            row["RESOURCE_VALUE"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadString(sKey.ToUpper()));
                        }
                    }

                    // Splitting the leftover string yields empty entries at both ends, which the
                    // length check skips. Each remaining name is added as a row with value "0", so
                    // every listed setting appears in the result.
                    string[] lines = sFormData.Split('|');

                    if (lines.Length > 0)
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (lines[i].Length > 0)
                            {
                                DataRow row = dt.NewRow();

                                row["SESSION_VARIABLE"] = lines[i].ToUpper();
                                row["SESSION_VALUE"] = "0";
                                row["RESOURCE_VALUE"] = DornenoGlobal.ConvertNullAndTrim(Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_SETTINGS_" + lines[i]));

                                dt.Rows.Add(row);

                            }
                        }
                    }

                    dt.AcceptChanges();

                    DataView dv = dt.DefaultView;
                    // Sorted by the translated label, so rows come out in display order whether
                    // they were read from the database or filled in.
                    dv.Sort = "RESOURCE_VALUE ASC";

                    return QuanoBexGlobal.DataTableToXml(dv.ToTable());
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetConfHolidaysData(string sOption)
        {
            string sFormData = string.Empty;
            string sYearlyVarName = string.Empty;

            try
            {
                // The variable name is built from today's year, giving "N_HOLIDAYS_ADD" for year
                // N. Other years are read through GetVariableHolidaysData.
                sYearlyVarName = DateTime.Today.Year.ToString() + "_HOLIDAYS_ADD";
                sFormData = "HOLIDAYS_FIXED|HOLIDAYS_EASTER|" + sYearlyVarName;
                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetFoldersData(string sOption)
        {
            string sFormData = string.Empty;

            try
            {
                sFormData = "FOLDEREQURELATION|FOLDERLINKDOC|SORTONDESC|DELEXCLUSIVEDOCS|HANDLELINKEDDOCS|LINKFOLDERTOHANDLEDFOLDER";
                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetJPEGData(string sOption)
        {
            string sFormData = string.Empty;

            try
            {
                // These seven names are read from the registry, not from global vars, because
                // GetTabData takes its JPEG branch for this option.
                sFormData = "CScanJPG|CScanJPGChrom|CScanJPGLum|CScanJPGSubSampling|CScanJPGColorDepth|CScanJPGMaxDPI|CScanJPGDither";
                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetMailURLData(string sOption)
        {
            string sFormData = string.Empty;

            try
            {
                sFormData = "SENDMAILURL01|SENDMAILURL02|SENDMAILURL03|SENDMAILURL04|SENDMAILURL05";
                return GetTabData(sOption, sFormData);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        private string GetTabData(string sOption, string sTabVarString)
        {
            DataTable dt = new DataTable();

            string[] sVarArray = { string.Empty };

            try
            {
                // JPEG values come from the registry key that SaveJPEGData writes, and all other
                // options read global vars. This compare ignores case.
                if (string.Compare(sOption, "JPEG", true) == 0)
                {
                    // In a container, the JPEG settings are first copied into the registry by
                    // CopyJPEGSettingsToRegistry, so the registry read below finds them.
                    if (DornenoGlobal.RunningInContainer())
                    {
                        m_App.Config.CopyJPEGSettingsToRegistry();
                    }

                    dt.Columns.Add("SESSION_VARIABLE", typeof(System.String));
                    dt.Columns.Add("SESSION_VALUE", typeof(System.String));

                    // sVarArray starts with one element, so this test passes and the array is
                    // replaced by the split list of names.
                    if (sVarArray.Length != 0)
                    {
                        sVarArray = sTabVarString.Split('|');
                    }

                    for (int i = 0; i < sVarArray.Length; i++)
                    {
                        DataRow row = dt.NewRow();

                        if (string.Compare(sOption, "JPEG", true) == 0)
                        {
                            // The key is opened read-only and closed again for each name. The
                            // "\\\\" in this literal and the "\\" in SaveJPEGData's verbatim
                            // literal give the same path. If the key is missing, no row is added,
                            // leaving an empty two-column table.
                            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey("Software\\\\Dorneno\\\\Settings"));

                            if (rk != null)
                            {
                                row["SESSION_VARIABLE"] = sVarArray[i];
                                row["SESSION_VALUE"] = m_App.GetRegistrySetting(rk, sVarArray[i]);
                                dt.Rows.Add(row);
                                rk.Close();
                            }
                        }
                    }
                }
                else
                {
                    // For non-JPEG options the table comes straight from GetMultipleGlobalVar, in
                    // whatever shape and order it returns.
                    dt = m_App.Config.GetMultipleGlobalVar(sTabVarString);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            // Converted even after an exception, so a failure yields XML for an empty or partly
            // filled table rather than an empty string.
            return QuanoBexGlobal.DataTableToXml(dt);
        }

        /// <summary>
        /// Method to Initialize and authorize app
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        private bool InitAndAuthorizeApp(string sToken)
        {
            // Passes m_App by reference so QuanoBexGlobal can create or set it up for this
            // request. The returned bool decides whether a public method goes on.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Gets Variable holidays data as per year
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sYear"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetVariableHolidaysData(string sToken, string sYear)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Passing "ConfHolidays" sends GetTabData to its global var branch. sYear is
                    // used as given, so "N" reads the variable "N_HOLIDAYS_ADD".
                    return GetTabData("ConfHolidays", sYear + "_HOLIDAYS_ADD");
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return string.Empty;
        }

        /// <summary>
        /// Method to get field descriptions for given profiles for select option. Used in Profile Tabs in Library Settings page.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="strProfile">item profile key</param>
        /// <returns></returns>
        [WebMethod]
        public string GetProfileFields(string sToken, string strProfile)
        {
            DataSet ds = new DataSet();

            DataTable dt = new DataTable();

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    dt.Columns.Add("FIELD", typeof(System.String));
                    dt.Columns.Add("DESCRIPTION", typeof(System.String));

                    DataRow row;

                    // The connection's MissingSchemaAction is switched to AddWithKey just for this
                    // query and restored in the finally block. Later queries on the same
                    // connection therefore see the earlier setting even if this one throws.
                    MissingSchemaAction msa = m_App.DataConn.MissingSchemaAction;
                    m_App.DataConn.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                    try
                    {
                        // Returns only fields of the given profile whose string in the user's
                        // language has a non-null DESCRIPTION. Both values go through SqlEncode
                        // before being joined into the SQL.
                        m_App.DataConn.SqlQuery("SELECT FIELD, DESCRIPTION FROM ITEMFIELD, DORNENO_STRING WHERE ITEMPROFILE_KEY=" + m_App.DataConn.SqlEncode(strProfile) +
                            " AND ITEMFIELD.STRING_KEY = DORNENO_STRING.STRING_KEY AND LANGUAGE_CODE=" + m_App.DataConn.SqlEncode(m_App.User.Language) + " AND DESCRIPTION IS NOT NULL", ds, "PROFILEFIELDS");
                    }
                    finally
                    {
                        m_App.DataConn.MissingSchemaAction = msa;
                    }

                    if (ds.Tables.Count > 0)
                    {
                        foreach (DataRow fieldRow in ds.Tables[0].Rows)
                        {
                            row = dt.NewRow();
                            row["FIELD"] = fieldRow["FIELD"];
                            // Each description shows its field name in brackets. For example,
                            // description "Subject" for field SUBJECT becomes "Subject (SUBJECT)".
                            row["DESCRIPTION"] = fieldRow["DESCRIPTION"]?.ToString() + " (" + fieldRow["FIELD"]?.ToString() + ")";
                            dt.Rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return QuanoBexGlobal.DataTableToXml(dt);
        }

        /// <summary>
        /// Method to get profiles for select option. Used in Full Text options in Library Settings page.
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetProfilesForFTProfile(string sToken)
        {
            DataTable dt = new DataTable();

            string sItem = string.Empty;

            // Fixed item types, listed in this order. Each is upper-cased to build the list
            // provider name, for example "ITEMPROFILES|ADDRESS".
            string[] arrItems = { "Address", "Document", "Folder", "Default" };

            DataTable tempDataTable = new DataTable();
            DataRow row;
            DataRow profileRow;
            DornenoListProvider dlp;
            string profileName = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    tempDataTable.Columns.Add("ITEM_KEY", typeof(System.String));
                    tempDataTable.Columns.Add("PROFILE_NAME", typeof(System.String));

                    dt.Columns.Add("ITEM_KEY", typeof(System.String));
                    dt.Columns.Add("PROFILE_NAME", typeof(System.String));

                    //Get none as first item.
                    row = dt.NewRow();
                    // A first row with an empty ITEM_KEY and the NONE resource string lets the
                    // client choose no profile. InsertAt 0 on the still empty table places it
                    // first.
                    row["ITEM_KEY"] = string.Empty;
                    row["PROFILE_NAME"] = Resources.LoadString("NONE");
                    dt.Rows.InsertAt(row, 0);

                    //Get Profile fields as per above array
                    for (int i = 0; i < arrItems.Length; i++)
                    {
                        // Each provider is sorted by PROFILE_NAME before GetData, so profiles
                        // under a header come in name order. A null table leaves the header
                        // without children.
                        dlp = DornenoListProvider.CreateListProvider("ITEMPROFILES|" + arrItems[i].ToUpper(), m_App);

                        dlp.SortField = "PROFILE_NAME";

                        tempDataTable = dlp.GetData();

                        row = dt.NewRow();
                        row["ITEM_KEY"] = string.Empty;
                        // Each item type gets a header row with an empty ITEM_KEY and text such as
                        // "Address profile", so header rows and the none row share the empty key.
                        row["PROFILE_NAME"] = arrItems[i] + " profile";
                        dt.Rows.Add(row);

                        #region loop
                        if (tempDataTable != null)
                        {
                            for (int j = 0; j < tempDataTable.Rows.Count; j++)
                            {
                                profileRow = tempDataTable.Rows[j];
                                profileName = DornenoGlobal.ConvertNullAndTrim(profileRow["PROFILE_NAME"]);

                                // Profiles with an empty name are skipped, and the rest are
                                // indented with "---" under their header. With one profile per
                                // type, the result reads: none, "Address profile", "---Name",
                                // "Document profile", and so on.
                                if (profileName.Length > 0)
                                {
                                    row = dt.NewRow();
                                    row["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(profileRow["ITEM_KEY"]);
                                    row["PROFILE_NAME"] = "---" + profileName;
                                    dt.Rows.Add(row);
                                }
                            }
                        } 
                        #endregion
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return QuanoBexGlobal.DataTableToXml(dt);
        }

        /// <summary>
        /// Saves options data.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sXML"></param>
        /// <returns></returns>
        [WebMethod]
        public string SaveOptionsData(string sToken, string sXML)
        {
            bool bStatus = false;
            // The reply is a self-closing SAVE element built up as attributes. For example, a
            // rejected mail address alongside other saved sections gives "<SAVE
            // INVALID_EMAIL_ADDRESS='OPTIONS_EMAIL_INVALIDEMAILADDRESS' STATUS='1'/>". An
            // unauthorized token or an exception returns "<SAVE />" without STATUS.
            string rtnStr = "<SAVE ";
            bool bValidLicense = true;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);

                    if (xmlDoc == null)
                    {
                        Trace.WriteLine("SaveOptionsData:XML is null.");
                        // Returns null, not a SAVE element. The finally block still appends "/>"
                        // to rtnStr, but the value being returned is already fixed.
                        return null;
                    }

                    // All saves below are recorded in one audit transaction, which is committed
                    // only after the loop. An exception in between skips the commit.
                    m_App.Audit.Data.StartAuditTransaction("OPTIONS", "GLOBALVAR");

                    // Each child of the root element is one section, chosen by its name. Calls are
                    // written as Save(...) || bStatus so the save always runs; with bStatus first,
                    // short-circuiting would skip later saves once one had succeeded. STATUS is
                    // "1" when any section saved.
                    foreach (XmlNode oNode in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        // JPEG, EMAIL and LICENSE are matched ignoring case, while REFCOPY and
                        // TABS must be upper case. Any other name, including a lower-case "tabs",
                        // is saved as plain global vars.
                        if (string.Compare(oNode.Name, "JPEG", true) == 0)
                        {
                            // store JPEG scanning values in the registry
                            bStatus = SaveJPEGData(oNode) || bStatus;
                        }
                        else if (string.Compare(oNode.Name, "EMAIL", true) == 0)
                        {
                            string strErrorMsgId = string.Empty;

                            bStatus = SaveEMailData(oNode, ref strErrorMsgId) || bStatus;

                            if (!string.IsNullOrEmpty(strErrorMsgId))
                            {
                                // The error id set by SaveEMailData is passed back to the client
                                // as an attribute, added once for each EMAIL section that fails.
                                rtnStr += " INVALID_EMAIL_ADDRESS='" + strErrorMsgId + "'";
                            }
                        }
                        else if (string.Compare(oNode.Name, "LICENSE", true) == 0)
                        {
                            // A LICENSE section both counts toward STATUS and reports
                            // VALID_LICENSE_DATA, taken from the bool SaveLicenseSettings returns.
                            bValidLicense = SaveLicenseSettings(oNode);

                            rtnStr += bValidLicense ? " VALID_LICENSE_DATA='1'" : " VALID_LICENSE_DATA='0'";

                            bStatus = bValidLicense || bStatus;
                        }
                        else if (string.Compare(oNode.Name, "REFCOPY") == 0)
                        {
                            bStatus = SaveRefCopySettings(oNode) || bStatus;
                        }
                        else if (string.Compare(oNode.Name, "TABS") == 0)
                        {
                            bStatus = SaveTabsSettings(oNode) || bStatus;
                        }
                        else
                        {
                            bStatus = SaveGlobalVarData(oNode) || bStatus;
                        }
                    }

                    m_App.Audit.Data.CommitAuditTransaction(null);

                    rtnStr += bStatus ? " STATUS='1'" : " STATUS='0'";
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            finally
            {
                rtnStr += "/>";
            }
            return rtnStr;
        }

        private bool SaveLicenseSettings(XmlNode LicenseNode)
        {
            // This form validates the license and commits it. CheckLicense uses the two-argument
            // form with false, which validates only.
            return SaveLicenseSettings(LicenseNode, true);
        }

        private bool SaveLicenseSettings(XmlNode LicenseNode, bool bSaveLicense)
        {
            bool result = false;

            // Starts from the current license values, so fields missing from the XML keep their
            // stored value.
            string sCompany = m_App.Config.License.CompanyName;
            string sLicensekey = m_App.Config.License.LicenseKey;
            string sPostcode = m_App.Config.License.PostCode;
            int iUsers = m_App.Config.License.Users;
            int iViewclients = m_App.Config.License.ViewClients;
            int iWakkerUsers = m_App.Config.License.WorkstationUsers;
            int iDornenoDirectUsers = m_App.Config.License.DornenoDirectUsers;
            int iDSPUsers = m_App.Config.License.DSPUsers;
            int iOptions = m_App.Config.License.LicenseOptions;
            string sModules = m_App.Config.License.Modules;

            bool IsEnabled = false;

            try
            {
                foreach (XmlNode moduleNode in LicenseNode.ChildNodes)
                {
                    if (moduleNode.Name.StartsWith("MODULES_"))
                    {
                        //This section checks whether modules are changed by the user and sets their option bits accordingly.
                        IsEnabled = DornenoGlobal.ConvertNullToBool(moduleNode.InnerText);

                        // The part after "MODULES_" is parsed case-insensitively as a
                        // LicenseOption. An unknown name makes Enum.Parse throw, which skips
                        // SetLicense and returns false.
                        ConfigLicense.LicenseOption LicOption = (ConfigLicense.LicenseOption)Enum.Parse(typeof(ConfigLicense.LicenseOption), moduleNode.Name.Replace("MODULES_", string.Empty), true);

                        // The bit in iOptions is changed only when the posted flag differs from
                        // the stored license, not from iOptions as changed so far.
                        if (IsEnabled != m_App.Config.License.LicenseOptionIsEnabled(LicOption))
                        {
                            DornenoGlobal.DornenoSetBit(ref iOptions, Convert.ToInt32(LicOption), IsEnabled);
                        }
                    }
                    else
                    {
                        // Other node names are matched upper-cased, and unknown names are ignored.
                        // Nodes apply in document order, so a LICENSEOPTIONS node replaces
                        // iOptions as a whole and undoes MODULES_ bits set before it, while
                        // MODULES_ nodes after it change its bits.
                        switch (moduleNode.Name.ToUpper())
                        {
                            case "COMPANYNAME": sCompany = moduleNode.InnerText; break;
                            case "LICENSEKEY": sLicensekey = moduleNode.InnerText; break;
                            case "POSTCODE":
                                // The posted number maps to a code: 0 gives an empty string, 1
                                // gives "P", and any other number, such as 2 or -1, gives "N".
                                switch (DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText))
                                {
                                    case 0: sPostcode = string.Empty; break;
                                    case 1: sPostcode = "P"; break;
                                    default: sPostcode = "N"; break;
                                }
                                break;
                            case "TOTALUSERS": iUsers = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                            case "TOTALVIEWCLIENTS": iViewclients = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                            case "TOTALDISUSERS": iWakkerUsers = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                            case "TOTALDDUSERS": iDornenoDirectUsers = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                            case "TOTALDSPUSERS": iDSPUsers = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                            case "MODULECODES": sModules = DornenoGlobal.ConvertNullAndTrim(moduleNode.InnerText); break;
                            case "LICENSEOPTIONS": iOptions = DornenoGlobal.ConvertNullToInt32(moduleNode.InnerText); break;
                        }
                    }
                }

                // SetLicense's result decides the outcome. Changes are committed only when it
                // succeeds and bSaveLicense is true; otherwise they are reset, so a check-only
                // call never keeps them.
                result = m_App.Config.License.SetLicense(sCompany, sLicensekey, iOptions, iUsers, iViewclients, iDornenoDirectUsers, iWakkerUsers, iDSPUsers, sPostcode, sModules);

                // commit changes
                if (result && bSaveLicense)
                {
                    m_App.Config.License.CommitLicense();
                }
                else
                {
                    m_App.Config.License.ResetChanges(false);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return result;
        }

        /// <summary>
        /// Saves options data.
        /// </summary>
        /// <param name="OptionsNode"></param>
        /// <returns></returns>
        private bool SaveGlobalVarData(XmlNode OptionsNode)
        {
            string variable = string.Empty;

            try
            {
                foreach (XmlNode oNode in OptionsNode.ChildNodes)
                {
                    if (oNode.Name.StartsWith("YEAR_"))
                    {
                        // A "YEAR_" prefix is stripped and the rest is used as the name without
                        // changing its case. For example, "YEAR_N_HOLIDAYS_ADD" saves
                        // "N_HOLIDAYS_ADD".
                        variable = oNode.Name.Substring(5);
                    }
                    else if (string.Compare(oNode.Name, "STOREFORWARDED", true) == 0)
                    {
                        variable = oNode.Name;
                        // Saving STOREFORWARDED also clears the cache entries under the AB_ROOT
                        // and ML_AB_ROOT- prefixes.
                        m_App.Cache.CacheResetAll(string.Empty, "AB_ROOT");
                        m_App.Cache.CacheResetAll(string.Empty, "ML_AB_ROOT-");
                    }
                    else
                    {
                        variable = oNode.Name.ToUpper();
                    }

                    // Each setting is audited before it is written, inside the transaction
                    // SaveOptionsData opened.
                    m_App.Audit.Data.AddAuditData(variable, oNode.InnerText);

                    // Duplicate rows for a setting may exist in the global vars table; remove them before saving (SQL Server only).
                    if (m_App.DataConn.DbType == DbProvider.SqlServer)
                    {
                        // The count compares upper-cased names where the database needs it. When
                        // more than one row exists, every row for the name is deleted, not just
                        // the extras, and the trace reports the count minus one. For example,
                        // three rows log "2 duplicate row(s) removed".
                        int iCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM GLOBAL_VAR WHERE " + m_App.DataConn.UpperWhenNeeded("SESSION_VARIABLE") +
                                            "=" + m_App.DataConn.SqlEncode(variable));

                        if (iCount > 1)
                        {
                            m_App.DataConn.SqlExec("DELETE FROM GLOBAL_VAR WHERE " + m_App.DataConn.UpperWhenNeeded("SESSION_VARIABLE") +
                                                "=" + m_App.DataConn.SqlEncode(variable));

                            Trace.WriteLine(string.Format("{0} duplicate row(s) removed for {1} setting", iCount - 1, variable), "WARNING");
                        }
                    }

                    // The value is written through Config and also put into the in-memory cache
                    // under the same name.
                    m_App.Config.SetGlobalVar(variable, oNode.InnerText);
                    m_App.Cache.InMemoryCache[variable] = oNode.InnerText;

                    if (string.Compare(variable, "USER_SORT", true) == 0)
                    {
                        // Changing USER_SORT also touches the USERMENU timestamp.
                        m_App.Item.SetItemTimeStamp("USERMENU");
                    }
                }

                // True only when every node was saved. An exception stops the loop and returns
                // false, and nodes handled before it stay saved.
                return true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return false;
        }

        /// <summary>
        /// Method to save e-mail options data. Known e-mail variables are saved as global vars,
        /// all other variables are written to the IxviDex section of the ini file.
        /// </summary>
        /// <param name="OptionsNode"></param>
        /// <param name="sErrorMsgId"></param>
        /// <returns></returns>
        private bool SaveEMailData(XmlNode OptionsNode, ref string sErrorMsgId)
        {
            IniFile ini = null;
            try
            {
                ini = new IniFile(App.GetQuanoBexIniPath(), "IxviDex");

                foreach (XmlNode oNode in OptionsNode.ChildNodes)
                {
                    // Names are matched case-sensitively. Anything other than the listed global
                    // vars falls to the default branch and goes to the ini file.
                    switch (oNode.Name)
                    {
                        case "LINKEMAILADDRESS":
                        case "SHOWEMAILSUBJECT":
                        case "LARGELOOKUP_EMAIL":
                        case "EMAIL_RECVPERIOD":
                        case "EMAIL_SENDPERIOD":
                            m_App.Config.SetGlobalVar(oNode.Name, oNode.InnerText);
                            break;

                        case "NOREPLYADDRESS":
                        case "FROMADDRESS":
                            string[] arrEmailAddress = oNode.InnerText.Split(';');
                            bool bValidAddresses = false;

                            for (int i = 0; i < arrEmailAddress.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(arrEmailAddress[i]) && !Dorneno.DornenoApp.Email.AppEmail.ValidEmailAddress(arrEmailAddress[i]))
                                {
                                    bValidAddresses = true;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(oNode.InnerText) && bValidAddresses)
                            {
                                // Returns false at once with the error id. Nodes processed before
                                // this one are already saved and audited, later ones are not
                                // processed, and this node is not audited.
                                sErrorMsgId = "OPTIONS_EMAIL_INVALIDEMAILADDRESS";
                                return false;
                            }

                            m_App.Config.SetGlobalVar(oNode.Name, oNode.InnerText);
                            break;

                        default:
                            // Any other name is written into the IxviDex section, from which
                            // GetEMailData reads MapiProfile and MapiPassword back.
                            ini.IniWriteValue(oNode.Name, oNode.InnerText);
                            break;
                    }

                    m_App.Audit.Data.AddAuditData(oNode.Name, oNode.InnerText);
                }

                return true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return false;
        }

        /// <summary>
        /// Method to save JPEG data in registry
        /// </summary>
        /// <param name="JPEGNode"></param>
        /// <returns></returns>
        private bool SaveJPEGData(XmlNode JPEGNode)
        {
            // Makes sure the settings key exists before opening it writable. GetTabData's JPEG
            // branch reads the same key.
            DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, DornenoGlobal.GetMachineWow6432RegistryKey(@"Software\\Dorneno\\Settings"));
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(DornenoGlobal.GetMachineWow6432RegistryKey(@"Software\\Dorneno\\Settings"), true);

            try
            {
                if (rk != null)
                {
                    // Each child is audited, written to the registry as a string value, and stored
                    // as a global var too. If the key could not be opened, nothing is written but
                    // true is still returned.
                    foreach (XmlNode childNode in JPEGNode.ChildNodes)
                    {
                        m_App.Audit.Data.AddAuditData(childNode.Name, childNode.InnerText);
                        rk.SetValue(childNode.Name, childNode.InnerText);
                        m_App.Config.SetGlobalVar(childNode.Name, childNode.InnerText);
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            finally
            {
                if (rk != null)
                {
                    // Closed in finally, so the handle is released whether the loop finished or
                    // threw.
                    rk.Close();
                }
            }

            return false;
        }


        /// <summary>
        /// Gets License Settings for dorneno document database which should be used on client side and converted to DataTable.
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        [WebMethod(Description = "Gets License Settings for Dorneno document database as object array which can be converted into DataTable on client side.")]
        public object[] GetLicenseSettings(string sToken)
        {
            object[] obj = null;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Four slots: 0 holds the licensee table, 1 the user counts table and 2 the
                    // module names table, each as XML, and 3 the raw Modules string. An
                    // unauthorized token returns null.
                    obj = new Object[4];

                    DataTable dtLicenseTo = new DataTable("LicensedTo");

                    dtLicenseTo.Columns.Add("VARIABLE", typeof(string));
                    dtLicenseTo.Columns.Add("VALUE", typeof(string));

                    DataRow row = dtLicenseTo.NewRow();
                    row["VARIABLE"] = "COMPANYNAME";
                    row["VALUE"] = m_App.Config.License.CompanyName;
                    dtLicenseTo.Rows.Add(row);

                    row = dtLicenseTo.NewRow();
                    row["VARIABLE"] = "POSTCODE";
                    row["VALUE"] = m_App.Config.License.PostCode;
                    dtLicenseTo.Rows.Add(row);

                    row = dtLicenseTo.NewRow();
                    row["VARIABLE"] = "LICENSEKEY";
                    row["VALUE"] = m_App.Config.License.LicenseKey;
                    dtLicenseTo.Rows.Add(row);

                    row = dtLicenseTo.NewRow();
                    row["VARIABLE"] = "LICENSEOPTIONS";
                    // LICENSEOPTIONS holds the whole option bit field as one number, the same
                    // value SaveLicenseSettings changes bit by bit.
                    row["VALUE"] = m_App.Config.License.LicenseOptions;
                    dtLicenseTo.Rows.Add(row);

                    dtLicenseTo.AcceptChanges();

                    obj[0] = QuanoBexGlobal.DataTableToXml(dtLicenseTo);

                    DataTable dtLicenseOptions = new DataTable("UserLicense");

                    dtLicenseOptions.Columns.Add("VARIABLE", typeof(string));
                    dtLicenseOptions.Columns.Add("VALUE", typeof(string));

                    row = dtLicenseOptions.NewRow();
                    row["VARIABLE"] = "TOTALUSERS";
                    row["VALUE"] = m_App.Config.License.Users;
                    dtLicenseOptions.Rows.Add(row);

                    row = dtLicenseOptions.NewRow();
                    row["VARIABLE"] = "TOTALVIEWCLIENTS";
                    row["VALUE"] = m_App.Config.License.ViewClients;
                    dtLicenseOptions.Rows.Add(row);

                    row = dtLicenseOptions.NewRow();
                    row["VARIABLE"] = "TOTALDISUSERS";
                    row["VALUE"] = m_App.Config.License.WorkstationUsers;
                    dtLicenseOptions.Rows.Add(row);

                    row = dtLicenseOptions.NewRow();
                    row["VARIABLE"] = "TOTALDDUSERS";
                    row["VALUE"] = m_App.Config.License.DornenoDirectUsers;
                    dtLicenseOptions.Rows.Add(row);

                    row = dtLicenseOptions.NewRow();
                    row["VARIABLE"] = "TOTALDSPUSERS";
                    row["VALUE"] = m_App.Config.License.DSPUsers;
                    dtLicenseOptions.Rows.Add(row);

                    dtLicenseOptions.AcceptChanges();

                    obj[1] = QuanoBexGlobal.DataTableToXml(dtLicenseOptions);

                    // The module table comes ready-made from GetLicenseModulesWithNames.
                    obj[2] = QuanoBexGlobal.DataTableToXml(m_App.GetLicenseModulesWithNames());

                    // Slot 3 is filled only for a license key of 32 or more characters; otherwise
                    // it stays null.
                    if (m_App.Config.License.LicenseKey.Length >= 32)
                    {
                        obj[3] = m_App.Config.License.Modules;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return obj;
        }

        /// <summary>
        /// Checks license changed by user and return true of false.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sXml"></param>
        /// <returns></returns>
        [WebMethod(Description = "Checks license changed by user and return true of false.")]
        public bool CheckLicense(string sToken, string sXml)
        {
            bool bChanged = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXml, true, true);
                    if (xmlDoc == null)
                    {
                        Trace.WriteLine("CheckLicense:XML is null.");
                        return bChanged;
                    }

                    // Only a document whose root element has children is checked.
                    // SaveLicenseSettings runs with bSaveLicense false, so the posted data is
                    // validated and then reset, and the bool returned is SetLicense's result.
                    if (xmlDoc.DocumentElement.ChildNodes.Count > 0)
                    {
                        bChanged = SaveLicenseSettings(xmlDoc.FirstChild, false);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bChanged;
        }


        private bool SaveRefCopySettings(XmlNode xnChanges)
        {
            bool bSuccess = false;

            try
            {
                if (xnChanges.ChildNodes.Count > 0)
                {
                    string sItemType = string.Empty;
                    string sRelItemType = string.Empty;
                    string sValue = string.Empty;

                    string sConfigValue = string.Empty;

                    DornenoReferenceCopyItem ri = null;

                    foreach (XmlNode itemTypeNode in xnChanges.ChildNodes)
                    {
                        if (itemTypeNode.HasChildNodes)
                        {
                            sItemType = itemTypeNode.Name.ToUpper();

                            // Item types without a ReferenceCopy entry, and nodes without
                            // children, are skipped without error.
                            ri = QuanoBexGlobal.Application.Config.ReferenceCopy[sItemType];

                            if (ri != null)
                            {
                                // Child nodes name related types, with "0" to remove and "1" to
                                // add. The stored value is wrapped in pipes so a name can be
                                // removed as "|NAME|". Example: stored "EMAIL|NOTES" with NOTES
                                // set to "0" becomes "|EMAIL|NOTES|", then "|EMAIL|", and after
                                // trimming "EMAIL".
                                sConfigValue = "|" + ri.Value + "|";

                                foreach (XmlNode childNode in itemTypeNode.ChildNodes)
                                {
                                    sValue = childNode.InnerText;

                                    switch (sValue)
                                    {
                                        case "0":
                                            sConfigValue = sConfigValue.Replace("|" + childNode.Name.ToUpper() + "|", "|");
                                            break;

                                        case "1":
                                            DornenoGlobal.AddStringToList(ref sConfigValue, childNode.Name.ToUpper());
                                            break;

                                        default:
                                            // For the ANSWER item type, a value other than "0" or
                                            // "1" replaces the whole setting. For other types such
                                            // values are ignored.
                                            if (string.Compare(sItemType, "ANSWER") == 0)
                                            {
                                                sConfigValue = sValue;
                                            }
                                            break;
                                    }
                                }

                                // Collapses doubled pipes and trims both ends, so the stored list
                                // has no empty entries.
                                sConfigValue = sConfigValue.Replace("||", "|");
                                sConfigValue = sConfigValue.TrimStart(new char[] { '|' });
                                sConfigValue = sConfigValue.TrimEnd(new char[] { '|' });

                                ri.Value = sConfigValue;
                            }
                        }
                    }

                    // True once the loop finishes, even if nothing matched. An empty REFCOPY
                    // section gives false.
                    bSuccess = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }

        private bool SaveTabsSettings(XmlNode xnChanges)
        {
            bool bSuccess = false;

            try
            {
                if (xnChanges.ChildNodes.Count > 0)
                {
                    string sConfigValue = string.Empty;

                    string sItemType = string.Empty;
                    string sRelItemType = string.Empty;
                    string sValue = string.Empty;

                    foreach (XmlNode itemTypeNode in xnChanges.ChildNodes)
                    {
                        if (itemTypeNode.HasChildNodes)
                        {
                            sItemType = itemTypeNode.Name.ToUpper();

                            // Same add and remove scheme as SaveRefCopySettings, starting from the
                            // tabs configured for the item type.
                            sConfigValue = "|" + QuanoBexGlobal.Application.Config.GetConfiguredTabs(sItemType) + "|";

                            foreach (XmlNode childNode in itemTypeNode.ChildNodes)
                            {
                                sValue = childNode.InnerText;

                                switch (sValue)
                                {
                                    case "0":
                                        sConfigValue = sConfigValue.Replace("|" + childNode.Name.ToUpper() + "|", "|");
                                        break;

                                    case "1":
                                        DornenoGlobal.AddStringToList(ref sConfigValue, childNode.Name.ToUpper());
                                        break;
                                }

                            }
                        }
                        // Item type nodes without children are skipped before anything is written.
                        if (!itemTypeNode.HasChildNodes) continue;
                        sConfigValue = sConfigValue.Replace("||", "|");
                        sConfigValue = sConfigValue.TrimStart(new char[] { '|' });
                        sConfigValue = sConfigValue.TrimEnd(new char[] { '|' });

                        // AlwaysWriteGlobalConfigVar is turned on before writing and is not turned
                        // off here.
                        QuanoBexGlobal.Application.Config.AlwaysWriteGlobalConfigVar = true;

                        // An empty list is stored as "ALL_TABS_HIDDEN" rather than as an empty
                        // value. The variable written is "TAB_" plus the item type plus "_VIEW",
                        // for example "TAB_FOLDER_VIEW".
                        if (string.IsNullOrEmpty(sConfigValue))
                        {
                            // set some global that says all tabs are hidden/not to be shown
                            sConfigValue = "ALL_TABS_HIDDEN";
                        }

                        // even if empty, will have to set the row anyway, hence...
                        QuanoBexGlobal.Application.Config.SetGlobalConfigVar("TAB_" + sItemType + "_VIEW", sConfigValue);
                    }

                    bSuccess = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bSuccess;
        }



        /// <summary>
        /// Gets Reference copy setting for given Item type.
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sItemType">Item Type for which Reference copy setting should be get.</param>
        /// <returns></returns>
        [WebMethod(Description = "Gets Reference copy setting for given Item type.")]
        public string GetRefCopySetting(string sToken, string sItemType)
        {
            string sData = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // The indexer is used with sItemType as given. A missing entry, or one with no
                    // valid types to copy, returns an empty string.
                    DornenoReferenceCopyItem ri = QuanoBexGlobal.Application.Config.ReferenceCopy[sItemType];

                    if (ri != null)
                    {
                        string sValidTypes = ri.GetValidItemTypesToCopy();

                        if (!string.IsNullOrEmpty(sValidTypes))
                        {
                            DataTable dt = new DataTable();

                            dt.Columns.Add(new DataColumn("ITEM_KEY", typeof(System.String)));
                            dt.Columns.Add(new DataColumn("DESCRIPTION", typeof(System.String)));
                            dt.Columns.Add(new DataColumn("VALUE", typeof(System.String)));

                            DataRow row = null;

                            string sDescription = string.Empty;

                            string[] validTypes = sValidTypes.Split('|');

                            foreach (string itemType in validTypes)
                            {
                                if (!string.IsNullOrEmpty(itemType))
                                {
                                    row = dt.NewRow();

                                    row["ITEM_KEY"] = itemType;

                                    sDescription = GetDescription(itemType, sItemType, true);

                                    row["DESCRIPTION"] = sDescription;

                                    // The ANSWER row carries the whole stored setting as its
                                    // value, matching how SaveRefCopySettings stores it. All other
                                    // rows are "1" or "0" from CanCopy.
                                    if (string.Compare("ANSWER", itemType) == 0)
                                    {
                                        row["VALUE"] = ri.Value;
                                    }
                                    else
                                    {
                                        row["VALUE"] = ri.CanCopy(itemType) ? "1" : "0";
                                    }

                                    dt.Rows.Add(row);
                                }
                            }

                            dt.AcceptChanges();

                            dt.DefaultView.Sort = "DESCRIPTION";

                            sData = QuanoBexGlobal.DataTableToXml(dt.DefaultView.ToTable());
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sData;
        }

        /// <summary>
        /// Method to get tabs settings for given itemtype (based on DORNENO_TABS)
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="sItemType">Item Type for which tabs setting should be get.</param>
        /// <returns></returns>
        [WebMethod(Description = "Gets Tabs setting for given item type.")]
        public string GetItemTypeTabSettings(string sToken, string sItemType)
        {
            string sData = string.Empty;

            try
            {
                // An unauthorized token returns an empty string before any table is built.
                if (!InitAndAuthorizeApp(sToken)) return sData;

                DataTable dt = new DataTable();

                dt.Columns.Add(new DataColumn("ITEM_KEY", typeof(System.String)));
                dt.Columns.Add(new DataColumn("DESCRIPTION", typeof(System.String)));
                dt.Columns.Add(new DataColumn("VALUE", typeof(System.Int32)));

                DataRow row = null;

                string sDescription = string.Empty;

                // Candidate tabs are the valid related item types of the given type.
                string[] validTypes = QuanoBexGlobal.Application.Item.GetValidRelItemTypes(sItemType).Split('|');

                foreach (string itemType in validTypes)
                {
                    // DECISIONCHAPTER is always left out of the tab list, compared ignoring case.
                    if (!string.IsNullOrEmpty(itemType) && string.Compare(itemType, "DECISIONCHAPTER", true) != 0)
                    {
                        row = dt.NewRow();

                        row["ITEM_KEY"] = itemType;

                        sDescription = GetDescription(itemType, sItemType, false);

                        row["DESCRIPTION"] = sDescription;

                        // VALUE is an Int32 column, so the "1" or "0" string is converted when
                        // assigned. The flag comes from MayPrintTab for the pair of types.
                        row["VALUE"] = QuanoBexGlobal.Application.Config.MayPrintTab(sItemType, itemType) ? "1" : "0";

                        dt.Rows.Add(row);
                    }
                }

                dt.AcceptChanges();

                dt.DefaultView.Sort = "DESCRIPTION";

                sData = QuanoBexGlobal.DataTableToXml(dt.DefaultView.ToTable());

            }

            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sData;
        }


        /// <summary>
        /// Builds the display label for a related item type. bForRefCopy picks reference copy
        /// wording over tab wording for BLOB, TABLECON and the default case.
        /// </summary>
        private string GetDescription(string sItemType, string sRelItemType, bool bForRefCopy)
        {
            string sDescription = string.Empty;

            try
            {
                switch (sItemType)
                {
                    case "NOTES":
                        sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFNOTES");
                        break;

                    case "BLOB":
                        if (bForRefCopy)
                        {
                            sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFATTACHMENT");
                        }
                        else
                        {
                            sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_TIFF", QuanoBexGlobal.Application.User.Language, "PLURAL");
                        }
                        break;

                    case "TABLECON":
                        if (bForRefCopy)
                        {
                            sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFCODES");
                        }
                        else
                        {
                            // For tabs, TABLECON gets a label chosen by the item type it belongs
                            // to. Types other than DOCUMENT, ADDRESS or CONTACT get an empty
                            // label.
                            switch (sRelItemType)
                            {
                                case "DOCUMENT":
                                    sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_DCMAILCC1");
                                    break;
                                case "ADDRESS":
                                case "CONTACT":
                                    sDescription = QuanoBexGlobal.Application.GetDornenoString("STR_M_CONTACTMAILCODES");
                                    break;
                                default:
                                    sDescription = string.Empty;
                                    break;
                            }

                            sDescription = sDescription = DornenoGlobal.FirstUpper(sDescription);
                        }

                        break;

                    case "ORIGDOC":
                        sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFORIGDOC");
                        break;

                    case "ORIGFLD":
                        sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFORIGDOC_LINK_FLD");
                        break;

                    case "ORIGADR":
                        sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_REFORIGDOC_LINK_ADR");
                        break;

                    case "ANSWER":
                        sDescription = Resources.LoadString("MENU_APPLICATION_SETTINGS_OPTIONS_REFCOPY_DOCUMENT_ANSWER_FIELD");
                        break;

                    default:
                        // Uses the plural string in the user's language, with DOCUMENT mapped to
                        // STR_DOC. For reference copy, that string replaces "%1" in the
                        // REFCOPY_ITEM resource.
                        string Langstr = "STR_" + (string.Compare("DOCUMENT", sItemType) == 0 ? "DOC" : sItemType);

                        sDescription = QuanoBexGlobal.Application.GetDornenoString(Langstr, QuanoBexGlobal.Application.User.Language, "PLURAL");

                        sDescription = DornenoGlobal.FirstUpper(sDescription);

                        if (bForRefCopy)
                        {
                            sDescription = Resources.LoadString("REFCOPY_ITEM").Replace("%1", sDescription);
                        }
                        break;
                }

                if (!string.IsNullOrEmpty(sDescription))
                {
                    // '&' characters are stripped from every non-empty label, whichever branch
                    // made it.
                    sDescription = sDescription.Replace("&", string.Empty);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sDescription;
        }

        #endregion Public Methods
    }
}
