/*
 * Synchronises the stored application settings and their categories with the defaults supplied by
 * settings classes in assemblies at a given location. Import obtains a persistence manager and
 * rebuilds three key-indexed dictionaries from the database. It then walks each assembly's
 * settings type: unknown categories and settings are inserted, known settings are refreshed, and
 * XML-valued settings can keep their stored attribute values inside the new default shape. Every
 * stored setting starts out marked for deletion and is unmarked when a default with the same key
 * is seen, so whatever remains after the save pass is deleted. The steps share the dictionaries
 * and must run in that order, and keys are compared case-insensitively by upper-casing them.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Imports default application settings
    /// </summary>
    public sealed class ImportDefaultApplicationSettings : IDisposable
    {
        /// <summary>
        /// File name passed to SchemaHelper.GetAssemblyList together with the import location to
        /// choose the assemblies that are scanned.
        /// </summary>
        private const string ALL_APPLICATIONSETTING_LIST = "Dorneno.Kcs.Configuration.Entities.dll";
        private IPersistenceManager persistenceManager;
        /// <summary>
        /// Stored and newly inserted settings by upper-cased key; a key present here is updated
        /// rather than inserted.
        /// </summary>
        private Dictionary<string, ApplicationSetting> existingAppSettingDbList;
        /// <summary>
        /// Stored settings not yet matched by any default. It starts as the full stored set,
        /// shrinks during the save pass, and everything left in it is deleted.
        /// </summary>
        private Dictionary<string, ApplicationSetting> toBeDeletedAppSettingDbList;
        /// <summary>
        /// Categories by upper-cased name, whether stored or inserted in this run; settings take
        /// their Category object from here.
        /// </summary>
        private Dictionary<string, ApplicationSettingCategory> existingAppSettingCategoryDbList;
        private List<Assembly> handlerAssemblyList;
        private string importLocation;
        /// <summary>
        /// Absolute paths of the leaf elements of the default XML being merged, reset by each
        /// UpdateXmlSettings call and filled by FillXPathList.
        /// </summary>
        private List<string> xPathList = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDefaultApplicationSettings"/> class.
        /// </summary>
        public ImportDefaultApplicationSettings()
        {
            // empty
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDefaultApplicationSettings"/> class.
        /// </summary>
        /// <param name="persistenceManager">The persistence manager.</param>
        public ImportDefaultApplicationSettings(IPersistenceManager persistenceManager)
        {
            // A manager passed here is used as is, and Dispose disposes it along with this
            // instance.
            this.persistenceManager = persistenceManager;
        }

        /// <summary>
        /// Imports the default application settings
        /// </summary>
        public bool Import(string location)
        {
            bool result = false;

            // InitPersistenceManager either returns true or leads to a throw, so Import returns
            // true or throws and never returns false.
            if (InitPersistenceManager() == true)
            {
                // importLocation must be set before ResetList, which loads the assemblies from it.
                importLocation = location;
                ResetList();
                // The dictionaries must be filled before saving consults them, and deletion must
                // follow saving, which unmarks every key it sees. A failure in any earlier step
                // throws before deletion runs.
                FillExistingDbRecordList();
                SaveApplicationSettings();
                DeleteApplicationSettings();
                result = true;
            }
            else
            {
                throw new BusinessException("BE15002");
            }

            return result;
        }

        private bool InitPersistenceManager()
        {
            bool result = false;

            try
            {
                // Creates a native manager only when none was injected; a null result makes Import
                // throw BE15002.
                if (persistenceManager == null)
                {
                    PersistenceManager currentPersistenceManager = new PersistenceManager();
                    persistenceManager = currentPersistenceManager.NativePersistenceManager();
                }

                result = persistenceManager != null;
            }
            catch (Exception exception)
            {
                // BusinessExceptions pass through unchanged, and anything else is wrapped with
                // this method's code so callers see one exception type.
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", exception);
                }

                throw businessException;
            }

            return result;
        }

        private void FillExistingDbRecordList()
        {
            try
            {
                // Loads every stored setting in a single query.
                var appSettingsQuery = persistenceManager.Session.CreateQuery("select a from " + typeof(ApplicationSetting).FullName + " a");
                appSettingsQuery.SetTimeout(-1);
                IList<ApplicationSetting> appSettingsList = appSettingsQuery.List<ApplicationSetting>();
                if (appSettingsList != null)
                {
                    foreach (ApplicationSetting appsetting in appSettingsList)
                    {
                        string key = GenerateKey(appsetting.Key);
                        // Rows with an empty key are skipped. When rows differ only in letter
                        // case, the first one wins and later ones are neither updated nor deleted
                        // by this import.
                        if (string.IsNullOrEmpty(key) == false && existingAppSettingDbList.ContainsKey(key) == false)
                        {
                            existingAppSettingDbList.Add(key, appsetting);
                            // Every stored setting starts out marked for deletion;
                            // SaveApplicationSetting unmarks the ones a default still provides.
                            toBeDeletedAppSettingDbList.Add(key, appsetting);
                        }
                    }
                }

                var appSettingsCategoryQuery = persistenceManager.Session.CreateQuery("select a from " + typeof(ApplicationSettingCategory).FullName + " a");
                appSettingsCategoryQuery.SetTimeout(-1);
                IList<ApplicationSettingCategory> appSettingCategoryList = appSettingsCategoryQuery.List<ApplicationSettingCategory>();
                if (appSettingCategoryList != null)
                {
                    foreach (ApplicationSettingCategory category in appSettingCategoryList)
                    {
                        string key = GenerateKey(category.Category);
                        if (string.IsNullOrEmpty(key) == false && existingAppSettingCategoryDbList.ContainsKey(key) == false)
                        {
                            existingAppSettingCategoryDbList.Add(key, category);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15034", exception);
                }

                throw businessException;
            }
        }

        private void DeleteApplicationSettings()
        {
            try
            {
                // Anything still here had no matching default in any scanned assembly. If no
                // assembly or settings type was found, nothing was unmarked, so every stored
                // setting is deleted.
                if (toBeDeletedAppSettingDbList != null && toBeDeletedAppSettingDbList.Count > 0)
                {
                    foreach (KeyValuePair<string, ApplicationSetting> toDeleteAppSetting in toBeDeletedAppSettingDbList)
                    {
                        ApplicationSetting appSetting = toDeleteAppSetting.Value;
                        persistenceManager.Delete(appSetting);
                    }
                }
            }
            catch (Exception exception)
            {
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15052", exception);
                }

                throw businessException;
            }
        }

        private void ResetList()
        {
            // Fresh dictionaries on each call let the same instance run Import more than once
            // without stale entries.
            existingAppSettingCategoryDbList = new Dictionary<string, ApplicationSettingCategory>();
            existingAppSettingDbList = new Dictionary<string, ApplicationSetting>();
            toBeDeletedAppSettingDbList = new Dictionary<string, ApplicationSetting>();
            handlerAssemblyList = SchemaHelper.GetAssemblyList(importLocation, ALL_APPLICATIONSETTING_LIST);
        }

        private void SaveApplicationSettings()
        {
            if (handlerAssemblyList != null)
            {
                foreach (Assembly assembly in handlerAssemblyList)
                {
                    // The bool returned here is not used; failures surface only as exceptions.
                    SaveApplicationSetting(assembly);
                }
            }
        }

        private bool SaveApplicationSetting(Assembly assembly)
        {
            bool result = false;

            try
            {
                // GetApplicationSettingsTypeObject yields at most one type per assembly.
                List<Type> objectTypeList = GetApplicationSettingsTypeObject(assembly);
                if (objectTypeList != null)
                {
                    foreach (Type objectType in objectTypeList)
                    {
                        // With nonPublic set to false, the type needs a public parameterless
                        // constructor, and the cast throws unless it implements
                        // IDefaultApplicationSettings.
                        IDefaultApplicationSettings instance = (IDefaultApplicationSettings)Activator.CreateInstance(objectType, false);
                        IList<ApplicationSettingDto> applicationSettingDtoList = instance.GetSettingsList();
                        if (applicationSettingDtoList != null)
                        {
                            foreach (ApplicationSettingDto applicationSettingDto in applicationSettingDtoList)
                            {
                                string categoryKey = GenerateKey(applicationSettingDto.Category.Category);
                                // A category first seen in a default is inserted and cached, so
                                // later settings with the same category name in any letter case
                                // reuse that one row.
                                if (string.IsNullOrEmpty(categoryKey) == false && existingAppSettingCategoryDbList.ContainsKey(categoryKey) == false)
                                {
                                    ApplicationSettingCategory appSettingCategory = ApplicationSettingCategory.FromDto(applicationSettingDto.Category);
                                    persistenceManager.Save(appSettingCategory);
                                    existingAppSettingCategoryDbList.Add(categoryKey, appSettingCategory);
                                }

                                string key = GenerateKey(applicationSettingDto.Key);
                                if (string.IsNullOrEmpty(key) == false)
                                {
                                    ApplicationSetting applicationSetting = ApplicationSetting.FromDto(applicationSettingDto);
                                    // A new setting is inserted and its key is added to the
                                    // dictionary, so a second default with the same key updates
                                    // the row just saved instead of inserting it again.
                                    if (existingAppSettingDbList.ContainsKey(key) == false)
                                    {
                                        System.Console.WriteLine("New Application Settings Item" + "\n");

                                        // These three keys get environment-based values only when
                                        // the setting is new, and existing rows keep their stored
                                        // value. EmployeePictureCachePath is filled only if its
                                        // default is empty, while the other two always replace the
                                        // default.
                                        if (string.Compare(applicationSetting.Key, "EmployeePictureCachePath", StringComparison.OrdinalIgnoreCase) == 0 && string.IsNullOrEmpty(applicationSetting.Value))
                                        {
                                            applicationSetting.Value = StringFunctions.GetApplicationInstallFolderPath() + @"\" + "EmployeePictureCache";
                                        }
                                        else if (string.Compare(applicationSetting.Key, "ODataBaseURL", StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            applicationSetting.Value = StringFunctions.GetOdataUrl();
                                        }
                                        else if (string.Compare(applicationSetting.Key, "PHONENUMBERSIGNORELIST", StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            applicationSetting.Value = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Phone.CallerId", "PHONENUMBERSIGNORELIST");
                                        }

                                        // The category name must not be empty: an empty key is
                                        // never added to the category dictionary, so this lookup
                                        // throws and the import fails with BE15035.
                                        applicationSetting.Category = existingAppSettingCategoryDbList[categoryKey];
                                        persistenceManager.Save(applicationSetting);
                                        existingAppSettingDbList.Add(key, applicationSetting);
                                    }
                                    else
                                    {
                                        ApplicationSetting existingApplicationSetting = existingAppSettingDbList[key];
                                        if (existingApplicationSetting != null && applicationSetting != null)
                                        {
                                            System.Console.WriteLine("Existing Application Settings Item" + "\n" + " Application setting Action Value " + applicationSettingDto.ValueUpdateAction.ToString() + " New application Setting " + applicationSetting.Value + " Existing Application Setting " + existingApplicationSetting.Value);
                                            // Flags, value type, name key, category, display order
                                            // and environment dependence are always taken from the
                                            // default; only Value depends on ValueUpdateAction.
                                            existingApplicationSetting.IsAdvanced = applicationSetting.IsAdvanced;
                                            existingApplicationSetting.IsSettingVisible = applicationSetting.IsSettingVisible;
                                            // UpdateXml keeps stored attribute values inside the
                                            // default XML shape, Update replaces the value, and
                                            // any other action keeps the stored value.
                                            if (applicationSettingDto.ValueUpdateAction == SettingUpdateAction.UpdateXml)
                                            {
                                                existingApplicationSetting.Value = UpdateXmlSettings(applicationSetting.Value, existingApplicationSetting.Value);
                                            }
                                            else if (applicationSettingDto.ValueUpdateAction == SettingUpdateAction.Update)
                                            {
                                                existingApplicationSetting.Value = applicationSetting.Value;
                                            }

                                            existingApplicationSetting.ValueType = applicationSetting.ValueType;
                                            existingApplicationSetting.NameKey = applicationSetting.NameKey;
                                            existingApplicationSetting.Category = existingAppSettingCategoryDbList[categoryKey];
                                            existingApplicationSetting.LastChangedDate = DateTime.Now;
                                            existingApplicationSetting.DisplayOrder = applicationSetting.DisplayOrder;
                                            existingApplicationSetting.IsEnvironmentDependant = applicationSetting.IsEnvironmentDependant;
                                            persistenceManager.Save<ApplicationSetting>(existingApplicationSetting);
                                        }
                                    }

                                    // The key was seen in a default, so the stored row survives
                                    // the deletion pass.
                                    if (toBeDeletedAppSettingDbList.ContainsKey(key))
                                    {
                                        toBeDeletedAppSettingDbList.Remove(key);
                                    }
                                }
                            }
                        }
                    }
                }

                result = true;
            }
            catch (Exception exception)
            {
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15035", exception);
                }

                throw businessException;
            }

            return result;
        }

        private string UpdateXmlSettings(string defaultXmlSettings, string dbXmlSettings)
        {
            // Returns the stored value unchanged when either string is empty, when no leaf path is
            // collected, or when parsing or merging throws, because the catch swallows every
            // exception.
            string result = dbXmlSettings;

            try
            {
                if (string.IsNullOrEmpty(dbXmlSettings) == false && string.IsNullOrEmpty(defaultXmlSettings) == false)
                {
                    xPathList = new List<string>();
                    var element = XDocument.Parse(defaultXmlSettings).Root;
                    // Leaf paths come from the XElement tree, and the same paths are then looked
                    // up in both XmlDocument copies.
                    FillXPathList(element);
                    XmlDocument defaultXmlDoc = new XmlDocument();
                    defaultXmlDoc.LoadXml(defaultXmlSettings);
                    XmlDocument dbXmlDoc = new XmlDocument();
                    dbXmlDoc.LoadXml(dbXmlSettings);

                    if (defaultXmlDoc != null && dbXmlDoc != null && xPathList != null && xPathList.Count > 0)
                    {
                        foreach (string path in xPathList)
                        {
                            XmlNode defaultXmlNode = defaultXmlDoc.SelectSingleNode(path);
                            XmlNode dbXmlNode = dbXmlDoc.SelectSingleNode(path);
                            // Example, where the path resolves in both documents: default <R><A
                            // x="1" y="2"/></R> and stored <R><A x="5" y="9" z="3"/></R> give
                            // <R><A x="5" y="9"/></R>. Stored values replace default ones, and
                            // attributes found only in the stored XML are dropped.
                            MergeAttributes(defaultXmlNode, dbXmlNode);
                        }

                        // The result is the default document, now carrying the stored attribute
                        // values it could match.
                        result = defaultXmlDoc.OuterXml;
                    }
                }
            }
            catch
            {
                // empty
            }

            return result;
        }

        private void MergeAttributes(XmlNode defaultXmlNode, XmlNode dbXmlNode)
        {
            // Only nodes with at least two attributes in both documents are merged, so a node with
            // a single attribute keeps its default value. The walk then climbs to the parents and
            // stops at the first pair that fails this test.
            if (defaultXmlNode != null && defaultXmlNode.Attributes != null && defaultXmlNode.Attributes.Count > 1 && dbXmlNode != null && dbXmlNode.Attributes != null && dbXmlNode.Attributes.Count > 1)
            {
                foreach (XmlAttribute defaultXmlAttribute in defaultXmlNode.Attributes)
                {
                    foreach (XmlAttribute dbXmlAttribute in dbXmlNode.Attributes)
                    {
                        // Attributes match by local name, ignoring case; a default attribute with
                        // no stored counterpart keeps its default value.
                        if (string.Compare(defaultXmlAttribute.LocalName, dbXmlAttribute.LocalName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            defaultXmlAttribute.Value = dbXmlAttribute.Value;
                            break;
                        }
                    }
                }

                MergeAttributes(defaultXmlNode.ParentNode, dbXmlNode.ParentNode);
            }
        }

        private void FillXPathList(XElement element)
        {
            // Only leaf elements get a path, each prefixed with '/'. A root with no children is
            // itself the single leaf, and a leaf whose path comes back empty is skipped.
            if (element.HasElements == false)
            {
                string xpath = element.GetAbsoluteXPath();
                if (string.IsNullOrEmpty(xpath) == false)
                {
                    xPathList.Add("/" + xpath);
                    return;
                }
            }
            else
            {
                foreach (XElement childElement in element.Elements())
                {
                    FillXPathList(childElement);
                }
            }
        }

        private static List<Type> GetApplicationSettingsTypeObject(Assembly assembly)
        {
            List<Type> applicationSettingsTypeList = new List<Type>();

            try
            {
                // Exceptions from GetTypes propagate unchanged, and SaveApplicationSetting wraps
                // them as BE15035.
                Type[] types = assembly.GetTypes();
                foreach (Type type in types)
                {
                    if (SchemaHelper.IsValidClassType(type, ClassType.ApplicationSettings) == true)
                    {
                        applicationSettingsTypeList.Add(type);
                        // Stops at the first match, so the list holds zero or one type.
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }

            return applicationSettingsTypeList;
        }

        private static string GenerateKey(string value)
        {
            string result = string.Empty;

            // Null or empty input gives an empty key, which callers treat as a skip. Otherwise
            // "MaxRows" becomes "MAXROWS", which makes lookups case-insensitive.
            if (string.IsNullOrEmpty(value) == false)
            {
                result = value.ToUpper(CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes the persistence manager whether it was created here or passed to the
            // constructor.
            if (persistenceManager != null)
            {
                persistenceManager.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}
