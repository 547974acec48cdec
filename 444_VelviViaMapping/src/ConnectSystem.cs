/*
 * Represents one row of the CONNECTSYSTEMS table (a connected system with its code, description,
 * encrypted password, impersonation flags, API client secret and allowed URLs) and handles
 * reading, inserting, updating, deleting, XML export/import and credential checks for it.
 * Properties load lazily from a dictionary fetched once, by key or else by code, and each caches
 * its value in a field until it is set again. Insert and Update build SQL from those properties,
 * and Update uses the password read at load time to decide whether to re-encrypt. Export writes
 * the system and its entity definitions to a CRC-stamped XML file, which import checks before it
 * inserts or updates by system code and recreates the definitions.
 */
namespace VelviVia.Mapping
{
    using Dorneno.ADFS;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.DornenoApp.Db;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml;


    public class ConnectSystem
    {
        /// <summary>
        /// Nullable so that "not yet read" differs from false; the getter fills it from the
        /// dictionary or defaults it to false.
        /// </summary>
        private bool? m_bAllowSystemImpersonation;
        private string m_sSystemKey = string.Empty;
        private string m_sSystemCode = string.Empty;
        private string m_sSystemUserName = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sPassword = string.Empty;
        private string m_sPasswordKCV = string.Empty;
        /// <summary>
        /// The password as last loaded or stored, which Update compares against to decide whether
        /// to write a new encrypted password.
        /// </summary>
        private string m_sPrevPassword = string.Empty;

        private string m_sParentSystemKey = string.Empty;
        public const string PasswordFieldMask = "********";
        private string m_sApiClientSecret = String.Empty;
        private string m_sAllowedURLs = String.Empty;

        private App m_Application;
        /// <summary>
        /// Row values for this system, loaded on first access and never reloaded, even if SystemKey
        /// or SystemCode change later.
        /// </summary>
        private Dictionary<string, string> m_dicSystem;
        /// <summary>
        /// Cached result of IsImpersonated, computed once from SystemUserName at first read.
        /// </summary>
        private bool? m_bIsImpersonated;
        private bool? m_bSystemRequiresUserPassword;

        public ConnectSystem(App oApplication) : this(oApplication, string.Empty)
        {
        }

        /// <summary>
        /// The key may be empty; property reads then load the row by SystemCode instead.
        /// </summary>
        public ConnectSystem(App oApplication, string sSystemKey)
        {
            m_Application = oApplication;
            m_sSystemKey = sSystemKey;
        }

