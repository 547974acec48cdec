using System;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Exceptions;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Reports.Entities;
using NHibernate;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Xml.Linq;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// This class is responsible for pulling reports records from embedded resources and import in Database
    /// </summary>
    public class ImportDefaultReportDetail
    {
        #region Attribute
        /// <summary>
        /// This attribute represents the file name of the assembly that holds the default reports
        /// </summary>
        private const string ALL_REPORTS_LIST = "Dorneno.Kcs.Configuration.Entities.dll";

        /// <summary>
        /// This attribute represents IPersistenceManager
        /// </summary>
        private Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager persistenceManager;

        /// <summary>
        /// This attribute contains the list of reports which already exists in the DB
        /// </summary>
        private Dictionary<string, Dorneno.Kcs.Reports.Entities.Report> existingReportRecordList;

        /// <summary>
        /// This attribute holds all the xpath present in settings
        /// </summary>
        private System.Collections.Generic.List<string> xPathList;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ImportDefaultReportDetail
        /// </summary>
        public ImportDefaultReportDetail()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ImportDefaultReportDetail with paramaterized constructor
        /// </summary>
        /// <param name="persistenceManager">The persistence manager</param>
        public ImportDefaultReportDetail(Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager persistenceManager)
        {
            this.persistenceManager = persistenceManager;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Imports the default reports from the embedded resources
        /// </summary>
        /// <returns>True if the import of the reports succeeds otherwise false</returns>
        public bool Import()
        {
            // Returns false without throwing when no assembly with the report file name is found.
            // It throws BE15002 only when no persistence manager can be obtained.
            bool result = false;

            if (InitPersistenceManager())
            {
                // The search runs through all subdirectories of the startup folder. If several
                // copies match, only assemblyList[0] is imported, in whatever order the file
                // search returns them.
                List<Assembly> assemblyList = SchemaHelper.GetAssemblyList(Application.StartupPath, ImportDefaultReportDetail.ALL_REPORTS_LIST);
                if (assemblyList != null && assemblyList.Count > 0)
                {
                    //Fill the existing records, so that existing report can be updated
                    FillExistingDbRecordList();

                    //Imports all the reports from the embedded resources
                    ImportReport(assemblyList[0]);
                    result = true;
                }
            }
            else
            {
                throw new BusinessException("BE15002");
            }

            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// This method will check whether PersistenceManager is already initialize or not
        /// </summary>
        /// <returns>True, if the PersistenceManager got initialzed</returns>
        private bool InitPersistenceManager()
        {
            bool isInitialize = false;
            try
            {
                //check whether the persistence manager is already provided with not
                if (this.persistenceManager == null)
                {
                    Dorneno.Kcs.Core.Repository.PersistenceManager pm = new Dorneno.Kcs.Core.Repository.PersistenceManager();
                    this.persistenceManager = pm.NativePersistenceManager();
                }
                isInitialize = (this.persistenceManager != null);
            }
            catch (Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", ex);
                }

                throw businessException;
            }

            return isInitialize;
        }

        /// <summary>
        /// This method will fill all existing records from the Database to an attribute
        /// </summary>
        private void FillExistingDbRecordList()
        {
            try
            {
                this.existingReportRecordList = new Dictionary<string, Report>();
                IQuery query = this.persistenceManager.Session.CreateQuery("select r from Dorneno.Kcs.Reports.Entities.Report r");
                query.SetTimeout(-1);
                IList<Report> result = query.List<Report>();

                if (result != null && result.Count > 0)
                {
                    foreach (Report table in result)
                    {
                        // Keys are upper-cased the same way as in ImportReport, so lookups ignore
                        // case. When two stored reports differ only in case, the first one
                        // returned is kept and the other is never updated.
                        string key = table.NameKey.ToUpper();
                        if (!string.IsNullOrEmpty(key) && !this.existingReportRecordList.ContainsKey(key))
                        {
                            this.existingReportRecordList.Add(key, table);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15046", ex);
                }

                throw businessException;
            }
        }

        /// <summary>
        /// This method will import all reports
        /// </summary>
        /// <param name="assembly">The assembly object</param>
        private void ImportReport(Assembly assembly)
        {
            try
            {
                // A missing resource gives a null stream, which makes Load throw. That is reported
                // as BE15047.
                Stream reportXml = assembly.GetManifestResourceStream("Dorneno.Kcs.Configuration.Entities.DefaultConfiguration.Report.xml");
                XmlDocument doc = new XmlDocument();
                using (reportXml)
                {
                    doc.Load(reportXml);
                }

                Stream reportSettingsXml = assembly.GetManifestResourceStream("Dorneno.Kcs.Configuration.Entities.DefaultConfiguration.ReportSettings.xml");
                XmlDocument reportSettingdoc = new XmlDocument();
                using (reportSettingsXml)
                {
                    reportSettingdoc.Load(reportSettingsXml);
                }

                string nameKey = string.Empty;
                string key = string.Empty;
                // Each ReportItem must have NameKey, DescriptionKey, DisplayOrder, LanguageId and
                // ReportScheduleTime children. A missing one aborts the loop with BE15047, and
                // items already passed to Save are not undone here.
                foreach (XmlNode node in doc.SelectNodes("Report/ReportItem"))
                {
                    nameKey = node.SelectSingleNode("NameKey").InnerText;
                    key = nameKey.ToUpper();
                    if (!string.IsNullOrEmpty(key))
                    {
                        Report reportObject;
                        if (this.existingReportRecordList.ContainsKey(key))
                        {
                            reportObject = this.existingReportRecordList[key];
                        }
                        else
                        {
                            reportObject = new Report();
                        }
                        // The name key from the file replaces the stored one, so its casing always
                        // follows the default file.
                        reportObject.NameKey = nameKey;
                        reportObject.DescriptionKey = node.SelectSingleNode("DescriptionKey").InnerText;
                        // Invariant culture, so "10" parses the same on every machine. Non-integer
                        // text aborts the import.
                        reportObject.DisplayOrder = int.Parse(node.SelectSingleNode("DisplayOrder").InnerText, CultureInfo.InvariantCulture);
                        reportObject.LanguageId = node.SelectSingleNode("LanguageId").InnerText;
                        reportObject.ReportScheduleTime = node.SelectSingleNode("ReportScheduleTime").InnerText;
                        // Every report receives the whole settings document. Non-empty stored
                        // settings are merged so customised attribute values survive. Empty ones
                        // take the default verbatim.
                        reportObject.Settings = !string.IsNullOrEmpty(reportObject.Settings) ? UpdateXmlSettings(reportSettingdoc.OuterXml, reportObject.Settings) : reportSettingdoc.OuterXml;
                        this.persistenceManager.Save(reportObject);

                        //Add if the item does not exists
                        if (!this.existingReportRecordList.ContainsKey(key))
                        {
                            // Registering the new object means a later item with the same key, in
                            // any case, updates this object instead of saving a second report.
                            this.existingReportRecordList.Add(key, reportObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BusinessException businessException = ex as BusinessException;

                if (businessException == null)
                {
                    businessException = new BusinessException("BE15047", ex);
                }

                throw businessException;
            }
        }

        /// <summary>
        /// This method will update settings of a report with merging the db record with the new one coming from the upgrade
        /// </summary>
        /// <param name="defaultXmlSettings">The default settings coming from the default configuration</param>
        /// <param name="dbXmlSettings">The existing db settings</param>
        /// <returns>The updated setting</returns>
        private string UpdateXmlSettings(string defaultXmlSettings, string dbXmlSettings)
        {
            // The stored settings come back unchanged when either input is empty, when no leaf
            // paths are found, or on any error. Otherwise the result has the default document's
            // structure with stored attribute values copied in. Elements found only in the stored
            // settings are dropped.
            string updatedsettings = dbXmlSettings;
            try
            {
                if (!string.IsNullOrEmpty(dbXmlSettings) && !string.IsNullOrEmpty(defaultXmlSettings))
                {
                    // This is rebuilt on every call because the field is shared by all reports of
                    // one import.
                    this.xPathList = new System.Collections.Generic.List<string>();
                    XElement rootElement = XDocument.Parse(defaultXmlSettings).Root;

                    //fill all xpaths present in settings
                    FillXPathList(rootElement);

                    XmlDocument defaultXmlDocument = new XmlDocument();
                    defaultXmlDocument.LoadXml(defaultXmlSettings);

                    XmlDocument dbXmlDocument = new XmlDocument();
                    dbXmlDocument.LoadXml(dbXmlSettings);

                    if (this.xPathList != null && this.xPathList.Count > 0)
                    {
                        foreach (string xPath in this.xPathList)
                        {
                            // Either node may be null when a path matches nothing. MergeAttributes
                            // then leaves the default untouched.
                            XmlNode defaultNode = defaultXmlDocument.SelectSingleNode(xPath);
                            XmlNode dbNode = dbXmlDocument.SelectSingleNode(xPath);

                            MergeAttributes(defaultNode, dbNode);
                        }

                        updatedsettings = defaultXmlDocument.OuterXml;
                    }
                }
            }
            catch
            {
                // swallow exception and fall back to the existing settings, because the update failure should not stop the Upgrade.
            }

            return updatedsettings;
        }
        /// <summary>
        /// This method will all the merge all attributes and all value of the attribute
        /// </summary>
        /// <param name="defaultXmlNode">The default node</param>
        /// <param name="dbXmlNode">The node that is present in Db</param>
        private void MergeAttributes(XmlNode defaultXmlNode, XmlNode dbXmlNode)
        {
            //verify whether the attribute count is > 0 or not
            if (defaultXmlNode != null && defaultXmlNode.Attributes != null && defaultXmlNode.Attributes.Count > 0 && dbXmlNode != null && dbXmlNode.Attributes != null && dbXmlNode.Attributes.Count > 0)
            {
                // Only attributes present in the default are kept. Each takes the value of the
                // stored attribute with the same local name, ignoring case. Example: default
                // <Column Name="A" Width="100"/> and stored <Column name="A" Width="250"/> yield
                // Width="250". Attributes found only in the stored node are not added.
                foreach (XmlAttribute defaultAttribute in defaultXmlNode.Attributes)
                {
                    //take over the value from the DB when the attribute is present there
                    foreach (XmlAttribute dbAttribute in dbXmlNode.Attributes)
                    {
                        if (string.Compare(defaultAttribute.LocalName, dbAttribute.LocalName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            defaultAttribute.Value = dbAttribute.Value;
                            break;
                        }
                    }
                }

                //traverse to the parent until attribute count is > 0
                MergeAttributes(defaultXmlNode.ParentNode, dbXmlNode.ParentNode);
            }
        }

        /// <summary>
        /// This method will fill the xpath list present in the settings
        /// </summary>
        /// <param name="element">An object of XElement class</param>
        private void FillXPathList(XElement element)
        {
            // Only leaf elements get paths. Their ancestors are merged through the parent climb in
            // MergeAttributes.
            if (!element.HasElements)
            {
                string xpath = element.GetAbsoluteXPath();

                //To handle the XPath issue n EditMode, handle it for Chart Report as we know the structure
                if (!string.IsNullOrEmpty(xpath) && xpath.Contains("Mode"))
                {
                    // Any path containing "Mode" anywhere, case-sensitively and including inside
                    // predicate values, is replaced by this fixed path. Several such leaves
                    // therefore add the same path more than once.
                    xpath = "/ReportSettings/Mode";
                }
                if (!string.IsNullOrEmpty(xpath))
                {
                    // The path already starts with "/", so this yields "//ReportSettings/Mode".
                    // The descendant axis then matches at any depth, and SelectSingleNode takes
                    // the first match in document order.
                    this.xPathList.Add("/" + xpath);
                }

                return;
            }
            foreach (XElement childElement in element.Elements())
            {
                FillXPathList(childElement);
            }
        }
        #endregion
    }
}
