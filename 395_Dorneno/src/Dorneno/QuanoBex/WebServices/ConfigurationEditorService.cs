/*
 * Lets a browser-based configuration editor read and write application settings through
 * script-callable web methods. Every operation except GetToken first authorizes a token with
 * InitAndAuthorizeApp, which fills m_App. The operations then use DornenoConfigEditor either to
 * turn configuration objects into property lists serialized as JSON or to apply posted JSON
 * property lists back. The watcher methods cover three collections (barcode watchers, fax watchers
 * and ZgwOUEntityMappings), chosen by a case-insensitive type string. ImportSettings and
 * ExportSettings move whole settings files whose paths must resolve inside CommonPath. Errors are
 * traced and reported as empty strings or default results.
 */
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.ConfigBarcode;
using Dorneno.DornenoApp.ConfigFax;
using Dorneno.DornenoApp.ConfigZgwOUEntityMapping;
using Dorneno.EvdaBex;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ScriptService lets client script call every WebMethod here and receive the returned strings.
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices")]
    [ScriptService]
    public class ConfigurationEditorService : System.Web.Services.WebService
    {
        public ConfigurationEditorService()
        {
        }

        /// <summary>
        /// Set by InitAndAuthorizeApp at the start of each authorized call. The web methods read it
        /// only after that call has returned true.
        /// </summary>
        private App m_App = null;
        /// <summary>
        /// Display name used for a barcode watcher with an empty InputPath and for a newly added
        /// one. The next two constants do the same for fax watchers and OU entity mappings.
        /// </summary>
        private const string BARCODEWATCHERDEFAULTNAME = "BarcodeWatcher";
        private const string FAXWATCHERDEFAULTNAME = "FaxWatcher";
        private const string ZGWOUEDMAPPINGDEFAULTNAME = "OUEntityMapping";


        /// <summary>
        /// Gets the token.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representing the token got-back.
        /// </returns>
        [WebMethod]
        public string GetToken()
        {
            // Needs no token itself. It derives one from the caller's remote IP, and every other
            // method takes such a token as sToken.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Inits and authorize the app.
        /// </summary>
        /// <param name="sToken">The token string.</param>
        /// <returns>The flag indicating whether the validation is successful.</returns>
        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App is passed by reference so QuanoBexGlobal can create or replace it for this
            // request.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        /// <param name="sSettingPrefix">Prefix to be appended to the settings.</param>
        /// <returns>Serializes the data in the form a string.</returns>
        [WebMethod]
        public string GetData(string sToken, string sSettingPrefix = "")
        {
            // Returns the main configuration as a JSON property list. It returns an empty string
            // when authorization fails, when the editor yields null, or when anything throws. The
            // flag's previous value is saved here so the finally block can restore it, but
            // SettingsPrefix stays set on m_App.Config after the call.
            bool bAlwaysWriteGlobalConfigVar = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    // Runs before the properties are read so the configuration carries the
                    // converters and attributes the editor relies on.
                    SetInternalAppObjects();
                    bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;
                    // Forced to true only while the property list is gathered; the finally block
                    // puts the old value back.
                    m_App.Config.AlwaysWriteGlobalConfigVar = true;
                    // An empty prefix leaves the current SettingsPrefix unchanged.
                    if (!string.IsNullOrEmpty(sSettingPrefix))
                    {
                        m_App.Config.SettingsPrefix = sSettingPrefix;
                    }

                    ConfigEditorProperties properties = new DornenoConfigEditor(m_App).GetConfigEditorProperties(m_App.Config, string.Empty);
                    if (properties != null)
                    {
                        return JsonConvert.SerializeObject(properties);
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                // The null check covers a failed authorization that left m_App unset, where Config
                // would otherwise throw inside finally.
                if ( m_App != null )
                    m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVar;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the ADFS data.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sSettingPrefix">Prefix to be appended to settings.</param>
        /// <returns>Serialized object of data in the form of string.</returns>
        [WebMethod]
        public string GetADFSData(string sToken, string sSettingPrefix = "")
        {
            // Same flow as GetData, but the property list is read from m_App.Config.Adfs instead
            // of the whole configuration.
            bool bAlwaysWriteGlobalConfigVar = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    SetInternalAppObjects();
                    bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;
                    m_App.Config.AlwaysWriteGlobalConfigVar = true;
                    if (!string.IsNullOrEmpty(sSettingPrefix))
                    {
                        m_App.Config.SettingsPrefix = sSettingPrefix;
                    }

                    ConfigEditorProperties properties = new DornenoConfigEditor(m_App).GetConfigEditorProperties(m_App.Config.Adfs, string.Empty);
                    if (properties != null)
                    {
                        return JsonConvert.SerializeObject(properties);
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                if (m_App != null)
                    m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVar;
            }

            return string.Empty;
        }
        /// <summary>
        /// Stores the ADFS data.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="data">The ADFS data.</param>
        [WebMethod]
        public string SaveAdfsData(string sToken, string data)
        {
            // Applies a posted JSON array of ConfigPropertyInfo to m_App.Config.Adfs and returns
            // the editor's result string. Malformed JSON throws and is traced, and a null or empty
            // array changes nothing; both return an empty string.
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    List<ConfigPropertyInfo> listProperty = JsonConvert.DeserializeObject<List<ConfigPropertyInfo>>(data);
                    if (listProperty != null && listProperty.Count > 0)
                    {
                        // The editor is built before SetInternalAppObjects runs, but it is only
                        // used after that call has prepared the configuration.
                        DornenoConfigEditor editor = new DornenoConfigEditor(m_App);
                        SetInternalAppObjects();
                        return editor.SaveConfigurationDataChanges(listProperty, m_App.Config.Adfs);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the data.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="data">The data.</param>
        /// <returns>A string stating that saving of data was successful or not.</returns>
        [WebMethod]
        public string SaveData(string sToken, string data)
        {
            // Same flow as SaveAdfsData, but the changes go to m_App.Config itself.
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    List<ConfigPropertyInfo> listProperty = JsonConvert.DeserializeObject<List<ConfigPropertyInfo>>(data);
                    if (listProperty != null && listProperty.Count > 0)
                    {
                        DornenoConfigEditor editor = new DornenoConfigEditor(m_App);
                        SetInternalAppObjects();
                        return editor.SaveConfigurationDataChanges(listProperty, m_App.Config);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }
       

        /// <summary>
        /// Gets the watcher data.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sWatcherType">The type of the watcher.</param>
        /// <returns>Returns the watcher details.</returns>
        [WebMethod]
        public string GetWatcherData(string sToken, string sWatcherType)
        {
            // Lists every configured entry of the requested kind as JSON WatcherInformation
            // objects, each with its Guid as identity, a display name and its property list. An
            // unknown type or an empty collection returns an empty string. A null sWatcherType
            // throws on ToLower and also ends in an empty string.
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    switch (sWatcherType.ToLower())
                    {
                        case "barcodewatchers":
                            // Each branch resets its collection before reading it, matching the
                            // reset SaveWatcherData performs after writing.
                            m_App.Config.ResetBarcodeWatcherCollection();
                            if (m_App.Config.BarcodeWatchers.Count > 0)
                            {
                                DornenoConfigEditor editor = new DornenoConfigEditor(m_App);
                                List<WatcherInformation> listWatcherInfo = new List<WatcherInformation>();
                                string sWatcherInputPath = string.Empty;
                                for (int i = 0; i < m_App.Config.BarcodeWatchers.Count; i++)
                                {
                                    // setting default barcode watcher name if the inputpath value is null or empty.
                                    sWatcherInputPath = m_App.Config.BarcodeWatchers[i].InputPath;
                                    // Example: a barcode watcher whose InputPath is empty is
                                    // listed under the name BarcodeWatcher.
                                    if (string.IsNullOrEmpty(sWatcherInputPath))
                                        sWatcherInputPath = BARCODEWATCHERDEFAULTNAME;
                                    listWatcherInfo.Add(new WatcherInformation
                                    {
                                        WatcherIdentity = m_App.Config.BarcodeWatchers[i].Guid.ToString(),
                                        WatcherName = sWatcherInputPath,
                                        WatcherData = editor.GetConfigEditorProperties(m_App.Config.BarcodeWatchers[i], string.Empty)
                                    });
                                }

                                if (listWatcherInfo != null && listWatcherInfo.Count > 0)
                                {
                                    return JsonConvert.SerializeObject(listWatcherInfo);
                                }
                            }
                            break;
                        case "faxwatchers":
                            m_App.Config.ResetFaxWatcherCollection();
                            if (m_App.Config.FaxWatchers.Count > 0)
                            {
                                DornenoConfigEditor editor = new DornenoConfigEditor(m_App);
                                List<WatcherInformation> listWatcherInfo = new List<WatcherInformation>();
                                string sWatcherInputPath = string.Empty;
                                for (int i = 0; i < m_App.Config.FaxWatchers.Count; i++)
                                {
                                    // Setting the default fax watcher name if the inputpath value is null or empty.
                                    sWatcherInputPath = m_App.Config.FaxWatchers[i].FaxName;
                                    if (string.IsNullOrEmpty(sWatcherInputPath))
                                        sWatcherInputPath = FAXWATCHERDEFAULTNAME;
                                    listWatcherInfo.Add(new WatcherInformation
                                    {
                                        WatcherIdentity = m_App.Config.FaxWatchers[i].Guid.ToString(),
                                        WatcherName = sWatcherInputPath,
                                        WatcherData = editor.GetConfigEditorProperties(m_App.Config.FaxWatchers[i], string.Empty)
                                    });
                                }

                                if (listWatcherInfo != null && listWatcherInfo.Count > 0)
                                {
                                    return JsonConvert.SerializeObject(listWatcherInfo);
                                }
                            }
                            break;
                        case "zgwouentitymappings":
                            m_App.Config.ResetZgwOUEntityMappingCollection();
                            if (m_App.Config.ZgwOUEntityMappings.Count > 0)
                            {
                                DornenoConfigEditor editor = new DornenoConfigEditor(m_App);
                                List<WatcherInformation> listWatcherInfo = new List<WatcherInformation>();
                                string sOUName = string.Empty;
                                for (int i = 0; i < m_App.Config.ZgwOUEntityMappings.Count; i++)
                                {
                                    // Setting the default ZGW OU to Entity Mapping name if the sOUName value is null or empty.
                                    sOUName = m_App.Config.ZgwOUEntityMappings[i].OUName;
                                    if (string.IsNullOrEmpty(sOUName))
                                        sOUName = ZGWOUEDMAPPINGDEFAULTNAME;
                                    listWatcherInfo.Add(new WatcherInformation
                                    {
                                        WatcherIdentity = m_App.Config.ZgwOUEntityMappings[i].Guid.ToString(),
                                        WatcherName = sOUName,
                                        WatcherData = editor.GetConfigEditorProperties(m_App.Config.ZgwOUEntityMappings[i], string.Empty)
                                    });
                                }

                                if (listWatcherInfo != null && listWatcherInfo.Count > 0)
                                {
                                    return JsonConvert.SerializeObject(listWatcherInfo);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Saves the watcher data.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sWatcherType">Type of the watcher.</param>
        /// <param name="data">The data.</param>
        /// <returns>Returns a string stating the watcher details were saved successfully or not.</returns>
        [WebMethod]
        public string SaveWatcherData(string sToken, string sWatcherType, string data, string sWatchersToBeDeleted)
        {
            // Applies each posted WatcherInformation to an object built from m_App and its
            // WatcherIdentity. It then deletes the ids listed in sWatchersToBeDeleted and resets
            // the collection. A null or empty data list returns an empty string and skips the
            // deletions as well. An unknown type returns the still-empty message.
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    List<WatcherInformation> listWatcherInfo = JsonConvert.DeserializeObject<List<WatcherInformation>>(data);
                    if (listWatcherInfo != null && listWatcherInfo.Count > 0)
                    {
                        string sSuccessMessage = string.Empty;
                        DornenoConfigEditor editor = new DornenoConfigEditor(m_App);

                        // Matching here is a case-insensitive Compare, which accepts the same type
                        // strings as the ToLower switches in the other methods.
                        if (string.Compare(sWatcherType, "barcodewatchers", true) == 0)
                        {
                            for (int i = 0; i < listWatcherInfo.Count; i++)
                            {
                                BarcodeWatcher barcodeWatcher = new BarcodeWatcher(m_App, listWatcherInfo[i].WatcherIdentity);
                                // sSuccessMessage is overwritten on each iteration, so the caller
                                // receives only the message from the last save.
                                sSuccessMessage = editor.SaveWatcherDataChanges(listWatcherInfo[i].WatcherData, barcodeWatcher);
                            }
                            //Delete the watchers here
                            if (!string.IsNullOrEmpty(sWatchersToBeDeleted))
                            {
                                // Split(',') does no trimming. For example, "a, b" yields the ids
                                // "a" and " b", and "a,,b" passes an empty id to the constructor.
                                string[] sWatchersIDs = sWatchersToBeDeleted.Split(',');
                                foreach (string sWatcherID in sWatchersIDs)
                                {
                                    BarcodeWatcher barcodeWatcher = new BarcodeWatcher(m_App, sWatcherID);
                                    barcodeWatcher.Delete();
                                }
                            }

                            // Resetting after saves and deletes lets the next GetWatcherData read
                            // the collection in its new state.
                            m_App.Config.ResetBarcodeWatcherCollection();
                        }
                        else if (string.Compare(sWatcherType, "faxwatchers", true) == 0)
                        {
                            for (int i = 0; i < listWatcherInfo.Count; i++)
                            {
                                FaxWatcher faxWatcher = new FaxWatcher(m_App, listWatcherInfo[i].WatcherIdentity);
                                sSuccessMessage = editor.SaveWatcherDataChanges(listWatcherInfo[i].WatcherData, faxWatcher);
                            }
                            //Delete the watchers here
                            if (!string.IsNullOrEmpty(sWatchersToBeDeleted))
                            {
                                string[] sWatchersIDs = sWatchersToBeDeleted.Split(',');
                                foreach (string sWatcherID in sWatchersIDs)
                                {
                                    FaxWatcher faxWatcher = new FaxWatcher(m_App, sWatcherID);
                                    faxWatcher.Delete();
                                }
                            }

                            m_App.Config.ResetFaxWatcherCollection();
                        }
                        else if (string.Compare(sWatcherType, "zgwouentitymappings", true) == 0)
                        {
                            for (int i = 0; i < listWatcherInfo.Count; i++)
                            {
                                ZgwOUEntityMapping zgwOUEntityMapping = new ZgwOUEntityMapping(m_App, listWatcherInfo[i].WatcherIdentity);
                                sSuccessMessage = editor.SaveWatcherDataChanges(listWatcherInfo[i].WatcherData, zgwOUEntityMapping);
                            }

                            //Delete the watchers here
                            if (!string.IsNullOrEmpty(sWatchersToBeDeleted))
                            {
                                string[] sWatchersIDs = sWatchersToBeDeleted.Split(',');
                                foreach (string sWatcherID in sWatchersIDs)
                                {
                                    ZgwOUEntityMapping zgwOUEntityMapping = new ZgwOUEntityMapping(m_App, sWatcherID);
                                    zgwOUEntityMapping.Delete();
                                }
                            }

                            m_App.Config.ResetZgwOUEntityMappingCollection();
                        }
                        return sSuccessMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the watcher.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sWatcherType">Type of the watcher.</param>
        /// <returns>Returns serialized data in the form of string.</returns>
        [WebMethod]
        public string AddWatcher(string sToken, string sWatcherType)
        {
            // Builds a new object of the requested kind with the single-argument constructor and
            // returns its Guid, default name and property list as JSON. An unknown type, a null
            // property list, or any exception returns an empty string.
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    DornenoConfigEditor editor = new DornenoConfigEditor(m_App);

                    // A null sWatcherType throws here; the exception is traced and an empty string
                    // is returned.
                    switch (sWatcherType.ToLower())
                    {
                        case "barcodewatchers":
                            {
                                BarcodeWatcher barcodeWatcher = new BarcodeWatcher(m_App);
                                if (barcodeWatcher != null)
                                {
                                    WatcherInformation watcherInfo = new WatcherInformation
                                    {
                                        WatcherIdentity = barcodeWatcher.Guid,
                                        WatcherName = BARCODEWATCHERDEFAULTNAME,
                                        WatcherData = editor.GetConfigEditorProperties(barcodeWatcher, string.Empty)
                                    };

                                    if (watcherInfo != null && watcherInfo.WatcherData != null)
                                    {
                                        return JsonConvert.SerializeObject(watcherInfo);
                                    }
                                }
                            }
                            break;
                        case "faxwatchers":
                            {
                                FaxWatcher faxWatcher = new FaxWatcher(m_App);
                                if (faxWatcher != null)
                                {
                                    WatcherInformation watcherInfo = new WatcherInformation
                                    {
                                        WatcherIdentity = faxWatcher.Guid,
                                        WatcherName = FAXWATCHERDEFAULTNAME,
                                        WatcherData = editor.GetConfigEditorProperties(faxWatcher, string.Empty)
                                    };

                                    if (watcherInfo != null && watcherInfo.WatcherData != null)
                                    {
                                        return JsonConvert.SerializeObject(watcherInfo);
                                    }
                                }
                            }
                            break;
                        case "zgwouentitymappings":
                            {
                                ZgwOUEntityMapping zgwOUEntityMapping = new ZgwOUEntityMapping(m_App);
                                if (zgwOUEntityMapping != null)
                                {
                                    WatcherInformation watcherInfo
                                        = new WatcherInformation
                                        {
                                            WatcherIdentity = zgwOUEntityMapping.Guid,
                                            WatcherName = ZGWOUEDMAPPINGDEFAULTNAME,
                                            WatcherData = editor.GetConfigEditorProperties(zgwOUEntityMapping, string.Empty)
                                        };

                                    if (watcherInfo != null && watcherInfo.WatcherData != null)
                                    {
                                        return JsonConvert.SerializeObject(watcherInfo);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Imports the settings.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sFilePath">The file path.</param>
        /// <returns>A string stating whether the settings are imported successfully or not.</returns>
        [WebMethod]
        public string ImportSettings(string sToken, string sFilePath)
        {
            // sResult starts as IMPORT_ERROR and keeps that value unless the caller is authorized
            // and the path resolves inside CommonPath. The name is joined onto CommonPath before
            // the check, so settings.xml becomes CommonPath\settings.xml and is accepted, while
            // ..\x.xml resolves outside and is refused.
            bool bAlwaysWriteGlobalConfigVar = false;
            string sResult = "IMPORT_ERROR";

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;

                    // ConfigImportExport is given this call's app on the type itself before the
                    // import runs.
                    ConfigImportExport.m_App = m_App;
                    m_App.Config.AlwaysWriteGlobalConfigVar = true;
                    sFilePath = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, sFilePath);

                    if (IsPathInsideFolder(sFilePath, m_App.Config.CommonPath))
                        sResult = ConfigImportExport.ImportSettings(m_App.Config, sFilePath);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                if ( m_App != null )
                    m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVar;
            }

            return sResult;
        }

        /// <summary>
        /// Exports the settings.
        /// </summary>
        /// <param name="sToken">The token.</param>
        /// <param name="sFileName">Name of the file.</param>
        /// <returns>Array of URL encoded file name string, GUID string.</returns>
        [WebMethod]
        public string[] ExportSettings(string sToken, string sFileName)
        {
            // Returns a two-element array holding the URL-encoded file name and a freshly
            // generated GUID. On a blank name, a path outside CommonPath, a failed export, or any
            // exception, both elements stay null. A null sFileName throws on Trim and ends the
            // same way.
            string sFilePath = string.Empty;
            string[] sFileDetails = new string[2];
            bool bAlwaysWriteGlobalConfigVar = false;

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;

                    if (sFileName.Trim().Length > 0)
                    {
                        // The name is shortened by TruncateLongFileName before it is joined onto
                        // CommonPath, so the returned name is the shortened one.
                        sFileName = DornenoGlobal.TruncateLongFileName(sFileName);
                        sFilePath = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, sFileName);

                        if (IsPathInsideFolder(sFilePath, m_App.Config.CommonPath))
                        {
                            ConfigImportExport.m_App = m_App;
                            m_App.Config.AlwaysWriteGlobalConfigVar = true;
                            if (!ConfigImportExport.ExportSettings(m_App.Config, sFilePath))
                                sFilePath = string.Empty;
                            else
                            {
                                sFileDetails[0] = DornenoGlobal.UrlEncode(sFileName);
                                // A new GUID is created for each successful export. It is only
                                // returned and is not stored here.
                                sFileDetails[1] = Guid.NewGuid().ToString();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                if (m_App != null)
                    m_App.Config.AlwaysWriteGlobalConfigVar = bAlwaysWriteGlobalConfigVar;
            }
            return sFileDetails;
        }

        /// <summary>
        /// Determines whether the path lies within the given folder.
        /// </summary>
        private static bool IsPathInsideFolder(string sPath, string sFolder)
        {
            // Both paths are normalized with GetFullPath, and the folder gets exactly one trailing
            // separator. As a result, C:\Common\a.xml matches C:\Common, but C:\CommonOther\a.xml
            // and C:\Common itself do not. The comparison ignores case, and an empty folder stands
            // for the current directory.
            string sFullFolder = Path.GetFullPath(string.IsNullOrEmpty(sFolder) ? "." : sFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFullPath = Path.GetFullPath(sPath);
            return sFullPath.StartsWith(sFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Setting internal application level variables with new values.
        /// </summary>
        private void SetInternalAppObjects()
        {
            // Runs three setup calls on m_App.Config, so it may only be called after
            // InitAndAuthorizeApp has set m_App; with m_App null it throws.
            m_App.Config.SetPropertyConverterDornenoApp();
            m_App.Config.SetDateFieldForRemainingDaysDornenoApp();
            m_App.Config.SetPropertyAttributeDornenoApp();
        }
    }
}
