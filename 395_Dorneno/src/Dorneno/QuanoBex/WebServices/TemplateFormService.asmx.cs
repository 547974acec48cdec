/*
 * Script-callable web service for managing document templates: listing their data and profiles,
 * saving edits, renaming their files, importing, creating, deleting and preparing them for an
 * external editor. Each web method first passes its token to InitAndAuthorizeApp, which fills the
 * shared m_App field, and stops with a default result when that fails. Methods that work on one
 * template load it into m_Template, which the private save helpers then read and write. Changes
 * are wrapped in audit transactions started before the item is touched and committed at the end.
 * Errors are written to the trace, and the caller gets an empty, null or false result instead of
 * an exception.
 */
namespace Dorneno.QuanoBex.WebServices
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Script.Services;
    using System.Web.Services;
    using System.Xml;

    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.TorraDex;

    [WebService(Namespace = "http://www.dorneno.nl/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]

    public class TemplateFormService : WebService
    {
        /// <summary>
        /// Filled by InitAndAuthorizeApp through a ref argument; every helper that reads it must
        /// run after that call in the same request.
        /// </summary>
        private App m_App;
        /// <summary>
        /// Set by the template-level web methods; SaveTemplateGeneralInfo writes into this item's
        /// data row, so SaveTemplateData must load it before walking the XML.
        /// </summary>
        private IGaltaNiaTemplate m_Template;

        public TemplateFormService()
        {
        }

        [WebMethod]
        public string GetToken()
        {
            // The token is derived only from the caller's remote IP; this method does no
            // authorization itself.
            return QuanoBexGlobal.GetTokenFromIP((Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(Context)));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Passing m_App by ref lets the shared routine create or replace the application
            // object; a false result makes every caller return its default value.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        /// <summary>
        /// Builds the list of item field names a client may map, keeping a field from the
        /// comma-separated m_App.Item.ItemFields list only if it passes the filter below. Example:
        /// "TEXT1, BOL2, DATE1, NUM1" gives ["TEXT1", "NUM1"].
        /// </summary>
        private string[] GetItemFields()
        {
            string itemFields = string.Empty;
            string fieldName;
            string[] allFields;
            try
            {
                allFields = m_App.Item.ItemFields.Split(new char[] { ',' });
                for (int i = 0; i < allFields.Length; i++)
                {
                    fieldName = allFields[i].Trim();
                    // Drops names starting with "IT" or "BOL", names containing "DATE", and the
                    // four listed names; wrapping the name in pipes makes the list match whole
                    // names only, so "MEMO" is dropped but "MEMO2" is kept. A name shorter than
                    // two characters, or a two-character name not starting with "IT", makes
                    // Substring throw, and the catch returns null for the whole list.
                    if (fieldName.Substring(0, 2) != "IT" && fieldName.Substring(0, 3) != "BOL" && fieldName.IndexOf("DATE") == -1 && "|MEMO|PROCESSED|STRING_KEY|BARCODE|".IndexOf("|" + fieldName + "|") == -1)
                        itemFields += (itemFields.Length > 0 ? "," : "") + fieldName;
                }
                // When no field survives, itemFields is empty and Split yields a one-element array
                // holding an empty string, not an empty array.
                allFields = itemFields.Split(new char[] { ',' });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                return null;
            }
            return allFields;
        }

        /// <summary>
        /// Returns seven slots: template row XML with FILE_EXISTS, localized template type text,
        /// the item table XML read again from m_Template, filtered item fields, memo, profile XML
        /// and template types XML. On failed authorization or an exception, the unfilled slots stay
        /// null.
        /// </summary>
        [WebMethod]
        public Object[] GetTemplateGeneralInfo(string sToken, string sTemplateItemKey)
        {
            DataTable dtProfile = new DataTable();
            DornenoTableValues dtv;
            DataRow dr;
            string sField = ""; //field Name
            App.FieldType ftype;
            Object[] arrObjectResult = new Object[7];

            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    dtv = new DornenoTableValues(m_App);
                    m_Template = new GaltaNiaTemplate(sTemplateItemKey, m_App);
                    DataTable dtTemplate = m_Template.ItemDataRow.Table;
                    // The profile table gets an extra FIELD_TYPE column so the client knows how to
                    // render each field.
                    dtProfile = m_Template.FormFields.ProfileDataTable;

                    // add the profile's FIELD_TYPE to the dtProfile as a extra column
                    if (!dtProfile.Columns.Contains("FIELD_TYPE"))
                        dtProfile.Columns.Add("FIELD_TYPE", typeof(string));
                    else
                        System.Diagnostics.Trace.WriteLine("FIELD_TYPE is already added");

                    // FILE_EXISTS is a string "1" or "0". With database storage and a current
                    // binary, it comes from the blob; otherwise, including database storage
                    // without a binary, it comes from the file at TemplateFilePath.
                    if (dtTemplate != null && dtTemplate.Rows.Count > 0)
                    {
                        dtTemplate.Columns.Add("FILE_EXISTS", typeof(string));
                        if (m_App.Config.DatabaseFileStorageEnabled && m_Template.DatabaseBlob.CurrentFileVersion != null && m_Template.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary != null)
                            dtTemplate.Rows[0]["FILE_EXISTS"] = m_Template.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.BlobExists ? "1" : "0";
                        else
                            dtTemplate.Rows[0]["FILE_EXISTS"] = DornenoFSO.FileExists(m_Template.TemplateFilePath) ? "1" : "0";
                        // A non-empty linked book makes the first row's TEXT6 hold the result of
                        // BookName instead of the stored value.
                        string sLinkedBook = m_Template.LinkedBook;
                        if (sLinkedBook.Length > 0)
                        {
                            dtTemplate.Rows[0]["TEXT6"] = m_App.Item.BookName(sLinkedBook);
                        }
                    }

                    // For each profile row, sets FIELD_TYPE from the field's item type; a type
                    // other than the four handled cases leaves the column empty.
                    for (int i = 0; i < dtProfile.Rows.Count; i++)
                    {
                        dr = dtProfile.Rows[i];
                        sField = DornenoGlobal.ConvertNullAndTrim(dr["FIELD"]); // Cache the field being processed
                        ftype = App.ItemFieldType(sField);

                        switch (ftype)
                        {
                            case App.FieldType.BOOL:
                                dr["FIELD_TYPE"] = "bool";
                                break;
                            case App.FieldType.DATE:
                                dr["FIELD_TYPE"] = "date";
                                break;
                            case App.FieldType.NUMERIC:
                                dr["FIELD_TYPE"] = "number";
                                break;
                            case App.FieldType.TEXT:
                                dr["FIELD_TYPE"] = "text";
                                break;
                        }

                        // For a lookup table other than FILEVERSION, TABLEVALUES becomes the
                        // pipe-joined TEXT1 values, e.g. rows "A" and "B" give "|A|B", trimmed to
                        // "A|B". An empty table falls back to the localized string for the key.
                        // Any other row has TABLE_KEY cleared.
                        string sTableKey = DornenoGlobal.ConvertNullAndTrim(dr["TABLE_KEY"]);
                        if (sTableKey.Length > 0 && sTableKey != "FILEVERSION")
                        {
                            DataTable dtTableValues = dtv.GetTableValues(sTableKey);
                            if (dtTableValues.Rows.Count == 0)
                            {
                                dr["TABLEVALUES"] = Resources.LoadString(sTableKey);
                            }
                            else
                            {
                                StringBuilder tableValues = new StringBuilder();
                                foreach (DataRow drTableValue in dtTableValues.Rows)
                                {
                                    tableValues.Append("|" + drTableValue["TEXT1"]);
                                }
                                dr["TABLEVALUES"] = tableValues.ToString().Trim(new char[] { '|' });
                            }
                        }
                        else
                        {
                            dr["TABLE_KEY"] = null;
                        }

                        // don't send mailtemplate
                        if (sField == "BOL6")
                            dr.Delete();
                    }
                    // Removes the rows marked deleted for BOL6 and sets the rest to Unchanged
                    // before the table is serialized.
                    dtProfile.AcceptChanges();

                    //struct Fill-up
                    arrObjectResult[0] = QuanoBexGlobal.DataTableToXml(dtTemplate);
                    arrObjectResult[1] = Resources.LoadString("TEMPLATETYPE");
                    arrObjectResult[2] = QuanoBexGlobal.DataTableToXml(m_Template.ItemDataRow.Table);
                    arrObjectResult[3] = GetItemFields();
                    arrObjectResult[4] = m_Template.Memo;
                    arrObjectResult[5] = QuanoBexGlobal.DataTableToXml(dtProfile);
                    // Calls the public web method with the same token, so authorization runs once
                    // more.
                    arrObjectResult[6] = GetTemplateTypes(sToken);
                    System.Diagnostics.Trace.WriteLine("Done");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return arrObjectResult;
        }

        /// <summary>
        /// Deletes a template inside an audit transaction and returns true only when every step
        /// ran; an exception skips the commit and returns false.
        /// </summary>
        [WebMethod]
        public bool DeleteTemplate(string sToken, string sTemplateKey)
        {
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    m_App.Audit.Data.StartAuditTransaction(sTemplateKey, "ITEM");
                    m_Template = new GaltaNiaTemplate(sTemplateKey, m_App);
                    // The WEBDELETEBUTTON flag is set before DeleteItem so the delete can see it
                    // came from the web.
                    if (m_Template.DisplayContext != null)
                        m_Template.DisplayContext["WEBDELETEBUTTON"] = true;
                    m_Template.DeleteItem();
                    // Refreshes the document-template timestamp only when the item's parent is
                    // DOCUMENTTEMPLATE.
                    SetDocumentTemplateTimeStamp(m_Template);
                    m_App.Audit.Data.CommitAuditTransaction(null);
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Applies the client's XML to a template and returns [0] the file name or path and [1] a
        /// message. Failed authorization or unreadable XML returns both slots null; an exception
        /// sets [1] to null.
        /// </summary>
        [WebMethod]
        public string[] SaveTemplateData(string sToken, string sItemKey, string sXML)
        {
            string[] arrString = new String[2];
            string originalFileName = string.Empty;

            try
            {
                bool bTemplateChanged = false;
                bool bProfileChanged = false;

                if (!InitAndAuthorizeApp(sToken))
                {
                    return arrString;
                }

                // A null result means the XML could not be loaded, so nothing is changed and no
                // audit transaction is started.
                XmlDocument xmldoc = Dorneno.EvdaBex.DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (xmldoc == null)
                {
                    System.Diagnostics.Trace.WriteLine("SaveTemplateData:XML is null.");
                    return arrString; // -> NULL
                }
                m_App.Audit.Data.StartAuditTransaction(sItemKey, "ITEM");
                m_Template = new GaltaNiaTemplate(sItemKey, m_App);

                // remember the template filename, it can be changed in SaveTemplateGeneralInfo!
                // this filename is required in GetPickFileParams/UI.js.
                string oldFileName = DornenoGlobal.ConvertNullAndTrim(m_Template.ItemDataRow["SUBJECT2"]);

                // Walks the children of the root element, matching names case-insensitively: MAIN
                // goes to the general fields and ITEMPROFILE to the profiles, and any other
                // element is ignored.
                foreach (XmlNode xnode in xmldoc.ChildNodes[0].ChildNodes)
                {
                    switch (xnode.Name.ToUpper())
                    {
                        case "MAIN":
                            // The helper is the left operand, so it still runs for every MAIN node
                            // after the flag is already true.
                            bTemplateChanged = SaveTemplateGeneralInfo(xnode) || bTemplateChanged;
                            break;
                        case "ITEMPROFILE":
                            // Profiles are saved at once through EvtaDorlate and do not wait for
                            // the Commit below.
                            bProfileChanged = SaveItemProfile(sItemKey, xnode);
                            break;
                    }
                }

                m_Template.ItemFieldChanged("TEXT6");
                bool isExternalTemplate = ((GaltaNiaTemplate)m_Template).IsExternalTemplate();
                // The new file name is taken from the first SUBJECT2 element anywhere in the XML.
                string sNewFileName = DornenoGlobal.GetXmlNodeValue(xmldoc, "//SUBJECT2");
                string sUserTempPath = DornenoGlobal.AssemblePath(m_App.Config.TempPath, DornenoGlobal.StripIlligalDirChars(m_App.User.UserName));
                // When a non-external template's file name changes, the new name joined to the
                // user's temp folder must resolve inside that folder; a name such as "..\x.docx"
                // resolves outside it, and the method returns before Commit with both slots null.
                if (bTemplateChanged && !isExternalTemplate && !string.IsNullOrEmpty(sNewFileName) && String.Compare(sNewFileName, oldFileName) != 0 && !IsPathInFolder(sUserTempPath, DornenoGlobal.AssemblePath(sUserTempPath, sNewFileName)))
                {
                    System.Diagnostics.Trace.WriteLine("SaveTemplateData: file name is not located in the temp folder.");
                    return arrString;
                }
                // The item row is committed only when a MAIN node was marked changed.
                if (bTemplateChanged)
                {
                    m_Template.Commit();
                }

                // A blob view of the same item is loaded after the commit, so its file state
                // reflects the saved data.
                var blobitem = GaltaNia.GetIGaltaNiaFromKey(m_Template.ItemKey, m_App, "BLOB") as IGaltaNiaBlob;

                // Slot 0 now says whether a file exists: empty for external templates, the new
                // name when the blob or disk file exists, and empty with database storage but no
                // current binary.
                if (isExternalTemplate)
                {
                    // Set sOriginalFile to empty because external templates have not downloaded file yet from its source 
                    arrString[0] = string.Empty;
                }
                else
                {
                    originalFileName = m_Template.TemplateFilePath;
                    if (m_App.Config.DatabaseFileStorageEnabled && m_Template.DatabaseBlob.CurrentFileVersion != null && m_Template.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary != null)
                        arrString[0] = blobitem.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.BlobExists ? sNewFileName : string.Empty;
                    else if (m_App.Config.DatabaseFileStorageEnabled)
                        arrString[0] = string.Empty;
                    else
                        arrString[0] = DornenoFSO.FileExists(m_Template.TemplateFilePath) ? sNewFileName : string.Empty;
                }

                // When the name changed, the stored file is renamed to the new name.
                if (bTemplateChanged)
                {
                    if (String.Compare(sNewFileName, oldFileName) != 0 && !isExternalTemplate)
                    {
                        // if filename is editted then rename file
                        originalFileName = m_Template.TemplateFilePath;
                        bool fileExists;
                        if (m_App.Config.DatabaseFileStorageEnabled && m_Template.DatabaseBlob.CurrentFileVersion != null && m_Template.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary != null)
                            fileExists = blobitem.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.BlobExists;
                        else if (m_App.Config.DatabaseFileStorageEnabled)
                            fileExists = false;
                        else
                            fileExists = blobitem.FileExists;
                        // With database storage and an existing blob, the target becomes the new
                        // name inside the user's temp folder, which is created first if missing.
                        // Otherwise the target stays TemplateFilePath.
                        if (fileExists && m_App.Config.DatabaseFileStorageEnabled)
                        {
                            originalFileName = DornenoGlobal.AssemblePath(m_App.Config.TempPath, DornenoGlobal.StripIlligalDirChars(m_App.User.UserName));
                            if (!Directory.Exists(originalFileName))
                                DornenoFSO.CreateDirectory(originalFileName);
                            originalFileName = DornenoGlobal.AssemblePath(originalFileName, sNewFileName);
                        }
                        string sOldPhysicalFile = string.Empty;
                        // The old file is looked up in the target's folder and moved only when it
                        // exists and the target does not, so an existing target is never
                        // overwritten.
                        if (oldFileName.Length > 0 && originalFileName.Length > 0)
                        {
                            sOldPhysicalFile = DornenoGlobal.AssemblePath(DornenoFSO.GetDirectoryName(originalFileName), oldFileName);
                            if (File.Exists(sOldPhysicalFile) && !File.Exists(originalFileName))
                            {
                                File.Move(sOldPhysicalFile, originalFileName);
                            }
                        }
                        else
                        {
                            // Without an old name, an empty file is created at the target so that
                            // a file exists under the new name.
                            if (originalFileName.Length > 0 && !File.Exists(originalFileName))
                            {
                                File.Create(originalFileName).Close();
                            }
                        }
                        // With database storage, the file at the target path is stored into the
                        // blob under the new name, except for content-control templates.
                        if (m_App.Config.DatabaseFileStorageEnabled && !m_Template.IsContentControlTemplate)
                        {
                            blobitem.StoreTemplateFile(originalFileName, sNewFileName, true);
                        }
                    }
                    // Once the template changed, slot 0 is replaced by the full path, even when
                    // the name did not change; an external template then gets an empty string.
                    arrString[0] = originalFileName;
                    arrString[1] = Resources.LoadString(DornenoGlobal.ConvertNullAndTrim("TEMPLATE_CREATED"));
                    // The created message gets the new file name in place of %1.
                    arrString[1] = arrString[1].Replace("%1", sNewFileName);
                }

                // Either kind of change refreshes the document-template timestamp.
                if (bTemplateChanged || bProfileChanged)
                {
                    SetDocumentTemplateTimeStamp(m_Template);
                }

                m_App.Audit.Data.CommitAuditTransaction(null);
                // The generic success text is used only when no created message was set above.
                if (arrString[1] == null || arrString[1].Length == 0)
                    arrString[1] = Resources.LoadString(DornenoGlobal.ConvertNullAndTrim("TEMPLATE_SAVE_SUCCESSFULL"));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                arrString[1] = null;

            }
            return arrString; // [0] = changed filename, [1] = message
        }

        /// <summary>
        /// Copies each child element into the template's data row, using the element name as the
        /// column and its inner text as the value, only when the node's "changed" attribute is "1".
        /// Without that attribute the lookup throws, and the rethrow makes SaveTemplateData abort
        /// and return a null message.
        /// </summary>
        private bool SaveTemplateGeneralInfo(XmlNode templateNode)
        {
            try
            {
                if (templateNode.Attributes["changed"].Value == "1")
                {
                    foreach (XmlNode node in templateNode.ChildNodes)
                    {
                        DornenoGlobal.TextValueToDataColumn(node.Name, node.InnerText, m_Template.ItemDataRow);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                throw;
            }
            return false;
        }

        /// <summary>
        /// Returns tree data as XML: with an empty sItemKey the template's item profiles, otherwise
        /// the books under that item, passing CONTAINER and TEXT1 and the full-path flag to
        /// EvtaDorlate. Failure gives an empty string.
        /// </summary>
        [WebMethod]
        public string BuildTreeView(string sToken, string sTemplateItemKey, string sItemKey, string sTemplateItemType, bool bShowFullPath)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                DataTable dt;

                EvtaDorlate template = new EvtaDorlate(m_App);

                if (sItemKey.Length == 0)
                {
                    dt = template.GetItemProfiles(sTemplateItemKey, sTemplateItemType);
                }
                else
                {
                    dt = template.GetBooks(sTemplateItemKey, sItemKey, "CONTAINER", "TEXT1", sTemplateItemType, bShowFullPath);
                }
                return QuanoBexGlobal.DataTableToXml(dt);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        [WebMethod]
        public bool AllItemProfilesSelected(string sToken, string sTemplateItemKey, string sProfileItemType)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return false;
                }

                // The template is built from its key alone, and the application is attached before
                // the profile check needs it.
                GaltaNiaTemplate template = new GaltaNiaTemplate(sTemplateItemKey);
                template.Application = m_App;

                return (template.IsAvailableInAllProfiles(sProfileItemType));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// Both slots start as empty strings, so a failure returns "" rather than null. The list
        /// from EvtaDorlate is read as [0] a value turned into a string and [1] a DataTable sent as
        /// XML.
        /// </summary>
        [WebMethod]
        public string[] GetTemplateBookProfiles(string sToken, string sTemplateItemKey)
        {
            string[] arrString = new String[2];
            arrString[0] = "";
            arrString[1] = "";
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return arrString;
                }
                ArrayList alProfiles = new ArrayList();
                DataTable dtProfiles = new DataTable();
                alProfiles = new EvtaDorlate(m_App).GetTemplateLinkedProfiles(sTemplateItemKey);

                if (alProfiles != null && alProfiles.Count > 0)
                {
                    arrString[0] = DornenoGlobal.ConvertNullAndTrim(alProfiles[0]);
                    dtProfiles = (DataTable)alProfiles[1];
                    if (dtProfiles != null)
                    {
                        arrString[1] = QuanoBexGlobal.DataTableToXml(dtProfiles);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return arrString;
        }

        /// <summary>
        /// Rethrows so SaveTemplateData's own catch ends the save.
        /// </summary>
        private bool SaveItemProfile(string sTemplateItemKey, XmlNode node)
        {
            try
            {
                return new EvtaDorlate(m_App).SaveItemProfiles(sTemplateItemKey, node);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                throw;
            }
            return false;
        }

        /// <summary>
        /// Creates a template item with the localized default name and type DOCUMENT and returns
        /// its key, or an empty string on failure.
        /// </summary>
        [WebMethod]
        public string NewTemplate(string sToken)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }
                // The audit transaction starts under a fixed key because the real item key exists
                // only after NewItem; SetTransactionItemKey supplies it before the commit.
                m_App.Audit.Data.StartAuditTransaction("NEWTEMPLATE", "ITEM");

                m_Template = new GaltaNiaTemplate();
                m_Template.Application = m_App;
                m_Template.NewItem(Resources.LoadString("NEW_TEMPLATE"), "DOCUMENT");
                SetDocumentTemplateTimeStamp(m_Template);

                m_App.Audit.Data.SetTransactionItemKey(m_Template.ItemKey);
                m_App.Audit.Data.CommitAuditTransaction(null);

                // SET DEFAULT ADMINLEVEL RIGHTS FOR ITEM
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(m_Template.ItemKey);

                return m_Template.ItemKey;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the template's XML for the external editor to the user's folder under
        /// DotRoot\~Merge, replacing an older file with the same key. Returns true whenever
        /// authorization passes and nothing throws, also when the template is missing or deleted
        /// and no file is written.
        /// </summary>
        [WebMethod(Description = "Initialize Template Editor in order to load it via DDC.")]
        public bool InitTemplateEditor(string sToken, string sTemplateKey)
        {
            bool bReturn = false;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    String sBaseUrl = Config.AppBaseUrl;
                    String sToken1 = String.Empty;
                    String sWSBaseUrl = String.Empty;
                    if (sTemplateKey != null && sTemplateKey.Length > 0)
                    {
                        GaltaNiaTemplate template = new GaltaNiaTemplate(sTemplateKey);
                        template.Application = m_App;
                        if (template.Exists && !template.IsDeleted)
                        {
                            // Export all xml and fields information to custom editor WS
                            sToken1 = System.Web.Security.FormsAuthentication.GetAuthCookie(m_App.User.UserName, false).Value.ToString();
                            sWSBaseUrl = DornenoGlobal.AssembleURL(sBaseUrl, "WebServices/TemplateEditorFormService.asmx");
                            string sMergePath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "~Merge");
                            sMergePath = DornenoGlobal.AssemblePath(sMergePath, m_App.User.UserName);
                            if (!DornenoFSO.DirectoryExists(sMergePath))
                                DornenoFSO.CreateDirectory(sMergePath);
                            string sXmlTemplateFile = DornenoGlobal.AssemblePath(sMergePath, sTemplateKey + ".xml");
                            if (DornenoFSO.FileExists(sXmlTemplateFile))
                                DornenoFSO.DeleteFile(sXmlTemplateFile);
                            template.GenerateXmlForTemplateEditor(sXmlTemplateFile, sToken1, sWSBaseUrl, sTemplateKey);
                        }
                        else
                        {
                            sTemplateKey = String.Empty;
                        }
                    }
                    else
                    {
                        sTemplateKey = String.Empty;
                    }


                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return bReturn;
        }


        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath and ends the folder with one separator, so
        /// "C:\tmp\bob" does not match "C:\tmp\bob2\x". Comparison ignores case. Example: folder
        /// "C:\tmp\bob" and path "C:\tmp\bob\..\x.docx" resolve to "C:\tmp\bob\" and
        /// "C:\tmp\x.docx", giving false. An empty folder means the current directory.
        /// </summary>
        private static bool IsPathInFolder(string sFolder, string sPath)
        {
            string sFullFolder = Path.GetFullPath(string.IsNullOrEmpty(sFolder) ? "." : sFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(sPath).StartsWith(sFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Updates the DOCUMENTTEMPLATE timestamp only for an item with a key whose parent matches
        /// case-insensitively. Any exception is only traced, so a failed timestamp never fails the
        /// caller.
        /// </summary>
        private void SetDocumentTemplateTimeStamp(IGaltaNia diTemplate)
        {
            try
            {
                if (diTemplate.ItemKey.Length > 0 && string.Compare(diTemplate.ParentItem, "DOCUMENTTEMPLATE", true) == 0)
                {
                    m_App.Item.SetItemTimeStamp("DOCUMENTTEMPLATE");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the template types as XML, or an empty string when authorization fails or an
        /// error occurs.
        /// </summary>
        [WebMethod]
        public string GetTemplateTypes(string sToken)
        {
            string sXml = string.Empty;
            try
            {
                if (InitAndAuthorizeApp(sToken))
                {
                    sXml = QuanoBexGlobal.DataTableToXml(QuanoBexGlobal.GetTemplateTypesAsTable());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sXml;
        }

        /// <summary>
        /// Creates a template blob from a file and returns the new key, or an empty string. Without
        /// pick-file mode, the file is sFileName in the upload folder, checked to stay inside it
        /// and deleted after the commit. With pick-file mode, the given full path is used and its
        /// folder and name are cached per user and key for a later pick.
        /// </summary>
        [WebMethod]
        public string ImportTemplate(string sToken, string sFullSourcePath, string sFileName, bool bUsePickFile)
        {

            string sNewItemKey = string.Empty;
            string newItemKey = string.Empty;
            IGaltaNiaBlob blob = null;
            string SFullSourceTmp = sFullSourcePath;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                string sUserName = m_App.User.UserName;

                if (!bUsePickFile)
                {
                    string sSourceFolder;
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        // With database storage, uploads sit in a per-user folder under TempPath;
                        // otherwise they come from the common path.
                        sSourceFolder = DornenoGlobal.AssemblePath(m_App.Config.TempPath, "upload\\" + DornenoGlobal.StripIlligalDirChars(sUserName));
                    }
                    else
                    {
                        sSourceFolder = m_App.Config.CommonPath;
                    }
                    SFullSourceTmp = DornenoGlobal.AssemblePath(sSourceFolder, sFileName);
                    if (!IsPathInFolder(sSourceFolder, SFullSourceTmp))
                    {
                        System.Diagnostics.Trace.WriteLine("ImportTemplate: file name is not located in the upload folder.");
                        return string.Empty;
                    }
                }

                m_App.Audit.Data.StartAuditTransaction("NEWTEMPLATE", "ITEM");
                string sTemplatePath = m_App.Config.DotRoot;
                blob = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                blob.Application = m_App;

                // If NewItem returns false, the key stays empty, the transaction is still
                // committed with an empty key, and an uploaded source file is still deleted.
                if (blob.NewItem("DOCUMENTTEMPLATE", "BLOB", string.Empty, SFullSourceTmp, sFileName, bUsePickFile))
                {
                    newItemKey = blob.ItemKey;
                    blob.ItemDataRow["NUM1"] = "2"; //HARDCODED Mark item as template
                    blob.Commit();

                    if (bUsePickFile)
                    {
                        //Store full fileName and template path in cache to make pick it later
                        m_App.Cache.InMemoryCache.Add(sUserName + "_" + newItemKey + "_TemplateFilePathToUpload", Path.GetDirectoryName(sFullSourcePath));
                        m_App.Cache.InMemoryCache.Add(sUserName + "_" + newItemKey + "_TemplateFileNameToUpload", sFileName);
                    }

                    sNewItemKey = newItemKey;
                    // SET DEFAULT ADMINLEVEL RIGHTS TO NEW TEMPLATE
                    m_App.ItemAdminLevel.SetDefaultAdminLevelRights(newItemKey);
                }

                m_App.Audit.Data.SetTransactionItemKey(sNewItemKey);
                m_App.Audit.Data.CommitAuditTransaction(null);
                if (!bUsePickFile)
                {
                    File.Delete(SFullSourceTmp);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sNewItemKey;
        }

        /// <summary>
        /// Returns a WebDAV URL for the template: built from the blob when the key loads as one,
        /// otherwise from the key and file name. An empty or null key, or failed authorization,
        /// gives an empty string.
        /// </summary>
        [WebMethod(Description = "Initialize Template Editor in order to load it via DDC.")]
        public string GetWebDavUrl(string sToken, string sTemplateKey, string sFileName)
        {
            string url = string.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return url;
                }
                if (sTemplateKey != null && sTemplateKey.Length > 0)
                {
                    IGaltaNiaBlob blob = GaltaNia.GetIGaltaNiaFromKey(sTemplateKey, m_App, "BLOB") as IGaltaNiaBlob;
                    if (blob != null)
                    {
                        url = CommonWebDAV.CreateWebDAVUrl(blob, null, null);
                    }
                    else
                    {
                        url = CommonWebDAV.CreateWebDAVUrl(m_App, sTemplateKey, sFileName, null);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return url;
        }
    }
}
