/*
 * Rewrites the stored ActiveIntegration application settings to match a list of licensed handlers.
 * ApplyLicense loads the stored settings of that category keyed by upper-cased key. It then loads
 * every file with the configuration entities assembly name under the application base directory,
 * creates the first type in each that SchemaAttribute marks as ApplicationSettings, and takes its
 * default ActiveIntegration settings. For each default with a stored match, the default XML is
 * pruned to the licensed handlers, the stored attribute values are copied onto it, and the result
 * is saved. FillXPathList and UpdateXmlSettings share the xPathList field, which UpdateXmlSettings
 * recreates on every call.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Dorneno.Kcs.License.Manager
{
    internal class ImportApplicationSetttings
    {
        private IPersistenceManager _persistenceManager;
        /// <summary>
        /// Holds the leaf paths collected by FillXPathList; it is meaningful only during one
        /// UpdateXmlSettings call, which creates it before filling.
        /// </summary>
        private List<string> xPathList;

        public ImportApplicationSetttings(IPersistenceManager persistenceManager)
        {
            _persistenceManager = persistenceManager;
        }

        #region ApplyLicense(List<string> licensedHandlerList)
        internal void ApplyLicense(List<string> licensedHandlerList)
        {
            // Everything runs in one guarded block, so any exception silently stops the remaining
            // settings, and saves already made are not reverted here.
            try
            {
                // Declared outside the loops; when the handler list is null or empty it stays
                // empty, which makes UpdateXmlSettings return the stored value as is, though the
                // row is still stamped and saved.
                string licensedActiveIntegrationSettings = string.Empty;
                string assemblyPattern = "Dorneno.Kcs.Configuration.Entities.dll";
                Dictionary<string, ApplicationSetting> existingActiveIntegrationSettings = null;
                existingActiveIntegrationSettings = GetExistingActiveIntegrationRecordList();
                List<Assembly> assemblies = GetAssemblyList(AppDomain.CurrentDomain.BaseDirectory, assemblyPattern);
                // Nothing happens when no assembly loads or no stored ActiveIntegration setting
                // exists.
                if (assemblies?.Count > 0 && existingActiveIntegrationSettings?.Count > 0)
                {
                    foreach (Assembly assembly in assemblies)
                    {
                        List<Type> applicationSettings = GetApplicationSettingsTypeObject(assembly);
                        if (applicationSettings != null)
                        {
                            foreach (Type type in applicationSettings)
                            {
                                // The false argument allows only a public parameterless
                                // constructor, and the cast requires the type to implement
                                // IDefaultApplicationSettings.
                                IDefaultApplicationSettings asObject = (IDefaultApplicationSettings)Activator.CreateInstance(type, false);
                                IList<ApplicationSettingDto> settingsList = asObject.GetSettingsList();
                                if (settingsList != null)
                                {
                                    // Category matching ignores case, so "activeintegration" also
                                    // qualifies.
                                    settingsList = settingsList.ToList().FindAll(a => (String.Compare(a.Category.Category, "ActiveIntegration", StringComparison.OrdinalIgnoreCase)) == 0);
                                    foreach (ApplicationSettingDto setting in settingsList)
                                    {
                                        // Upper-casing with the invariant culture matches the keys
                                        // as GetExistingActiveIntegrationRecordList stored them,
                                        // so "MyKey" and "MYKEY" pair up.
                                        string key = GenerateKey(setting.Key);
                                        if (!string.IsNullOrEmpty(key))
                                        {
                                            ApplicationSetting defaultAppSetting = ApplicationSetting.FromDto(setting);
                                            ApplicationSetting dbAppSetting;
                                            existingActiveIntegrationSettings.TryGetValue(key, out dbAppSetting);
                                            // Defaults with no stored counterpart are skipped, so
                                            // no new rows are created.
                                            if (dbAppSetting != null && defaultAppSetting != null)
                                            {
                                                if (licensedHandlerList != null && licensedHandlerList.Count > 0)
                                                {
                                                    licensedActiveIntegrationSettings = GetLicensedActiveIntegrationXml(defaultAppSetting.Value, licensedHandlerList);
                                                }
                                                // The merged value keeps the pruned default
                                                // structure together with the stored attribute
                                                // values.
                                                dbAppSetting.Value = UpdateXmlSettings(licensedActiveIntegrationSettings, dbAppSetting.Value);
                                                // The timestamp is local time.
                                                dbAppSetting.LastChangedDate = DateTime.Now;
                                                _persistenceManager.Save<ApplicationSetting>(dbAppSetting);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region GetLicensedActiveIntegrationXml(string defaultApplicationSetting, List<string> licensedHandlerList)
        private string GetLicensedActiveIntegrationXml(string defaultApplicationSetting, List<string> licensedHandlerList)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(defaultApplicationSetting);
            // The path is relative to the document node, so it selects only ChildHandler elements
            // directly under a root element named ParentHandler.
            XmlNodeList personHandlerNode = xmlDocument.SelectNodes("ParentHandler/ChildHandler");
            if (personHandlerNode != null && personHandlerNode.Count > 0)
            {
                // The node list is copied first so that removing nodes does not disturb the
                // iteration.
                foreach (XmlNode node in personHandlerNode.Cast<XmlNode>().ToList())
                {
                    // Names are lower-cased before a case-sensitive list lookup, so Name="Person"
                    // is kept only if the list holds "person". Handlers with an empty Name are
                    // always kept.
                    if (!string.IsNullOrEmpty(node.Attributes["Name"].Value) && !licensedHandlerList.Contains(node.Attributes["Name"].Value.ToLower()) && node.ParentNode != null)
                    {
                        node.ParentNode.RemoveChild(node);
                    }
                }
            }
            return xmlDocument.OuterXml;
        }
        #endregion

        #region GetExistingActiveIntegrationRecordList()
        private Dictionary<string, ApplicationSetting> GetExistingActiveIntegrationRecordList()
        {
            Dictionary<string, ApplicationSetting> existingActiveIntegrationRecord = new Dictionary<string, ApplicationSetting>();
            // Any failure yields an empty or partly filled dictionary, and ApplyLicense treats an
            // empty one as nothing to update.
            try
            {
                const string cmdGetActiveIntegration = "select a from Dorneno.Kcs.Configuration.Entities.ApplicationSetting a where a.Category.Category = :category";
                IQuery cmd = _persistenceManager.Session.CreateQuery(cmdGetActiveIntegration);
                cmd.SetParameter<string>("category", "ActiveIntegration");
                cmd.SetTimeout(-1);
                IList<ApplicationSetting> appSettings = cmd.List<ApplicationSetting>();
                if (appSettings != null)
                {
                    foreach (ApplicationSetting appSetting in appSettings)
                    {
                        string key = GenerateKey(appSetting.Key);

                        // When stored keys differ only in case, the first row returned wins and
                        // the rest are ignored.
                        if (!string.IsNullOrEmpty(key) && !existingActiveIntegrationRecord.ContainsKey(key))
                        {
                            existingActiveIntegrationRecord.Add(key, appSetting);
                        }
                    }
                }
            }
            catch
            {
            }
            return existingActiveIntegrationRecord;
        }
        #endregion            

        #region GetApplicationSettingsTypeObject(Assembly assembly)
        private static List<Type> GetApplicationSettingsTypeObject(Assembly assembly)
        {
            List<Type> applicationSettings = new List<Type>();

            // If GetTypes throws, for example because a referenced assembly cannot load, an empty
            // list comes back.
            try
            {
                Type[] types = assembly.GetTypes();
                foreach (Type type in types)
                {
                    if (IsValidClassType(type, ClassType.ApplicationSettings))
                    {
                        applicationSettings.Add(type);
                        // Stopping at the first match means the list holds at most one type per
                        // assembly.
                        break;
                    }
                }
            }
            catch
            {
            }
            return applicationSettings;
        }
        #endregion

        #region IsValidClassType(Type classItem, ClassType classType)
        private static bool IsValidClassType(Type classItem, ClassType classType)
        {
            bool isRequiredClassType = false;
            if (classItem != null)
            {
                // Inherited attributes count too, so a subclass of a marked class also qualifies.
                object[] attributes = classItem.GetCustomAttributes(typeof(SchemaAttribute), true);
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (object attribute in attributes)
                    {
                        SchemaAttribute schemaAttribute = attribute as SchemaAttribute;
                        if (schemaAttribute != null && schemaAttribute.SchemaOption == classType)
                        {
                            isRequiredClassType = true;
                            break;
                        }
                    }
                }
            }
            return isRequiredClassType;
        }
        #endregion

        #region GetAssemblyList
        private static List<Assembly> GetAssemblyList(string importLocation, string searchPattern)
        {
            List<Assembly> assemblyList = null;
            try
            {
                // The list is created before any file loads, so a failure part-way returns the
                // assemblies loaded so far instead of null.
                assemblyList = new List<Assembly>();
                if (System.IO.Directory.Exists(importLocation))
                {
                    // Subdirectories are searched as well, so several copies of the same file name
                    // can all be loaded.
                    string[] assemblyFileCollection = System.IO.Directory.GetFiles(importLocation, searchPattern, System.IO.SearchOption.AllDirectories);

                    for (int i = 0; i < assemblyFileCollection.Length; i++)
                    {
                        if (System.IO.File.Exists(assemblyFileCollection[i]))
                        {
                            Assembly assembly = System.Reflection.Assembly.LoadFrom(assemblyFileCollection[i]);
                            assemblyList.Add(assembly);
                        }
                    }
                }
            }
            catch
            {

            }
            return assemblyList;
        }
        #endregion

        #region GenerateKey()
        private static string GenerateKey(string value)
        {
            string key = string.Empty;
            // A null or empty key maps to the empty string, which both callers skip as no key.
            if (!string.IsNullOrEmpty(value))
            {
                key = value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
            return key;
        }
        #endregion

        /// <summary>
        /// Copies the attribute values of the stored settings xml into the default settings xml and returns the result
        /// </summary>
        /// <param name="defaultXmlSettings"></param>
        /// <param name="dbXmlSettings"></param>
        #region UpdateXmlSettings(string defaultXmlSettings, string dbXmlSettings)
        private string UpdateXmlSettings(string defaultXmlSettings, string dbXmlSettings)
        {
            // The stored value is returned unchanged when either input is empty or when any parse,
            // XPath or merge step throws.
            string mergedxmlString = dbXmlSettings;
            try
            {
                if (!string.IsNullOrEmpty(dbXmlSettings) && !string.IsNullOrEmpty(defaultXmlSettings))
                {
                    xPathList = new List<string>();
                    // Paths come only from the default XML, so stored elements with no default
                    // counterpart are ignored.
                    var root = System.Xml.Linq.XDocument.Parse(defaultXmlSettings).Root;
                    FillXPathList(root);

                    XmlDocument defaultDocument = new XmlDocument();
                    defaultDocument.LoadXml(defaultXmlSettings);
                    XmlDocument dbDocument = new XmlDocument();
                    dbDocument.LoadXml(dbXmlSettings);

                    if (defaultDocument != null && dbDocument != null && xPathList != null && xPathList.Count > 0)
                    {
                        foreach (string itemxmlnode in xPathList)
                        {
                            // SelectSingleNode takes the first match, and a path that finds
                            // nothing in either document makes MergeAttributes do nothing for it.
                            XmlNode defaultNode = defaultDocument.SelectSingleNode(itemxmlnode);
                            XmlNode dbNode = dbDocument.SelectSingleNode(itemxmlnode);
                            MergeAttributes(defaultNode, dbNode);
                        }
                        // The result is the default document, so elements missing from it, such as
                        // handlers pruned as unlicensed, are dropped from the saved value.
                        mergedxmlString = defaultDocument.OuterXml;
                    }
                }
            }
            catch
            {

            }
            return mergedxmlString;
        }
        #endregion

        #region MergeAttributes(XmlNode defaultXmlNode, XmlNode dbXmlNode)
        private void MergeAttributes(XmlNode defaultXmlNode, XmlNode dbXmlNode)
        {
            // Both nodes need at least two attributes; a node with only one, or the document node
            // with none, stops the merge and the climb to parents.
            if (defaultXmlNode != null && defaultXmlNode.Attributes != null && defaultXmlNode.Attributes.Count > 1
                && dbXmlNode != null && dbXmlNode.Attributes != null && dbXmlNode.Attributes.Count > 1)
            {
                foreach (XmlAttribute psAtribute in defaultXmlNode.Attributes)
                {
                    foreach (XmlAttribute dbAttribute in dbXmlNode.Attributes)
                    {
                        // Names match case-insensitively and the first match wins. Attributes
                        // found only in the stored node are not added, and those only in the
                        // default keep their defaults; e.g. a default Enabled="false" with a
                        // stored ENABLED="true" becomes Enabled="true".
                        if ((string.Compare(psAtribute.LocalName, dbAttribute.LocalName, StringComparison.OrdinalIgnoreCase)) == 0)
                        {
                            psAtribute.Value = dbAttribute.Value;
                            break;
                        }
                    }
                }
                // Climbing to the parents merges ancestor attributes too, which is why only leaf
                // paths are collected; a shared ancestor is merged again for each leaf beneath it.
                MergeAttributes(defaultXmlNode.ParentNode, dbXmlNode.ParentNode);
            }
        }
        #endregion

        #region FillXPathList(System.Xml.Linq.XElement element)
        private void FillXPathList(System.Xml.Linq.XElement element)
        {
            // Only leaf elements get a path; interior elements are reached through the parent
            // climb in MergeAttributes.
            if (!element.HasElements)
            {
                string absoluteXpath = element.GetAbsoluteXPath();
                if (!string.IsNullOrEmpty(absoluteXpath))
                {
                    // GetAbsoluteXPath already starts with a slash, so the extra one makes the
                    // path begin with //, which matches at any depth, e.g.
                    // //ParentHandler/ChildHandler[normalize-space(@Name)='person'].
                    xPathList.Add("/" + absoluteXpath);
                }
            }
            else
            {
                foreach (var subElement in element.Elements())
                {
                    FillXPathList(subElement);
                }
            }
        }
        #endregion
    }
}
