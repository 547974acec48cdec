/*
 * Loads the culture-string list embedded as an XML resource in the first configuration assembly
 * found in the executable's startup folder, and writes each item to the database. Import obtains a
 * persistence manager and indexes the stored culture strings by a combined string-and-language
 * key. It then walks the XML items: a matching stored entity is overwritten in place, otherwise a
 * new one is created, and every item is saved. Stored strings missing from the XML are left
 * untouched. Failures while loading or writing are rethrown as a BusinessException with code
 * BE15002.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Imports default culture string settings
    /// </summary>
    public class ImportDefaultCultureStringSettings
    {
        /// <summary>
        /// File name passed to SchemaHelper.GetAssemblyList to choose the assembly that carries the
        /// embedded resource.
        /// </summary>
        private const string ALL_CULTURESTRINGS_LIST = "Dorneno.Kcs.Configuration.Entities.dll";
        private IPersistenceManager persistenceManager;
        /// <summary>
        /// Culture strings by GenerateKey key, holding stored rows and rows saved in this run.
        /// </summary>
        private Dictionary<string, CultureString> existingDbRecordList;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDefaultCultureStringSettings"/> class.
        /// </summary>
        public ImportDefaultCultureStringSettings()
        {
            // Empty
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDefaultCultureStringSettings"/> class.
        /// </summary>
        /// <param name="persistenceManager">The persistence manager.</param>
        public ImportDefaultCultureStringSettings(IPersistenceManager persistenceManager)
        {
            // This class has no Dispose, so the manager is not disposed here.
            this.persistenceManager = persistenceManager;
        }

        /// <summary>
        /// Imports the default culture strings
        /// </summary>
        public bool Import()
        {
            bool result = false;

            if (InitPersistenceManager() == true)
            {
                // The search location is the executable's startup folder, not a path supplied by
                // the caller.
                string ExecutablePath = Application.StartupPath;
                List<Assembly> handlerAssemblyList = SchemaHelper.GetAssemblyList(ExecutablePath, ALL_CULTURESTRINGS_LIST);
                // When no assembly is found, the database is not read and Import returns false;
                // otherwise only the first assembly is used.
                if (handlerAssemblyList != null && handlerAssemblyList.Count > 0)
                {
                    FillExistingDbRecordList();
                    ImportCultureString(handlerAssemblyList[0]);
                    result = true;
                }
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
                // Creates a native manager only if none was injected; a null result makes Import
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
                // BusinessExceptions pass through unchanged, and anything else is wrapped as
                // BE15002.
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", exception);
                }

                throw businessException;
            }

            return result;
        }

        private void ImportCultureString(Assembly assembly)
        {
            string key = string.Empty;
            Stream resourceStream = null;

            try
            {
                // If the resource name is not found, the stream is null, the load throws, and the
                // failure surfaces as BE15002.
                resourceStream = assembly.GetManifestResourceStream("Dorneno.Kcs.Configuration.Entities.DefaultConfiguration.CultureString.xml");
                XmlDocument doc = new XmlDocument();
                doc.Load(resourceStream);
                if (doc != null)
                {
                    // The path is relative to the document node, so the root element must be
                    // CultureString.
                    XmlNodeList itemNodeList = doc.SelectNodes("CultureString/CultureStringItem");
                    foreach (XmlNode xmlNode in itemNodeList)
                    {
                        // Each item needs StringId, LanguageId and Description children. A missing
                        // one throws and stops the remaining items, while items already saved stay
                        // saved.
                        string stringId = xmlNode.SelectSingleNode("StringId").InnerText;
                        string languageId = xmlNode.SelectSingleNode("LanguageId").InnerText;
                        string description = xmlNode.SelectSingleNode("Description").InnerText;

                        // Example: " Hello " and "en-US" give "HELLO_EN-US". Items with an empty
                        // id or language are skipped.
                        key = GenerateKey(stringId, languageId);
                        if (string.IsNullOrEmpty(key) == false)
                        {
                            CultureString cultureString;
                            if (existingDbRecordList.ContainsKey(key) == true)
                            {
                                cultureString = existingDbRecordList[key];
                            }
                            else
                            {
                                cultureString = new CultureString();
                            }

                            // Values are trimmed and written every time, so unchanged items are
                            // saved too.
                            cultureString.StringId = stringId.Trim();
                            cultureString.LanguageId = languageId.Trim();
                            cultureString.Description = description.Trim();
                            persistenceManager.Save(cultureString);

                            // Adding new items here lets a repeated key later in the XML update
                            // this entity instead of inserting a second one.
                            if (existingDbRecordList.ContainsKey(key) == false)
                            {
                                existingDbRecordList.Add(key, cultureString);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", exception);
                }

                throw businessException;
            }
            finally
            {
                // The resource stream is released whether the import succeeds or throws.
                if (resourceStream != null)
                {
                    resourceStream.Dispose();
                }
            }
        }

        private void FillExistingDbRecordList()
        {
            try
            {
                // Rebuilt on each call. When stored rows share a key, the first is kept and the
                // others are never updated.
                existingDbRecordList = new Dictionary<string, CultureString>();
                var query = persistenceManager.Session.CreateQuery("select c from " + typeof(CultureString).FullName + " c");
                query.SetTimeout(-1);

                IList<CultureString> cultureStringList = query.List<CultureString>();
                if (cultureStringList != null)
                {
                    foreach (CultureString cs in cultureStringList)
                    {
                        var key = GenerateKey(cs.StringId, cs.LanguageId);
                        if (string.IsNullOrEmpty(key) == false && existingDbRecordList.ContainsKey(key) == false)
                        {
                            existingDbRecordList.Add(key, cs);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                BusinessException businessException = exception as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", exception);
                }

                throw businessException;
            }
        }

        private static string GenerateKey(string stringId, string languageId)
        {
            string result = string.Empty;

            if (string.IsNullOrEmpty(stringId) == false && string.IsNullOrEmpty(languageId) == false)
            {
                // Trimming before joining and upper-casing makes keys insensitive to surrounding
                // spaces and letter case.
                result = stringId.Trim() + "_" + languageId.Trim();
                result = result.ToUpper(CultureInfo.InvariantCulture);
            }

            return result;
        }
    }
}
