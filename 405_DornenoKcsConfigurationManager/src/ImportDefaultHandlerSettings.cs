/*
 * Synchronises the stored configuration variables with the default settings declared by handler
 * assemblies found under an import location. Import gets a persistence manager, then ResetList
 * builds empty dictionaries and the assembly list, and FillExistingDbRecordList loads stored
 * variables into both dictionaries. SaveHandlerSettings then inserts missing variables or
 * refreshes the metadata of present ones, and DeleteHandlerSettings removes whatever no handler
 * declared. Variables are matched by an upper-cased name-and-namespace key. The ImportLocationPath
 * given to the constructor decides which stored variables are loaded and whether a schedule time
 * may be read from a component's config file.
 */
#region Namespaces
using NHibernate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System.IO;
#endregion

namespace Dorneno.Kcs.Configuration.Manager
{
    public class ImportDefaultHandlerSettings
    {
        #region Variables

        /// <summary>
        /// File pattern that ResetList hands to SchemaHelper.GetAssemblyList together with
        /// importLocation; each assembly it yields is scanned for one default settings class.
        /// </summary>
        private const string ALL_HANDLER_LIST = "Dorneno.Kcs.*.exe";
        /// <summary>
        /// Either supplied through the constructor or created on the first Import by
        /// InitPersistenceManager; later Import calls reuse it.
        /// </summary>
        private IPersistenceManager persistenceManager;
        /// <summary>
        /// Stored variables keyed by GenerateKey. SaveHandlerSetting also adds each variable it
        /// inserts, so a key declared twice in one run is inserted once and then updated.
        /// </summary>
        private Dictionary<string, ConfigurationVariable> existingDbRecordList;
        /// <summary>
        /// Starts as the same entries as existingDbRecordList; SaveHandlerSetting removes every key
        /// a handler still declares, and DeleteHandlerSettings deletes what is left.
        /// </summary>
        private Dictionary<string, ConfigurationVariable> toBeDeletedDbRecordList;
        /// <summary>
        /// Filled by ResetList; in the ConfigUtility path FillExistingDbRecordList may narrow it
        /// before SaveHandlerSettings iterates it.
        /// </summary>
        private List<Assembly> handlerAssemblyList;
        private string importLocation;
        /// <summary>
        /// Chooses which stored variables FillExistingDbRecordList loads and whether
        /// GetValueFromConfig reads the component config file.
        /// </summary>
        private ImportLocationPath importLocationPath;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with default attributes.
        /// </summary>
        public ImportDefaultHandlerSettings(ImportLocationPath importLocation)
        {
            this.importLocationPath = importLocation;
        }

        /// <summary>
        /// Constructor with default attributes and database attributes.
        /// </summary>
        public ImportDefaultHandlerSettings(IPersistenceManager persistenceManager, ImportLocationPath importLocation)
        {
            this.importLocationPath = importLocation;
            this.persistenceManager = persistenceManager;
        }

        #endregion  

        #region Methods

        /// <summary>
        /// To import all handler settings.
        /// </summary>
        public bool Import(string importLocation)
        {
            // Import returns true or throws; the false branch of InitPersistenceManager leads to
            // the exception below.
            var isSuccess = false;
            if (this.InitPersistenceManager())
            {
               this.importLocation = importLocation;
               // ResetList must run first: it creates both dictionaries FillExistingDbRecordList
               // writes to and loads the assembly list both later steps read. Calling Import again
               // starts from fresh dictionaries.
               this.ResetList();
               this.FillExistingDbRecordList();
               // Saving must precede deletion, because saving removes every still-declared key
               // from toBeDeletedDbRecordList; reversing these calls would delete every loaded
               // variable.
               this.SaveHandlerSettings();
               this.DeleteHandlerSettings();
               isSuccess= true;
            }
            else
            {
                // Reached only when no persistence manager could be obtained without an exception.
                throw new BusinessException("BE15002");
            }

            return isSuccess;
        }

        private bool InitPersistenceManager()
        {
            var isSuccess = false;

            try
            {
                if (this.persistenceManager == null)
                {
                    var factoryManager = new PersistenceManager();
                    this.persistenceManager = factoryManager.NativePersistenceManager();
                }
                isSuccess = (this.persistenceManager != null);
            }
            catch (Exception ex)
            {
                // A BusinessException passes through unchanged; any other exception is wrapped
                // with this method's code, so the innermost step's code is the one the caller
                // sees.
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15002", ex);
                }
                throw be;
            }