        /// <summary>
        /// Returns null when the code is empty, no row matches or the query throws; otherwise only
        /// the key is set and all other values load lazily on first read.
        /// </summary>
        public static ConnectSystem GetSystemByCode(App app, string systemCode)
        {
            ConnectSystem retVal = null;
            try
            {
                if (!string.IsNullOrEmpty(systemCode))
                {
                    // The code is upper-cased and the column wrapped by UpperWhenNeeded so the
                    // match ignores case.
                    string sqlSystemByCode = @"SELECT SYSTEM_KEY FROM CONNECTSYSTEMS WHERE " + app.DataConn.UpperWhenNeeded("SYSTEM_CODE") + @" = " + app.DataConn.SqlEncode(systemCode.ToUpper());

                    string systemKey = app.DataConn.SqlFirstString(sqlSystemByCode);
                    if(!string.IsNullOrEmpty(systemKey))
                    {
                        retVal = new ConnectSystem(app, systemKey);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return retVal;
        }

        private App Application
        {
            get
            {
                return m_Application;
            }
        }

        /// <summary>
        /// Chooses the lookup on the first read: by key when one is set, else by code, so a caller
        /// that wants a lookup by code must leave the key empty until then.
        /// </summary>
        private Dictionary<string, string> SystemDictionary
        {
            get
            {
                if (m_dicSystem == null)
                {
                    if (m_sSystemKey.Length > 0)
                    {
                        m_dicSystem = Application.Item.GetSystemDictionaryByKey(m_sSystemKey);
                    }
                    else
                    {
                        m_dicSystem = Application.Item.GetSystemDictionaryByCode(m_sSystemCode);
                    }
                }
                return m_dicSystem;
            }
        }

        public string SystemKey
        {
            get
            {
                // Each lazily loaded string getter reads the dictionary only while its field is
                // empty, so setting a value to an empty string makes the next read reload it from
                // the row.
                if (m_sSystemKey.Length == 0 && SystemDictionary != null)
                {
                    m_sSystemKey = SystemDictionary["SYSTEM_KEY"];
                }
                return m_sSystemKey;
            }
            set
            {
                m_sSystemKey = value;
            }
        }

        public string SystemCode
        {
            get
            {
                if (m_sSystemCode.Length == 0 && SystemDictionary != null)
                {
                    m_sSystemCode = SystemDictionary["SYSTEM_CODE"];
                }
                return m_sSystemCode;
            }
            set
            {
                m_sSystemCode = value;
            }
        }

        public string Description
        {
            get
            {
                if (m_sDescription.Length == 0 && SystemDictionary != null)
                {
                    m_sDescription = SystemDictionary["SYSTEM_DESCRIPTION"];
                }
                return m_sDescription;
            }
            set
            {
                m_sDescription = value;
            }
        }

        public string Password
        {
            get
            {
                if (m_sPassword.Length == 0 && SystemDictionary != null)
                {
                    // The stored value is decrypted, and the same plain text is kept in
                    // m_sPrevPassword so Update can tell whether the caller changed it.
                    m_sPassword = DornenoGlobal.DornenoDecrypt(SystemDictionary["SYSTEM_PWD"]);
                    m_sPrevPassword = m_sPassword;
                }
                return m_sPassword;
            }
            set
            {
                m_sPassword = value;
            }
        }

        private string PasswordKCV
        {
            get
            {
                return m_sPasswordKCV;
            }
        }

        public bool AllowSystemImpersonation
        {
            get
            {
                if (!m_bAllowSystemImpersonation.HasValue && SystemDictionary != null)
                {
                    m_bAllowSystemImpersonation = DornenoGlobal.ConvertNullToBool(SystemDictionary["SYSTEM_ALLOWIMPERSONATION"]);
                }
                // With no row to read, the flag falls back to false, so the getter never returns
                // an unset value.
                if (!m_bAllowSystemImpersonation.HasValue)
                {
                    m_bAllowSystemImpersonation = false;
                }
                return m_bAllowSystemImpersonation.Value;
            }
            set
            {
                m_bAllowSystemImpersonation = value;
            }
        }

        public bool IsImpersonated
        {
            get
            {
                if (!m_bIsImpersonated.HasValue)
                {
                    string sSystemCode = string.Empty;
                    string sUserName = string.Empty;

                    SplitSystemAndUserName(SystemUserName,out sSystemCode,out sUserName);

                    if (string.IsNullOrEmpty(sUserName))
                    {
                        m_bIsImpersonated = false;
                    }
                    else
                    {
                        m_bIsImpersonated = true;
                    }
                }
                return m_bIsImpersonated.Value;
            }
        }

        public string SystemUserName
        {
            get
            {
                return m_sSystemUserName;
            }
            set
            {
                m_sSystemUserName = value;
            }
        }

        public string ParentSystemKey
        {
            get { return m_sParentSystemKey; }
            set { m_sParentSystemKey = value; }
        }

        /// <summary>
        /// When the column is absent the getter forces false on every read, overwriting any value
        /// set earlier; when present it loads from the row once and defaults to false.
        /// </summary>
        public bool SystemRequiresUserPassword
        {
            get
            {
                if (ColumnExistForUserPassword)
                {
                    if (!m_bSystemRequiresUserPassword.HasValue && SystemDictionary != null)
                    {
                        m_bSystemRequiresUserPassword = DornenoGlobal.ConvertNullToBool(SystemDictionary["SYSTEM_REQUIREUSERPWD"]);
                    }
                    if (!m_bSystemRequiresUserPassword.HasValue)
                    {
                        m_bSystemRequiresUserPassword = false;
                    }
                }
                else
                {
                    m_bSystemRequiresUserPassword = false;
                }
                return m_bSystemRequiresUserPassword.Value;
            }
            set
            {
                m_bSystemRequiresUserPassword = value;
            }
        }

        public bool ColumnExistForUserPassword
        {
            get
            {
                return Application.Item.ConnectSystemsColumnExistForUserPassword;
            }
        }

        public bool ApiClientSecretColumnExists
        {
            get
            {
                // Queried against the database on every read; the result is not cached.
                return Application.DataConn.ColumnExists("APICLIENT_SECRET", "CONNECTSYSTEMS", "SYSTEM_KEY");
            }
        }

        public string ApiClientSecret
        {
            get
            {
                if (m_sApiClientSecret.Length == 0 && SystemDictionary != null)
                {
                    m_sApiClientSecret = SystemDictionary["APICLIENT_SECRET"];
                }
                // A stored "-" is read as no secret, so callers get an empty string while the
                // field keeps "-" and is not reloaded.
                if (string.Compare(m_sApiClientSecret, "-") != 0)
                {
                    return m_sApiClientSecret;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                m_sApiClientSecret = value;
            }
        }

        public bool ApiAllowedURLsColumnExists
        {
            get
            {
                return Application.DataConn.ColumnExists("ALLOWED_URLS", "CONNECTSYSTEMS", "SYSTEM_KEY");
            }
        }

        public string AllowedURLs
        {
            get
            {
                // ContainsKey lets this getter work when the row has no ALLOWED_URLS entry; the
                // list then stays empty.
                if (m_sAllowedURLs.Length == 0 && SystemDictionary != null && SystemDictionary.ContainsKey("ALLOWED_URLS"))
                {
                    m_sAllowedURLs = SystemDictionary["ALLOWED_URLS"];
                }
                return m_sAllowedURLs;
            }
            set
            {
                m_sAllowedURLs = value;
            }
        }

        public string AddAllowedUrl(string sUrl)
        {
            try
            {
                if (!string.IsNullOrEmpty(sUrl))
                {
                    // This reads AllowedURLs first, so a value not yet loaded from the database
                    // is loaded and merged with.
                    if (string.IsNullOrEmpty(AllowedURLs))
                    {
                        m_sAllowedURLs = sUrl;
                    }
                    else if (!m_sAllowedURLs.Split(',').Contains(sUrl, StringComparer.OrdinalIgnoreCase))
                    {
                        m_sAllowedURLs += "," + sUrl;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return m_sAllowedURLs;
        }

        /// <summary>
        /// Writes the system and its entity definitions to "&lt;Description&gt;.xml" in the folder
        /// sFilePath and returns the full path, or an empty string if any step throws.
        /// </summary>
        public string ExportToXml(string sFilePath)
        {
            try
            {
                XmlDocument oXmlDocument = new XmlDocument();

                XmlElement oXmlElementSystem = oXmlDocument.CreateElement("SystemConfiguration");


                oXmlElementSystem.SetAttribute("SystemKey", SystemKey);
                oXmlElementSystem.SetAttribute("SystemCode", SystemCode);
                // Description and AllowedURLs are XML-encoded before being set as attributes;
                // ImportFromXml applies XmlDecode to read them back.
                oXmlElementSystem.SetAttribute("Description", DornenoGlobal.XmlEncode(Description));
                oXmlElementSystem.SetAttribute("AllowedURLs", DornenoGlobal.XmlEncode(AllowedURLs));
                oXmlElementSystem.SetAttribute("AllowSystemImpersonation", AllowSystemImpersonation.ToString());
                // The attribute is written only when the column exists; import keeps the current
                // value when the attribute is missing.
                if (ColumnExistForUserPassword)
                {
                    oXmlElementSystem.SetAttribute("SystemRequireUserPassword", SystemRequiresUserPassword.ToString());
                }
                oXmlDocument.AppendChild(oXmlElementSystem);

                EntityDefinition oEntityDefinition = new EntityDefinition(Application);
                DataTable dtEntityDefinitions = oEntityDefinition.GetEntityDefinitionsForSystem(SystemKey);
                if (dtEntityDefinitions != null)
                {
                    XmlElement oXmlElementEntityDefinitions = oXmlDocument.CreateElement("EntityDefinitions");
                    oXmlElementSystem.AppendChild(oXmlElementEntityDefinitions);

                    foreach (DataRow rowEntityDefinition in dtEntityDefinitions.Rows)
                    {
                        // Each definition is reloaded by its key with both extra flags true before
                        // it is turned into XML, and the result is imported into this document so
                        // it can be appended.
                        EntityDefinition oEntityDefinitionExport = new EntityDefinition(Application, DornenoGlobal.ConvertNullAndTrim(rowEntityDefinition["ENTITYDEFINITION_KEY"]), true, true);
                        XmlElement oXmlElementEntityDefinition = oEntityDefinitionExport.ToXML();
                        oXmlElementEntityDefinitions.AppendChild(oXmlDocument.ImportNode(oXmlElementEntityDefinition, true));
                    }
                }

                // The CRC covers the VB6-compatible text of the document before the Crc attribute
                // exists, keyed with the licensed company name; import removes the attribute again
                // to rebuild this same text.
                string sXml = oXmlDocument.DocumentElement.OuterXml;
                sXml = DornenoGlobal.GetVB6CompatibleXML(sXml);
                int iCrc = DornenoGlobal.XMLCrc32(sXml, Application.Config.License.CompanyName);
                // "{0:X2}" writes the CRC as upper-case hexadecimal with at least two digits.
                oXmlElementSystem.SetAttribute("Crc", string.Format("{0:X2}", iCrc));
                oXmlDocument.AppendChild(oXmlElementSystem);

                sXml = oXmlDocument.DocumentElement.OuterXml;
                // The text is converted again after the Crc attribute is added, so the file holds
                // the same form the CRC was computed over.
                sXml = DornenoGlobal.GetVB6CompatibleXML(sXml);

                string sFileName = Description + ".xml";
                // The description may contain characters that are not allowed in a file name, so
                // they are stripped before the name is joined to the folder path.
                sFileName = DornenoGlobal.StripIlligalDirChars(sFileName);
                sFilePath = DornenoGlobal.AssemblePath(sFilePath, sFileName);

                using (StreamWriter swExport = new StreamWriter(sFilePath))
                {
                    swExport.Write(sXml);
                    swExport.Close();
                }

                return sFilePath;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens the file as text and runs the shared import with no EDI book key, using this
        /// object's Application; the returned value follows the rules of the private overload.
        /// </summary>
        public string ImportFromXml(string sFilePath )
        {
            using (StreamReader swXml = File.OpenText(sFilePath))
            {
                return ImportFromXml(Application,swXml, null);
            }
        }

        /// <summary>
        /// Disposing the StreamReader also closes the caller's stream.
        /// </summary>
        public static string ImportFromXml(App app, Stream s,string sEDIBookKey)
        {
            using (StreamReader swXml = new StreamReader(s))
            {
                return ImportFromXml(app,swXml, sEDIBookKey);
            }
        }

        /// <summary>
        /// Returns the key of the imported system, "ERROR_INVALID_LICENSE" when the CRC check fails
        /// or anything throws after parsing, or an empty string when reading or parsing the XML
        /// throws.
        /// </summary>
        private static string ImportFromXml(App app,StreamReader swXml, string sEDIBookKey)
        {
            string sSystemKey = string.Empty;
            try
            {
                string sXml = swXml.ReadToEnd().TrimEnd();
                XmlDocument oXmlDocument = new XmlDocument();
                oXmlDocument.LoadXml(sXml);

                if (oXmlDocument != null)
                {
                    // Set before the CRC check, so a missing root or Crc attribute, which throws
                    // here, also returns this value.
                    sSystemKey = "ERROR_INVALID_LICENSE";
                    XmlNode xmlNodeSystem = oXmlDocument.SelectSingleNode("SystemConfiguration");
                    var xmlAttributeCrc = xmlNodeSystem.Attributes["Crc"];
                    var crcValue = xmlAttributeCrc.Value;
                    xmlNodeSystem.Attributes.Remove(xmlAttributeCrc);
                    // The CRC was computed over the text without the attribute, so it is cut out
                    // of the raw string; this relies on the export writing it as a single space,
                    // Crc, then the value in double quotes.
                    sXml = sXml.Replace(" Crc=\"" + crcValue + "\"", "");
                    if (app.ValidCRC(sXml, crcValue))
                    {
                        ConnectSystem oSystem = new ConnectSystem(app);
                        oSystem.SystemCode = DornenoGlobal.XmlDecode( DornenoGlobal.ConvertNullAndTrim(xmlNodeSystem.Attributes["SystemCode"].Value));
                        // The imported key is kept only as long as no row with the same code
                        // exists: Update replaces it with the stored key and Insert generates a
                        // new one.
                        oSystem.SystemKey = DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(xmlNodeSystem.Attributes["SystemKey"].Value));
                        oSystem.Description = DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(xmlNodeSystem.Attributes["Description"].Value));
                        oSystem.AllowedURLs = DornenoGlobal.XmlDecode(DornenoGlobal.GetAttributeValueFromNode(xmlNodeSystem, "AllowedURLs", string.Empty));

                        if (oXmlDocument["SystemConfiguration"].HasAttribute("AllowSystemImpersonation"))
                        {
                            oSystem.AllowSystemImpersonation = DornenoGlobal.ConvertNullToBool(DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(xmlNodeSystem.Attributes["AllowSystemImpersonation"].Value)));
                        }

                        if (oXmlDocument["SystemConfiguration"].HasAttribute("SystemRequireUserPassword"))
                        {
                            oSystem.SystemRequiresUserPassword = DornenoGlobal.ConvertNullToBool(DornenoGlobal.XmlDecode(DornenoGlobal.ConvertNullAndTrim(xmlNodeSystem.Attributes["SystemRequireUserPassword"].Value)));
                        }

                        // A system may require a user password only if it allows impersonation, so
                        // an imported file with impersonation off always clears that flag.
                        if (oSystem.SystemRequiresUserPassword && !oSystem.AllowSystemImpersonation)
                        {
                            oSystem.SystemRequiresUserPassword = false;
                        }


                        string sSqlSystemKey = @"SELECT SYSTEM_KEY FROM CONNECTSYSTEMS WHERE " + app.DataConn.UpperWhenNeeded("SYSTEM_CODE") + " = " + app.DataConn.SqlEncode(oSystem.SystemCode.ToUpper());

                        // Systems are matched by code ignoring case: an existing row is updated
                        // under its own key, otherwise a new row is inserted.
                        string sSystemKeyFromCode = app.DataConn.SqlFirstString(sSqlSystemKey, Index.Purge);
                        if (sSystemKeyFromCode.Length > 0)
                        {
                            oSystem.SystemKey = sSystemKeyFromCode;
                            oSystem.Update();
                        }
                        else
                        {
                            oSystem.Insert();
                        }
                        sSystemKey = oSystem.SystemKey;

                        XmlNodeList xmlNodesEntityDefintion = oXmlDocument.SelectNodes("SystemConfiguration/EntityDefinitions/EntityDefinition");
                        for (int i = 0; i < xmlNodesEntityDefintion.Count; i++)
                            {
                            // Each definition is bound to the system key returned above and built
                            // from its node; the EDI book key is applied only when given and found
                            // as an existing item.
                            EntityDefinition oEntityDefinition = new EntityDefinition(app);
                            oEntityDefinition.ConnectSystem.SystemKey = sSystemKey;
                            oEntityDefinition.FromXML(xmlNodesEntityDefintion[i]);

                            if (!string.IsNullOrEmpty(sEDIBookKey) && app.Item.ItemExists(sEDIBookKey))
                            {
                                oEntityDefinition.DornenoBookKey = sEDIBookKey;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return sSystemKey;
        }

        /// <summary>
        /// Returns false without writing when a system with this code already exists (ignoring
        /// case), or on any error. A new unique key always replaces any key set before.
        /// </summary>
        public bool Insert()
        {
            bool bRetVal = false;
            try
            {
                if (!SystemExists(SystemCode))
                {
                    m_sSystemKey = DornenoGlobal.DornenoGetUID();
                    // A fixed initial password string is encrypted here and its check value
                    // written into m_sPasswordKCV by ref; the encrypted text is held in
                    // m_sPassword, so the Password getter below returns it without decrypting and
                    // it is stored as is.
                    m_sPassword = DornenoGlobal.DornenoEncrypt("CHANGE_ME", ref m_sPasswordKCV);
                    m_sPrevPassword = m_sPassword;

                    string sSqlInsert = string.Empty;

                    // Column names and values are appended under the same three column checks in
                    // the same order, so the two lists stay aligned; changing one without the
                    // other breaks the statement.
                    sSqlInsert = @"INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, SYSTEM_DESCRIPTION, SYSTEM_PWD, SYSTEM_PWDKCV, SYSTEM_ALLOWIMPERSONATION";
                    if (ColumnExistForUserPassword)
                    {
                        sSqlInsert += @", SYSTEM_REQUIREUSERPWD";
                    }
                    if (ApiClientSecretColumnExists)
                    {
                        sSqlInsert += @", APICLIENT_SECRET";
                    }
                    if (ApiAllowedURLsColumnExists)
                    {
                        sSqlInsert += @", ALLOWED_URLS";
                    }
                    sSqlInsert += @") VALUES (";
                    sSqlInsert += Application.DataConn.SqlEncode(SystemKey) + @", " + Application.DataConn.SqlEncode(SystemCode) + @", ";
                    sSqlInsert += Application.DataConn.SqlEncode(Description) + @", " + Application.DataConn.SqlEncode(Password) + @", ";
                    sSqlInsert += Application.DataConn.SqlEncode(PasswordKCV) + @", " + Application.DataConn.SqlEncode(AllowSystemImpersonation);
                    if (ColumnExistForUserPassword)
                    {
                        sSqlInsert += @", " + Application.DataConn.SqlEncode(SystemRequiresUserPassword);
                    }
                    if (ApiClientSecretColumnExists)
                    {
                        // A new 32-byte client secret is generated and stored directly; it is not
                        // kept on this object.
                        sSqlInsert += @", " + Application.DataConn.SqlEncode(DornenoGlobal.GetClientSecret( DornenoGlobal.ClientSecretSizeInByte.Bytes32 ));
                    }
                    if (ApiAllowedURLsColumnExists)
                    {
                        sSqlInsert += @", " + Application.DataConn.SqlEncode(AllowedURLs);
                    }
                    sSqlInsert += @")";

                    bRetVal = (Application.DataConn.SqlExec(sSqlInsert) > 0);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns false without writing when another row, with a different key, already has this
        /// code ignoring case, or on any error.
        /// </summary>
        public bool Update()
        {
            bool bRetVal = false;

            try
            {
                string sSqlCheck = @"SELECT COUNT(SYSTEM_KEY) FROM CONNECTSYSTEMS WHERE SYSTEM_KEY <> " + Application.DataConn.SqlEncode(SystemKey) + @" AND " + Application.DataConn.UpperWhenNeeded("SYSTEM_CODE") + @" = " + Application.DataConn.SqlEncode(SystemCode.ToUpper());

                if (Application.DataConn.SqlFirstNum(sSqlCheck) == 0)
                {
                    // Every optional clause ends with ", " and the description comes last without
                    // one, so the SET list never ends in a trailing comma.
                    string sSqlUpdate = @"UPDATE CONNECTSYSTEMS SET SYSTEM_CODE = " + Application.DataConn.SqlEncode(SystemCode) + @", ";

                    // The password is only encrypted and written when it differs from the value
                    // last read or stored; m_sPrevPassword is set when the getter loads from the
                    // database or after a store, so an object never read from or written to the
                    // database always writes its password.
                    if (String.Compare(Password, m_sPrevPassword, false) != 0)
                    {
                        string sEncryptedPassword = DornenoGlobal.DornenoEncrypt(m_sPassword, ref m_sPasswordKCV);

                        sSqlUpdate += @"SYSTEM_PWD = " + Application.DataConn.SqlEncode(sEncryptedPassword) + @", ";
                        sSqlUpdate += @"SYSTEM_PWDKCV = " + Application.DataConn.SqlEncode(PasswordKCV) + @", ";
                    }
                    // Reading AllowSystemImpersonation and the other lazy properties here loads
                    // the current row first, so values not set by the caller are written back
                    // unchanged.
                    sSqlUpdate += @"SYSTEM_ALLOWIMPERSONATION = " + Application.DataConn.SqlEncode(AllowSystemImpersonation) + @", ";

                    if (ColumnExistForUserPassword)
                    {
                        sSqlUpdate += @"SYSTEM_REQUIREUSERPWD = " + Application.DataConn.SqlEncode(SystemRequiresUserPassword) + @", ";
                    }

                    if(ApiClientSecretColumnExists && ApiClientSecret != null)
                    {
                        sSqlUpdate = sSqlUpdate + @"APICLIENT_SECRET = " + Application.DataConn.SqlEncode( m_sApiClientSecret) + @", ";
                    }

                    if(ApiAllowedURLsColumnExists)
                    {
                        sSqlUpdate += @"ALLOWED_URLS = " + Application.DataConn.SqlEncode(AllowedURLs) + @", ";
                    }

                    sSqlUpdate += @"SYSTEM_DESCRIPTION = " + Application.DataConn.SqlEncode(Description) + @" ";
                    sSqlUpdate += @"WHERE SYSTEM_KEY = " + Application.DataConn.SqlEncode(SystemKey);

                    bRetVal = (Application.DataConn.SqlExec(sSqlUpdate) > 0);

                    // After a successful write, the current password becomes the baseline for the
                    // next change check, and the in-memory cache entries for this system's code
                    // and key are removed.
                    if(bRetVal)
                    {
                        m_sPrevPassword = Password;
                        string sKeyCode = @"SYSTEM_CODE|" + SystemCode;
                        string sKeyKey = @"SYSTEM_KEY|" + SystemKey;
                        if(Application.Cache.InMemoryCache.Contains(sKeyCode))
                        {
                            Application.Cache.InMemoryCache.Remove(sKeyCode);
                        }
                        if (Application.Cache.InMemoryCache.Contains(sKeyKey))
                        {
                            Application.Cache.InMemoryCache.Remove(sKeyKey);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }

        /// <summary>
        /// Deletes every entity definition of the system first, each with the flag false, and then
        /// the system row; the row is deleted even when the system has no definitions.
        /// </summary>
        public bool Delete()
        {
            bool bRetVal = false;

            try
            {
                EntityDefinition oEntityDefinition = new EntityDefinition(Application);
                DataTable dtEntityDefinitions = oEntityDefinition.GetEntityDefinitionsForSystem(SystemKey);
                if (dtEntityDefinitions != null && dtEntityDefinitions.Rows != null && dtEntityDefinitions.Rows.Count > 0)
                {
                    foreach (DataRow rowEntityDefinition in dtEntityDefinitions.Rows)
                    {
                        EntityDefinition oEntityDefinitionDelete = new EntityDefinition(Application, DornenoGlobal.ConvertNullAndTrim(rowEntityDefinition["ENTITYDEFINITION_KEY"]), false);
                        oEntityDefinitionDelete.Delete(false);
                    }
                }
                string sSqlDelete = @"DELETE FROM CONNECTSYSTEMS WHERE SYSTEM_KEY = " + Application.DataConn.SqlEncode(SystemKey);
                bRetVal = (Application.DataConn.SqlExec(sSqlDelete) > 0);
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns the key and code of every system ordered by code, or null if the query fails or
        /// yields no table.
        /// </summary>
        public DataTable GetConnectSystems()
        {
            DataTable dtRetVal = null;

            try
            {
                DataSet dsSystems = new DataSet();
                string sSql = @"SELECT SYSTEM_KEY, SYSTEM_CODE FROM CONNECTSYSTEMS ORDER BY SYSTEM_CODE";
                Application.DataConn.SqlQuery(sSql, dsSystems, "CONNECTSYSTEMS");
                if (dsSystems != null && dsSystems.Tables.Count > 0)
                {
                    dtRetVal = dsSystems.Tables[0];
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return dtRetVal;
        }

        /// <summary>
        /// True when the license module list contains "DC-UL", or when the "DC-" modules allow more
        /// systems than already exist. Each "DC-n" adds n and each other "DC-" module adds one;
        /// e.g. "ABC;DC-3;DC-X" gives 3 + 1 = 4, so a fifth system is refused once four exist. An
        /// empty module list or any error gives false.
        /// </summary>
        public bool AllowSystemConfiguration()
        {
            bool bRetVal = false;

            try
            {
                string sModules = Application.Config.License.Modules;

                if (sModules.Length > 0)
                {
                    // Wrapping the list in semicolons lets ";DC-UL;" match whole module names
                    // only, including the first and last.
                    sModules = ";" + sModules + ";";

                    bRetVal = (sModules.IndexOf(";DC-UL;") > -1);

                    if (!bRetVal)
                    {
                        int iMaxSystems = 0;

                        sModules = sModules.Trim(';');

                        var moduleArray = sModules.Split(';');

                        foreach (var module in moduleArray)
                        {
                            if (module.Length > 0 && string.Compare(module, "DC-UL", true) != 0 && module.StartsWith("DC-"))
                            {
                                // Only the part after the first dash counts, so "DC-5-2" adds 5.
                                var moduleArray2 = module.Split('-');
                                if (moduleArray2 != null && moduleArray2.Length > 1)
                                {
                                    if (DornenoGlobal.IsNumeric(moduleArray2[1]))
                                    {
                                        iMaxSystems += DornenoGlobal.ConvertNullToInt32(moduleArray2[1]);
                                    }
                                    else
                                    {
                                        iMaxSystems++;
                                    }
                                }
                            }
                        }

                        if (iMaxSystems > 0)
                        {
                            DataTable dtSystems = GetConnectSystems();
                            if (dtSystems != null)
                            {
                                bRetVal = (iMaxSystems > dtSystems.Rows.Count);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }

        /// <summary>
        /// Compares the check value stored for the code (matched ignoring case) with the check
        /// value computed from the given password; empty inputs or an error give false.
        /// </summary>
        private bool ValidateSystem(string sSystemCode, string sPassword)
        {
            bool bRetVal = false;

            try
            {
                if (!string.IsNullOrEmpty(sSystemCode) && !string.IsNullOrEmpty(sPassword))
                {
                    string sSql = @"SELECT SYSTEM_PWDKCV FROM CONNECTSYSTEMS WHERE " + Application.DataConn.UpperWhenNeeded("SYSTEM_CODE") + @" = " + Application.DataConn.SqlEncode(sSystemCode.ToUpper());

                    bRetVal = (string.Compare(Application.DataConn.SqlFirstString(sSql, Index.Purge), DornenoGlobal.DornenoGetKCV(sPassword)) == 0);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }

        /// <summary>
        /// Counts rows whose code matches ignoring case; an empty code or an error gives false.
        /// </summary>
        public bool SystemExists(string sSystemCode)
        {
            bool bRetVal = false;

            try
            {
                if (sSystemCode.Length > 0)
                {
                    string sSqlSystemKey = @"SELECT COUNT(SYSTEM_KEY) FROM CONNECTSYSTEMS WHERE " + Application.DataConn.UpperWhenNeeded("SYSTEM_CODE") + @" = " + Application.DataConn.SqlEncode(sSystemCode.ToUpper());

                    bRetVal = (Application.DataConn.SqlFirstNum(sSqlSystemKey, Index.Purge) > 0);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }

        public bool SplitSystemAndUserName(string sSystemUserName, out string sSystemCode, out string sUserName, bool bAnonymous = false)
        {
            sSystemCode = string.Empty;
            sUserName = string.Empty;

            if (!string.IsNullOrEmpty(sSystemUserName))
            {
                // NOTE: it allows for sSystemUserName without system name

                if (sSystemUserName.Contains("\\"))
                {
                    string[] values = sSystemUserName.Split('\\');
                    if (values != null)
                    {
                        sSystemCode = values[0];
                        sUserName = values[1];
                        // A separate instance with only the code set, so its impersonation flag is
                        // loaded by code.
                        ConnectSystem oConnectSystem = new ConnectSystem(Application);
                        oConnectSystem.SystemCode = sSystemCode;
                        if (!oConnectSystem.AllowSystemImpersonation)
                        {
                            sUserName = string.Empty;
                        }
                    }
                }
                else
                {
                    sSystemCode = sSystemUserName;
                }

                if(sUserName.Length > 0)
                {
                    sUserName = Application.User.FindUserNameFromAlternateName(sUserName, true, false, false, false);
                    if (!bAnonymous)
                    {
                        if (string.Compare(Application.User.UserName, sUserName, true) != 0)
                        {
                            Application.User = new DornenoUser(Application, sUserName);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the user part of SystemUserName, if impersonation allows it, by switching
        /// Application.User; returns whether that happened.
        /// </summary>
        public bool UpdateApplicationUser()
        {
            string sSystemCode;
            string sUserName;
            return SplitSystemAndUserName(SystemUserName,out sSystemCode, out sUserName);
        }

        /// <summary>
        /// When all three values are given, the user must exist. If the system requires a user
        /// password, the user's login replaces the system password check and decides the result. In
        /// every other case, including any empty argument, the password is checked against the
        /// system's stored check value.
        /// </summary>
        public bool ValidateSystem(string sSystemCode, string sPassword, string sUserName)
        {
            bool bRetVal = false;
            bool bValidateUserCode = true;

            try
            {
                if (!string.IsNullOrEmpty(sUserName) && !string.IsNullOrEmpty(sPassword) && !string.IsNullOrEmpty(sSystemCode))
                {

                    DornenoUser oUser = new DornenoUser(m_Application, sUserName);
                    if (oUser.UserItem == null || !oUser.UserItem.Exists)
                    {
                        // user does not exist
                        return false;
                    }

                    string sSql = @"SELECT SYSTEM_KEY FROM CONNECTSYSTEMS WHERE " + Application.DataConn.UpperWhenNeeded("SYSTEM_CODE") + @" = " + Application.DataConn.SqlEncode(sSystemCode.ToUpper());

                    // An unknown code yields no key here; the new instance then loads its row by
                    // an empty code instead.
                    string sSystemKey = Application.DataConn.SqlFirstString(sSql, Index.Purge);

                    ConnectSystem oConnectSystem = new ConnectSystem(m_Application, sSystemKey);
                    if (oConnectSystem != null && oConnectSystem.SystemRequiresUserPassword)
                    {
                        bValidateUserCode = false;
                        LoginResult loginresult = oUser.Login(sUserName, sPassword);
                        if (loginresult == LoginResult.Success)
                        {
                            bRetVal = true;
                        }
                    }
                }


                if (bValidateUserCode)
                {
                    bRetVal = ValidateSystem(sSystemCode, sPassword);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return bRetVal;
        }
    }
}
