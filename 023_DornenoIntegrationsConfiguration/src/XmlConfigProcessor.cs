/*
 * Turns one configuration XML document into a finished section node for a given process.
 * GetSetting finds the section under the process element and under the shared common element and
 * combines them. It then appends an IntegrationDirectoryPath entry to appSettings sections, adds
 * the installation and integrations paths as macros, and replaces each macro key in the section's
 * text with its escaped value. The returned node is a clone, so the parsed document itself is not
 * changed; the three path and merge properties are read during GetSetting.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Security;
using System.Xml;

namespace Dorneno.Integrations.Configuration
{
    public class XmlConfigProcessor
    {
        #region Private Members
        private const string APPSETTING_KEY = "key";
        private const string APPSETTING_VALUE = "value";
        private const string MACRO_SETTING_KEY = "Key";
        private const string MACRO_SETTING_VALUE = "Value";
        private const string ADD = "add";
        private const string APPSETTINGS = "appSettings";
        private const string MACROS = "Macros";
        private const string MACRO = "Macro";
        private const string COMMONSECTION = "common";

        /// <summary>
        /// Every node this class creates comes from this document; macro nodes are imported before
        /// being appended to a Macros element owned by another document.
        /// </summary>
        private readonly XmlDocument xmlDocConfiguration;

        /// <summary>
        /// Malformed XML is reported as a ConfigurationErrorsException wrapping the parser's
        /// exception.
        /// </summary>
        public XmlConfigProcessor(string configurationXml)
        {
            try
            {
                xmlDocConfiguration = new XmlDocument();
                xmlDocConfiguration.LoadXml(configurationXml);
            }
            catch (Exception ex)
            {
                throw new ConfigurationErrorsException("Failed to load configuration data.", ex);
            }
        }

        public string InstallationDirectoryPath { get; set; }

        public string IntegrationsDirectoryPath { get; set; }

        public bool AllowMerge { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Process and section names are evaluated as XPath relative to the configuration element,
        /// so process Web and section appSettings give configuration/Web/appSettings and
        /// configuration/common/appSettings; only the first match of each is used.
        /// </summary>
        public XmlNode GetSetting(string processName, string sectionName, XmlNode macros)
        {
            var configurationNode = xmlDocConfiguration.SelectSingleNode("configuration");

            if (configurationNode == null)
            {
                throw new ConfigurationErrorsException("Invalid configuration, it doesn't contain 'configuration' node.");
            }

            var settingProcessNode = GetSettingNode(configurationNode, processName, sectionName);
            var settingCommonNode = GetSettingNode(configurationNode, COMMONSECTION, sectionName);

            // Throws only when neither the process nor common has the section; either one alone is
            // enough.
            if (settingProcessNode == null && settingCommonNode == null)
            {
                throw new ConfigurationErrorsException(string.Format("Invalid configuration, it doesn't contain '{0}' configuration for '{1}' process.", sectionName, processName));
            }

            XmlNode configurationNode1 = null;

            if (settingProcessNode != null && settingCommonNode != null)
            {
                // With AllowMerge, the process section is cloned and clones of common's children
                // are appended after its own, e.g. process entry a and common entry b give a then
                // b; without it, Merge with one node returns the process section unchanged and
                // common is ignored.
                configurationNode1 = AllowMerge
                    ? Merge(settingProcessNode.CloneNode(true), settingCommonNode)
                    : Merge(settingProcessNode);
            }
            else if (settingProcessNode != null)
            {
                configurationNode1 = settingProcessNode;
            }
            else if (settingCommonNode != null)
            {
                configurationNode1 = settingCommonNode;
            }

            // Cloning here keeps the appended entry and the macro replacement out of the parsed
            // document when the node was taken from it directly.
            var extendedConfigurationNode = ExtendConfigurationNode(configurationNode1.CloneNode(true));

            //Since submodule start populating "ProgramData" folder macro, we need to add the below pre-
            //defined macros(which are specific to Code Container).
            macros = AddInternalMacros(macros);

            return ReplaceMacros(extendedConfigurationNode, macros);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method will update the configurationNode XML with paths where
        /// all the integration files are installed.
        /// This will add these paths as precode macros.
        /// </summary>
        /// <param name="configurationNode"></param>
        /// <returns></returns>
        private XmlNode AddInternalMacros(XmlNode configurationNode)
        {
            var retValue = configurationNode ??
                           xmlDocConfiguration.CreateNode(XmlNodeType.Element, MACROS, null);

            AddMacroNode(retValue, "%INSTALLATION_PATH%", InstallationDirectoryPath);
            AddMacroNode(retValue, "%INTEGRATION_PATH%", IntegrationsDirectoryPath);

            return retValue;
        }

        /// <summary>
        /// Appends a new macro node in the provided XmlNode.
        /// </summary>
        /// <param name="retValue">XmlNode to which xml nodes to be appended.</param>
        /// <param name="key">Value of "Key"</param>
        /// <param name="value">Value of "Value"</param>
        private void AddMacroNode(XmlNode retValue, string key, string value)
        {
            // Created in this document and then imported, because the Macros node may belong to
            // another document and AppendChild takes only nodes from the target's own document;
            // with no owner document nothing is appended.
            var newMacroNode = xmlDocConfiguration.CreateNode(XmlNodeType.Element, MACRO, retValue.NamespaceURI);
            var newMacroAttrKeyNode = xmlDocConfiguration.CreateAttribute(MACRO_SETTING_KEY);
            newMacroAttrKeyNode.Value = key;
            var newMacroAttrValueNode = xmlDocConfiguration.CreateAttribute(MACRO_SETTING_VALUE);
            newMacroAttrValueNode.Value = value;

            if (newMacroNode.Attributes != null)
            {
                newMacroNode.Attributes.Append(newMacroAttrKeyNode);
                newMacroNode.Attributes.Append(newMacroAttrValueNode);
            }

            if (retValue.OwnerDocument != null)
            {
                var importNode = retValue.OwnerDocument.ImportNode(newMacroNode, true);
                retValue.AppendChild(importNode);
            }
        }

        private XmlNode ExtendConfigurationNode(XmlNode configurationNode)
        {
            var extendConfigurationNode = configurationNode;

            // Only a section whose root element is named exactly appSettings gets the extra entry.
            if (extendConfigurationNode.Name == APPSETTINGS)
            {
                AddAppSettings(extendConfigurationNode);
            }

            return extendConfigurationNode;
        }

        /// <summary>
        /// Appends an add element with key IntegrationDirectoryPath and the installation path as
        /// value, after all merged entries; an existing entry with that key is left in place.
        /// </summary>
        private void AddAppSettings(XmlNode retValue)
        {
            XmlNode addNode = xmlDocConfiguration.CreateNode(XmlNodeType.Element, ADD, null);
            XmlAttribute keyAttr = xmlDocConfiguration.CreateAttribute(APPSETTING_KEY);
            keyAttr.Value = "IntegrationDirectoryPath";
            XmlAttribute valueAttr = xmlDocConfiguration.CreateAttribute(APPSETTING_VALUE);
            valueAttr.Value = InstallationDirectoryPath;

            if (addNode.Attributes != null)
            {
                addNode.Attributes.Append(keyAttr);
                addNode.Attributes.Append(valueAttr);
            }
            retValue.AppendChild(addNode.CloneNode(true));
        }

        /// <summary>
        /// Returns XmlNode containing the specified section from the supplied configurationNode.
        /// </summary>
        /// <param name="configurationNode">XmlNode from which the required section is to be read.</param>
        /// <param name="processName">Process name of required process.</param>
        /// <param name="sectionName">Required section to be read.</param>
        /// <returns></returns>
        private XmlNode GetSettingNode(XmlNode configurationNode, string processName, string sectionName)
        {
            // Returns null when either the process element or its section is missing.
            XmlNode retValue = null;
            var processNode = configurationNode.SelectSingleNode(processName);

            if (processNode != null)
            {
                //Select required section from the process
                retValue = processNode.SelectSingleNode(sectionName);
            }

            return retValue;
        }

        /// <summary>
        /// The first non-null node is the target and is changed in place, which is why GetSetting
        /// clones the process section first; the children of every other node are cloned and
        /// appended in argument order. All-null input makes First throw, and GetSetting never
        /// passes that.
        /// </summary>
        private static XmlNode Merge(params XmlNode[] settings)
        {

            var nodes = settings.ToList();
            var targetNode = nodes.First(m => m != null);
            var index = nodes.IndexOf(targetNode);

            for (var i = 0; i < settings.Length; i++)
            {
                if (settings[i] == null) continue;
                foreach (XmlNode sourceNode in settings[i].ChildNodes)
                {
                    // The target's own children are skipped so they are not copied onto the target
                    // again.
                    if (i == index) continue;
                    targetNode.AppendChild(sourceNode.CloneNode(true));
                }
            }

            return targetNode;
        }

        /// <summary>
        /// It will replace the all macros items with actual values.
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="macros"></param>
        /// <returns></returns>
        private static XmlNode ReplaceMacros(XmlNode configuration, XmlNode macros)
        {
            // Only direct Macro children count, and a macro with a blank or missing Key or Value
            // is skipped, so an empty installation path leaves its key untouched. Going through
            // InnerXml leaves the root element's own name and attributes unchanged, while text and
            // descendant attributes are rewritten; e.g. a value A&B is inserted as A&amp;B.
            XmlNode retValue = null;
            var macroSet = macros.SelectNodes(MACRO);

            if (configuration != null && macroSet != null)
            {
                retValue = configuration;
                foreach (XmlNode macro in macroSet)
                {
                    if (macro.Attributes != null
                        && macro.Attributes[MACRO_SETTING_KEY] != null &&
                        !string.IsNullOrWhiteSpace(macro.Attributes[MACRO_SETTING_KEY].Value)
                        && macro.Attributes[MACRO_SETTING_VALUE] != null &&
                        !string.IsNullOrWhiteSpace(macro.Attributes[MACRO_SETTING_VALUE].Value))
                    {
                        // This is a plain text replace over the whole serialized XML, in macro
                        // order. The value is escaped before insertion, and
                        // a later macro can rewrite text that an earlier one inserted.
                        retValue.InnerXml = retValue.InnerXml.Replace(macro.Attributes[MACRO_SETTING_KEY].Value,
                            SecurityElement.Escape(macro.Attributes[MACRO_SETTING_VALUE].Value));
                    }
                }
            }
            return retValue;
        }
        #endregion
    }
}