            return isSuccess;
        }

        /// <summary>
        /// Only the NewBuildInstall and ConfigUtility values load anything. With any other
        /// ImportLocationPath both dictionaries stay empty, so SaveHandlerSetting inserts every
        /// declared setting as new and nothing is deleted.
        /// </summary>
        private void FillExistingDbRecordList()
        {
            try
            {
                // Loads every stored variable, so in this path any variable that no scanned
                // handler redeclares is deleted afterwards.
                if (importLocationPath == ImportLocationPath.NewBuildInstall)
                {
                    var query = this.persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c");
                    query.SetTimeout(-1);
                    var existingDbRecordList = query.List<ConfigurationVariable>();
                    if (existingDbRecordList != null)
                    {
                        foreach (var existingDbRecord in existingDbRecordList)
                        {
                            var key = GenerateKey(existingDbRecord);
                            // For duplicate keys the first record wins; later duplicates are kept
                            // in neither dictionary, so they are neither updated nor deleted.
                            if (!string.IsNullOrEmpty(key) && !this.existingDbRecordList.ContainsKey(key))
                            {
                                this.existingDbRecordList.Add(key, existingDbRecord);
                                this.toBeDeletedDbRecordList.Add(key, existingDbRecord);
                            }
                        }
                    }
                }
                else if (importLocationPath == ImportLocationPath.ConfigUtility)
                {
                    // Only when more than one assembly was found is the list cut to those whose
                    // location contains \bin\Debug\ and deduplicated; the result replaces the
                    // shared field, so SaveHandlerSettings sees the same narrowed list. If none
                    // match, nothing is saved or deleted.
                    if (this.handlerAssemblyList != null && this.handlerAssemblyList.Count >1)
                    {
                        this.handlerAssemblyList = this.handlerAssemblyList.Where(h => h.Location.Contains(@"\bin\Debug\")).ToList();
                        this.handlerAssemblyList = this.handlerAssemblyList.Distinct().ToList();
                    }
                    if (this.handlerAssemblyList != null)
                    {
                        foreach (var handlerAssembly in this.handlerAssemblyList)
                        {
                            var fullyQualifiedName = SchemaHelper.GetCorrectFqdn(handlerAssembly.FullName);


                            // Loads only variables whose NamespaceFqdn equals the assembly's
                            // corrected full name, so deletion in this path is limited to the
                            // scanned handlers' namespaces.
                            var query = this.persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where c.NamespaceFqdn=:FullyQualifiedName");
                            query.SetParameter("FullyQualifiedName", fullyQualifiedName);
                            query.SetTimeout(-1);
                            var existingDbRecordList = query.List<ConfigurationVariable>();
                            if (existingDbRecordList != null)
                            {
                                foreach (var existingDbRecord in existingDbRecordList)
                                {
                                    var key = GenerateKey(existingDbRecord);
                                    if (!string.IsNullOrEmpty(key) && !this.existingDbRecordList.ContainsKey(key))
                                    {
                                        this.existingDbRecordList.Add(key, existingDbRecord);
                                        this.toBeDeletedDbRecordList.Add(key, existingDbRecord);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15011", ex);
                }
                throw be;
            }
        }

        private void DeleteHandlerSettings()
        {
            try
            {
                // Holds only the loaded records whose keys no handler declared during
                // SaveHandlerSettings.
                if (this.toBeDeletedDbRecordList != null && this.toBeDeletedDbRecordList.Count > 0)
                {
                    foreach(KeyValuePair<string,ConfigurationVariable>deletingItem in this.toBeDeletedDbRecordList)
                    {
                        var variableToBeDeleted= deletingItem.Value;
                        persistenceManager.Delete(variableToBeDeleted);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15051", ex);
                }
                throw be;
            }
        }

        private void ResetList()
        {
            this.existingDbRecordList = new Dictionary<string, ConfigurationVariable>();
            this.toBeDeletedDbRecordList = new Dictionary<string, ConfigurationVariable>();
            // A null result is tolerated by the later steps, which then save and, in the
            // ConfigUtility path, load nothing.
            this.handlerAssemblyList = SchemaHelper.GetAssemblyList(this.importLocation, ImportDefaultHandlerSettings.ALL_HANDLER_LIST);
        }

        private void SaveHandlerSettings()
        {
            try
            {
                if (this.handlerAssemblyList != null)
                {
                    foreach (var handlerAssembly in this.handlerAssemblyList)
                    {
                        SaveHandlerSetting(handlerAssembly);
                    }
                }
            }
            catch (Exception ex)
            {
                // SaveHandlerSetting already turns its own errors into BusinessException with its
                // code, which passes through here unchanged; this code applies only to errors
                // raised outside that call.
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15016", ex);
                }
                throw be;
            }
        }

        private bool SaveHandlerSetting(Assembly assembly)
        {
            var isSuccess = false;

            try
            {
                // Holds at most one type per assembly, and is empty when the assembly's types
                // cannot be loaded.
                var configurationTypeList = GetConfigurationTypeObject(assembly);
                if (configurationTypeList != null)
                {
                    foreach (var configurationType in configurationTypeList)
                    {
                        // The settings class needs a public parameterless constructor; if creation
                        // fails, the error becomes a BE15021 BusinessException and stops the whole
                        // import.
                        var defaultConfigurationSettings = (IDefaultConfigurationSettings)Activator.CreateInstance(configurationType);
                        var configurationList = defaultConfigurationSettings.GetSettingsList();
                        if (configurationList != null)
                        {
                            foreach (var configuration in configurationList)
                            {
                                var configurationVariable = ConfigurationVariable.FromDto(configuration);
                                var key = GenerateKey(configurationVariable);
                                if (!string.IsNullOrEmpty(key))
                                {
                                    // New key: the declared default is prepared and inserted.
                                    if (!this.existingDbRecordList.ContainsKey(key))
                                    {

                                        // Encryption is applied before the substitutions below,
                                        // which replace the value with one read from a config file
                                        // or another stored variable.
                                        if (configurationVariable.IsEncrypted)
                                        {
                                            configurationVariable.Value = Encrypt(configurationVariable.Value);
                                        }

                                        // SCHEDULETIME matches on name alone, in any namespace.
                                        // The two other branches match a fixed name-and-namespace
                                        // pair and copy the value stored for the same name under
                                        // another namespace, keeping the declared default when
                                        // none exists.
                                        if (IsConfigSetting(configurationVariable))
                                        {
                                            configurationVariable.Value = GetValueFromConfig(configurationVariable);
                                        }

                                        else if ((string.Compare("CASETYPECOLLECTIONIDENTIFIERS", configurationVariable.Name, StringComparison.OrdinalIgnoreCase) == 0) &&
                                            (string.Compare("Dorneno.Kcs.Cases.VelviVia", configurationVariable.NamespaceFqdn, StringComparison.OrdinalIgnoreCase) == 0))
                                        {
                                            configurationVariable.Value = GetPreviousValue(configurationVariable.Value, "CASETYPECOLLECTIONIDENTIFIERS", "Dorneno.Kcs.CaseTypes.VelviVia");
                                        }
                                        else if ((string.Compare("EMAILBASKETSIGNATURE", configurationVariable.Name, StringComparison.OrdinalIgnoreCase) == 0) &&
                                            (string.Compare("Dorneno.Kcs.Baskets.Native", configurationVariable.NamespaceFqdn, StringComparison.OrdinalIgnoreCase) == 0))
                                        {
                                            configurationVariable.Value = GetPreviousValue(configurationVariable.Value, "EMAILBASKETSIGNATURE", "Dorneno.Kcs.Baskets.Email");
                                        }
                                        else if ((string.Compare("SENDERMAILADDRESS", configurationVariable.Name, StringComparison.OrdinalIgnoreCase) == 0) &&
                                            (string.Compare("Dorneno.Kcs.Baskets.Native", configurationVariable.NamespaceFqdn, StringComparison.OrdinalIgnoreCase) == 0))
                                        {
                                            configurationVariable.Value = GetPreviousValue(configurationVariable.Value, "SENDERMAILADDRESS", "Dorneno.Kcs.Baskets.Email");
                                        }
                                        persistenceManager.Save(configurationVariable);
                                        // Adding the key here sends a second declaration of the
                                        // same key in this run to the update branch instead of a
                                        // second insert.
                                        this.existingDbRecordList.Add(key, configurationVariable);
                                    }
                                    else
                                    {
                                        // Existing key: only the metadata is refreshed from the
                                        // declaration, and the stored Value is kept unless the
                                        // encryption flag changes.
                                        var existingConfigurationVariable = this.existingDbRecordList[key];
                                        if (existingConfigurationVariable != null && configurationVariable != null)
                                        {
                                            existingConfigurationVariable.IsAdvanced = configurationVariable.IsAdvanced;
                                            existingConfigurationVariable.IsSettingVisible = configurationVariable.IsSettingVisible;
                                            existingConfigurationVariable.ValueType = configurationVariable.ValueType;
                                            existingConfigurationVariable.NameKey = configurationVariable.NameKey;
                                            existingConfigurationVariable.HelpContextKey = configurationVariable.HelpContextKey;
                                            existingConfigurationVariable.DisplayOrder = configurationVariable.DisplayOrder;
                                            existingConfigurationVariable.VariableParameter = configurationVariable.VariableParameter;
                                            existingConfigurationVariable.IsEnvironmentDependant = configurationVariable.IsEnvironmentDependant;
                                            existingConfigurationVariable.LastChangedDate = DateTime.Now;

                                            // Example: a stored plain value whose declaration now
                                            // has IsEncrypted true is encrypted and flagged; the
                                            // opposite change decrypts it.
                                            if (existingConfigurationVariable.IsEncrypted != configurationVariable.IsEncrypted)
                                            {
                                                if (configurationVariable.IsEncrypted)
                                                {
                                                    existingConfigurationVariable.Value = Encrypt(existingConfigurationVariable.Value);
                                                }
                                                else
                                                {
                                                    existingConfigurationVariable.Value = Decrypt(existingConfigurationVariable.Value);
                                                }
                                                existingConfigurationVariable.IsEncrypted = configurationVariable.IsEncrypted;
                                            }
                                            persistenceManager.Save(existingConfigurationVariable);
                                        }
                                    }
                                    // Runs for both new and existing keys, so any declared
                                    // variable escapes deletion.
                                    if (this.toBeDeletedDbRecordList.ContainsKey(key))
                                    {
                                        this.toBeDeletedDbRecordList.Remove(key);
                                    }
                                }
                            }
                        }
                    }
                }

                isSuccess = true;
            }
            catch (Exception ex)
            {
                var be = ex as BusinessException;
                if (be == null)
                {
                    be = new BusinessException("BE15021", ex);
                }
                throw be;
            }

            return isSuccess;
        }

        /// <summary>
        /// Copies the stored value of the old name-and-namespace variable onto the new one and
        /// saves it. It does nothing unless all four arguments are non-empty and both keys are
        /// present in existingDbRecordList.
        /// </summary>
        private void RestoreSetting(string oldHandlerFqdn, string oldHandlerKey, string newHandlerFqdn, string newHandlerKey)
        {
            if (!string.IsNullOrEmpty(oldHandlerFqdn) &&
                !string.IsNullOrEmpty(oldHandlerKey) &&
                !string.IsNullOrEmpty(newHandlerFqdn) &&
                !string.IsNullOrEmpty(newHandlerKey))
            {
                //Fetch the old value
                var key = GenerateKey(oldHandlerKey, oldHandlerFqdn);
                if (this.existingDbRecordList.ContainsKey(key))
                {
                    var oldConfigVariable = this.existingDbRecordList[key];

                    //Update the new value
                    key = GenerateKey(newHandlerKey, newHandlerFqdn);
                    if (this.existingDbRecordList.ContainsKey(key))
                    {
                        var newConfigVariable = this.existingDbRecordList[key];
                        newConfigVariable.Value = oldConfigVariable.Value;

                        this.persistenceManager.Save(newConfigVariable);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the input unchanged if Cryptographer.Encrypt throws; Decrypt below behaves the
        /// same way.
        /// </summary>
        private static string Encrypt(string value)
        {
            var encryptValue = value;

            try
            {
                encryptValue = Cryptographer.Encrypt(value);
            }
            catch { }

            return encryptValue;
        }

        private static string Decrypt(string value)
        {
            var decryptValue = value;

            try
            {
                decryptValue = Cryptographer.Decrypt(value);
            }
            catch { }

            return decryptValue;
        }

        /// <summary>
        /// Returns at most one type: the loop stops at the first match. The match is the component's
        /// default settings class, marked with a Schema attribute of whatever class type (components
        /// name it HANDLERSETTING, Configuration, SettingsDto...). An assembly whose types cannot be
        /// loaded yields an empty list.
        /// </summary>
        private static List<Type> GetConfigurationTypeObject(Assembly assembly)
        {
            var configurationTypeList = new List<Type>();

            try
            {
                var assemblyTypes = assembly.GetTypes();
                foreach (var assemblyType in assemblyTypes)
                {
                    if (typeof(IDefaultConfigurationSettings).IsAssignableFrom(assemblyType) && assemblyType.IsDefined(typeof(SchemaAttribute), true))
                    {
                        configurationTypeList.Add(assemblyType);
                        break;
                    }
                }
            }
            catch { }

            return configurationTypeList;
        }

        /// <summary>
        /// A null variable gives an empty key, and every caller skips empty keys.
        /// </summary>
        private static string GenerateKey(ConfigurationVariable configurationVariable)
        {
            var key = string.Empty;
            if (configurationVariable != null)
            {
                key = GenerateKey(configurationVariable.Name, configurationVariable.NamespaceFqdn);
            }
            return key;
        }

        /// <summary>
        /// Example: name "SenderMailAddress" and namespace "Dorneno.Kcs.Baskets.Native" give
        /// "SENDERMAILADDRESS_DORNENO.KCS.BASKETS.NATIVE". An empty part gives an empty key.
        /// </summary>
        private static string GenerateKey(string name, string fqdn)
        {
            var key = string.Empty;
            if (!string.IsNullOrEmpty(name) &&
                !string.IsNullOrEmpty(fqdn))
            {
                key = name + "_" + fqdn;
                key = key.ToUpperInvariant();
            }
            return key;
        }

        /// <summary>
        /// True only for the name SCHEDULETIME, ignoring case; the namespace is not checked.
        /// </summary>
        private bool IsConfigSetting(ConfigurationVariable configurationVariable)
        {
            var isSuccess = false;

            if (configurationVariable != null &&
                !string.IsNullOrEmpty(configurationVariable.Name))
            {
                isSuccess = string.Compare("SCHEDULETIME", configurationVariable.Name, StringComparison.OrdinalIgnoreCase) == 0;
            }

            return isSuccess;
        }

        /// <summary>
        /// Only in the NewBuildInstall path is the value read from the component's config file. The
        /// declared value is returned when the folder, the file or a non-empty matching entry is
        /// missing, or when reading throws.
        /// </summary>
        private string GetValueFromConfig(ConfigurationVariable configurationVariable)
        {
            var returnValue = configurationVariable.Value;

            try
            {
                if (this.importLocationPath == ImportLocationPath.NewBuildInstall)
                {
                    // Example: namespace A.B gives the file <install
                    // folder>\Components\A.B\A.B.exe.config.
                    var folder = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Components", configurationVariable.NamespaceFqdn);
                    if (Directory.Exists(folder))
                    {
                        var filePath = Path.Combine(folder, configurationVariable.NamespaceFqdn + ".exe.config");
                        if (File.Exists(filePath))
                        {
                            var xmlDocument = new XmlDocument();
                            xmlDocument.Load(filePath);
                            if (xmlDocument.SelectSingleNode("configuration") != null)
                            {
                                var nodeAddList = xmlDocument.SelectNodes("configuration/appSettings/add");
                                if (nodeAddList != null && nodeAddList.Count > 0)
                                {
                                    foreach (XmlNode xmlNode in nodeAddList)
                                    {
                                        var keyItem = xmlNode.Attributes.GetNamedItem("key");
                                        // The first appSettings entry whose key equals the
                                        // variable name, ignoring case, ends the search; an empty
                                        // or missing value keeps the declared default.
                                        if (keyItem != null && string.Compare(keyItem.Value, configurationVariable.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            var valueItem = xmlNode.Attributes.GetNamedItem("value");
                                            //Fallback to previous value if empty
                                            if (valueItem != null && !string.IsNullOrEmpty(valueItem.Value))
                                            {
                                                returnValue = valueItem.Value;
                                                break;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            return returnValue;
        }

        /// <summary>
        /// Returns the value stored for the given name and namespace, taking the first row if
        /// several match. When no row exists or the query throws, newValue is returned.
        /// </summary>
        private string GetPreviousValue(string newValue,string name, string NamespaceFqdn)
        {
            var returnValue = newValue;

            try
            {
                var query = this.persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where c.NamespaceFqdn=:NamespaceFqdn and c.Name=:Name");
                query.SetParameter("NamespaceFqdn", NamespaceFqdn);
                query.SetParameter("Name", name);
                query.SetTimeout(-1);
                var configurationVariable = query.List<ConfigurationVariable>();
                if (configurationVariable != null && configurationVariable.Any())
                {
                    returnValue = configurationVariable[0].Value;
                }
            }
            catch { }
            return returnValue;
        }


        #endregion
    }
}
