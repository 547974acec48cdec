using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Xml;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;


namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// Summary description for CatchwordFormService. Contains methods for retrieving, creating, deleting and updating
    /// catchwords.
    /// </summary>
    [ScriptService()]
    [WebService(Namespace = "http://www.docsuite.example/QuanoBex/WebServices")]
    public class CatchwordFormService : System.Web.Services.WebService
    {
        private App m_App;

        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Intitializes and authorizes the _app object 
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <returns>success. </returns>
        private bool InitAndAuthorizeApp(string sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }




        /// <summary>
        /// Retrieves the tree of catchwords under the given catchwordkey. 
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sCatchwordKey">The catchword key</param>
        /// <param name="iLevel">the indenting level.</param>
        /// <returns>DataTable from catchwords and catchword child nodes, which can be displayed as tree.</returns>
        [WebMethod]
        public string GetCatchwordTree(string sToken, string sCatchwordKey, int iLevel, bool bIsAllowNewNode)
        {
            string sCatchwordOutput = "";

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return sCatchwordOutput;
                }

                DornenoCatchwordTerm catchwordTerm;
                string strGroupedNodeChar = string.Empty;

                // Level 1 keys come in two shapes: a plain catchword key, or a grouped-node key
                // built below. A grouped key skips this branch and is split apart further down, so
                // the two shapes never take the same path.
                if ((iLevel == 1) && (sCatchwordKey.StartsWith("GROUPEDNODE|") == false))
                {
                    DataTable dtCatchwordsAndChildNodes = new DataTable();

                    catchwordTerm = new DornenoCatchwordTerm(m_App, sCatchwordKey, iLevel);
                    if (catchwordTerm.GroupNodes)
                    {
                        // When the term groups its children, level 1 answers with one synthetic
                        // row per first letter instead of the real children. The client then
                        // expands each letter node on its own.
                        dtCatchwordsAndChildNodes = catchwordTerm.LoadGroupNodes(sCatchwordKey);
                        if (dtCatchwordsAndChildNodes != null)
                        {
                            // The client tree reads node text from TEXT1, so the group character
                            // is renamed into that column. The remaining columns mirror the shape
                            // of the ordinary branch rows, so the client can render both kinds of
                            // node the same way.
                            dtCatchwordsAndChildNodes.Columns["GRPCHAR"].ColumnName = "TEXT1";
                            dtCatchwordsAndChildNodes.Columns.Add("ITEM_KEY", typeof(string));
                            dtCatchwordsAndChildNodes.Columns.Add("IT_PARENT_KEY", typeof(string));
                            dtCatchwordsAndChildNodes.Columns.Add("HASCHILDREN", typeof(bool));
                            dtCatchwordsAndChildNodes.Columns.Add("CHECKED", typeof(bool));
                            dtCatchwordsAndChildNodes.Columns.Add("ISNEWNODE", typeof(bool));
                            dtCatchwordsAndChildNodes.Columns.Add("COUNTCHILDREN", typeof(int));
                            dtCatchwordsAndChildNodes.Columns.Add("CTW_LEVEL", typeof(int));
                            dtCatchwordsAndChildNodes.Columns.Add("SHOWCHECKBOX", typeof(bool));
                            dtCatchwordsAndChildNodes.Columns.Add("ISGROUPNODE", typeof(bool));
                            foreach (DataRow drow in dtCatchwordsAndChildNodes.Rows)
                            {
                                // Example: group char "A" under key "K1" gives
                                // "_0_GROUPEDNODE|A|K1". The level 1 else-branch splits this on
                                // '|' and takes index 1 as the character and index 2 as the parent
                                // key. Changing the separator or the field order here must be
                                // mirrored there.
                                drow["ITEM_KEY"] = "_0_GROUPEDNODE|" + DornenoGlobal.ConvertNullAndTrim(drow["TEXT1"]) + "|" + sCatchwordKey;
                                drow["IT_PARENT_KEY"] = sCatchwordKey;
                                // HASCHILDREN is forced to true so every letter node shows as
                                // expandable without counting its members.
                                drow["HASCHILDREN"] = true;
                                drow["CHECKED"] = false;
                                drow["ISNEWNODE"] = false;
                                drow["CTW_LEVEL"] = iLevel;
                                drow["SHOWCHECKBOX"] = false;
                                drow["ISGROUPNODE"] = true;
                            }

                            // Marks the added values as unchanged rows before the table is turned
                            // into XML.
                            dtCatchwordsAndChildNodes.AcceptChanges();
                        }

                        // When grouping applies, this return is final. Falling through would also
                        // add the plain children of the same key.
                        return QuanoBexGlobal.DataTableToXml(dtCatchwordsAndChildNodes);
                    }
                }
                else if ((iLevel == 1) && (sCatchwordKey.StartsWith("GROUPEDNODE|") == true))
                {
                    // Takes the group character from index 1 and the real parent key from index 2.
                    // The key must hold at least three '|' parts, otherwise indexing throws, the
                    // catch below traces it, and the client gets an empty string.
                    strGroupedNodeChar = sCatchwordKey.Split('|')[1];
                    sCatchwordKey = sCatchwordKey.Split('|')[2];
                }

                catchwordTerm = new DornenoCatchwordTerm(m_App, sCatchwordKey, iLevel);
                // An empty string means no grouping filter. A letter limits the loaded children to
                // that group.
                catchwordTerm.GroupedNodeChar = strGroupedNodeChar;

                if (catchwordTerm.CatchwordDatatable != null)
                {
                    DataTable dtCatchwordsAndChildNodes = new DataTable();
                    bool blnHasChildren = false;
                    string strCatchwordParent = "";
                    string strItemKey = "";
                    int iCountChildren = 0;

                    dtCatchwordsAndChildNodes = catchwordTerm.CatchwordDatatable;

                    dtCatchwordsAndChildNodes.Columns.Add("IT_PARENT_KEY");
                    dtCatchwordsAndChildNodes.Columns.Add("HASCHILDREN", typeof(bool));
                    dtCatchwordsAndChildNodes.Columns.Add("CHECKED", typeof(bool));
                    dtCatchwordsAndChildNodes.Columns.Add("ISNEWNODE", typeof(bool));
                    dtCatchwordsAndChildNodes.Columns.Add("COUNTCHILDREN", typeof(int));

                    foreach (DataRow dtCatchwordNode in dtCatchwordsAndChildNodes.Rows)
                    {
                        strCatchwordParent = "";
                        blnHasChildren = false;
                        iCountChildren = 0;
                        strItemKey = DornenoGlobal.ConvertNullAndTrim(dtCatchwordNode["ITEM_KEY"]);
                        iCountChildren = catchwordTerm.CountChildren(strItemKey);

                        // Every ordinary node is reported as expandable whatever CountChildren
                        // returned. The client gets the real count separately in COUNTCHILDREN.
                        blnHasChildren = true;

                        // CTW_PATH is a '|'-separated chain ending in the node itself, so the
                        // parent is the second-to-last part. Example: "R|P|C" has 3 parts and
                        // gives "P". A path with no '|' after its first character leaves the
                        // parent empty, which marks a root.
                        if (DornenoGlobal.ConvertNullAndTrim(dtCatchwordNode["CTW_PATH"]).IndexOf("|") > 0)
                        {
                            int iCount = DornenoGlobal.ConvertNullAndTrim(dtCatchwordNode["CTW_PATH"]).Split('|').Length;
                            if (iCount > 1)
                            {
                                strCatchwordParent = DornenoGlobal.ConvertNullAndTrim(dtCatchwordNode["CTW_PATH"]).Split('|')[iCount - 2];
                            }
                        }

                        dtCatchwordNode["HASCHILDREN"] = blnHasChildren;
                        dtCatchwordNode["IT_PARENT_KEY"] = strCatchwordParent;
                        dtCatchwordNode["CHECKED"] = false;
                        dtCatchwordNode["COUNTCHILDREN"] = iCountChildren;
                    }

                    sCatchwordOutput = QuanoBexGlobal.DataTableToXml(dtCatchwordsAndChildNodes);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a rejected token, reaches the client only as an empty
                // string. The details go to the trace only.
                Trace.WriteLine(ex);
            }

            return sCatchwordOutput;
        }

        /// <summary>
        ///  Retrieves the properties of given catchword. 
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sCatchwordKey">Key of catchword that needs to be retrieved. </param>
        /// <returns> Returns an array of strings containing ...</returns>
        [WebMethod]
        public string[] GetCatchwordProperties(string sToken, string sCatchwordKey)
        {
            // Fixed slots: 0 non-preferred, 1 related, 2 preferred, 3 scope note and description.
            // Any slot not reached stays null, for example when the token is rejected or an
            // exception is thrown.
            string[] properties = new string[4]; /*NonPreferreds, Related, PrefLabel*/

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return properties;
                }

                DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);
                DataTable dtNonPreferreds = new DataTable();
                DataTable dtRelated = new DataTable();
                DataTable dtPreferred = new DataTable();
                DataTable dtScopeNoteAndDesc = new DataTable();

                // These columns are thrown away when GetNonPrefferedTerms replaces the table
                // below.
                dtNonPreferreds.Columns.Add("CATCHWORDREL_KEY");
                dtNonPreferreds.Columns.Add("ITEM_KEY");
                dtNonPreferreds.Columns.Add("CTW_PATH");
                dtNonPreferreds.Columns.Add("CTW_DESC");
                dtNonPreferreds.Columns.Add("CTW_PATH_DESC");
                dtNonPreferreds.Columns.Add("CTW_LEVEL");

                DataRow drPreferred = catchwordTerm.GetPreferredTerm(sCatchwordKey);
                if (drPreferred != null)
                {
                    // The preferred row's ItemArray is copied by position, so these three columns
                    // must match the order and count of the values in the returned row.
                    dtPreferred.Columns.Add("CTW_DESC");
                    dtPreferred.Columns.Add("CTW_PATH_DESC");
                    dtPreferred.Columns.Add("CTW_KEY");
                    dtPreferred.Rows.Add(drPreferred.ItemArray);
                }

                dtNonPreferreds = catchwordTerm.GetNonPrefferedTerms(sCatchwordKey);
                dtRelated = catchwordTerm.GetRelatedTerms(sCatchwordKey);
                dtScopeNoteAndDesc = catchwordTerm.GetScopeNoteAndDesc(sCatchwordKey);

                // STATUS lets the client mark each row for the save. SaveCatchword later acts on
                // the client values "NEW" and "DELETED".
                AddStatusDataColumn(ref dtNonPreferreds);    // Adds a new column that keeps track of the status values: INSERT, DELETE, UNCHANGED
                AddStatusDataColumn(ref dtRelated);    // Adds a new column that keeps track of the status values: INSERT, DELETE, UNCHANGED

                properties[0] = QuanoBexGlobal.DataTableToXml(dtNonPreferreds);    // Creates XML string that can be passed over the browser
                properties[1] = QuanoBexGlobal.DataTableToXml(dtRelated);    // Creates XML string that can be passed over the browser
                properties[2] = QuanoBexGlobal.DataTableToXml(dtPreferred);    // Creates XML string that can be passed over the browser
                properties[3] = QuanoBexGlobal.DataTableToXml(dtScopeNoteAndDesc);

                return properties;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return properties;
        }




        /// <summary>
        /// Adds a new column that keeps track of the status values: INSERT, DELETE, UNCHANGED
        /// </summary>
        /// <param name="dt"></param>
        private void AddStatusDataColumn(ref DataTable dt)
        {
            // Throws if the table already has a STATUS column. Call it only once for each table.
            dt.Columns.Add("STATUS", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["STATUS"] = "UNCHANGED";
            }
        }


        /// <summary>
        /// Gets the path description and full path for the given catchword key.
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sCatchwordKey">The catchword key</param>
        /// <returns>array with path full path (index 0) and path description (index 1)</returns>
        [WebMethod]
        public string[] GetCatchwordPathDesc(string sToken, string sCatchwordKey)
        {
            // Both slots start empty so that callers get "" rather than null on rejection or
            // error.
            string[] arrCatchwordPathDesc = new string[2];
            arrCatchwordPathDesc[0] = "";
            arrCatchwordPathDesc[1] = "";

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return arrCatchwordPathDesc;
                }

                DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);
                arrCatchwordPathDesc = catchwordTerm.GetPathDesc(sCatchwordKey);

                if (arrCatchwordPathDesc == null)
                {
                    arrCatchwordPathDesc = new string[2];
                    arrCatchwordPathDesc[0] = "";
                    arrCatchwordPathDesc[1] = "";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return arrCatchwordPathDesc;
        }

        /// <summary>
        /// Saves (inserts, updates, deletes ) the catchword and its properties.
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sLanguage">unused.</param>
        /// <param name="sXML">XML containing the changes for the catchword: changes in the table CATCHWORD, changes in PREFERRED TERMS or RELATED TERMS or NON PREFERRED TERMS</param>
        /// <returns>True if the save was successful</returns>
        [WebMethod]
        public bool SaveCatchword(string sToken, string sLanguage, string sXML)
        {
            bool blnSaved = false;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return blnSaved;
                }

                XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);

                if (xmlDoc == null)
                {
                    Trace.WriteLine("SaveCatchword:XML is null.");
                    return blnSaved;
                }

                string sCatchwordKey = "";
                string sSelectedNodeKey = "";

                // Children are handled in document order and ITEM_KEY and SELECTEDNODE_ITEM_KEY
                // are only remembered as they come. They must come before CATCHWORD and the term
                // lists, or those handlers get empty keys. Unknown element names are ignored.
                foreach (XmlNode node in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "ITEM_KEY":
                            sCatchwordKey = node.InnerText;
                            break;
                        case ("SELECTEDNODE_ITEM_KEY"):
                            sSelectedNodeKey = node.InnerText;
                            break;
                        case ("CATCHWORD"):
                            UpdateCatchwordTable(sCatchwordKey, sSelectedNodeKey, node);
                            break;
                        case ("PREFERREDTERMS"):
                            UpdatePreferredTerms(sCatchwordKey, sSelectedNodeKey, "PREFERREDTERMS", node);
                            break;
                        case ("RELATEDTERMS"):
                            UpdatePreferredTerms(sCatchwordKey, sSelectedNodeKey, "RELATEDTERMS", node);
                            break;
                        case ("NONPREFERREDTERM"):
                            UpdateNonPreferredTerms(sCatchwordKey, sSelectedNodeKey, node);
                            break;
                    }
                }

                // True means every part was dispatched without error. The Update helpers trace
                // their own errors and rethrow them, so a failed part save reports false.
                blnSaved = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return blnSaved;
        }

        /// <summary>
        /// Updates the general catchword properties in the table CATCHWORD.
        /// </summary>
        /// <param name="sCatchwordKey">the catchword key</param>
        /// <param name="sSelectedNodeKey">the key of the selected tree node.</param>
        /// <param name="node">the XML node containing the general catchword properties</param>
        private void UpdateCatchwordTable(string sCatchwordKey, string sSelectedNodeKey, XmlNode node)
        {
            DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);

            string sCatchwordName = "";
            string sCatchwordDesc = "";
            string sScopeNote = "";
            string sObsolete = "";

            try
            {
                // Both UpdateCatchword calls and the path update below run inside one audit
                // transaction keyed on the catchword. If an exception is thrown before the commit,
                // it is traced and rethrown, and the transaction is never committed here.
                m_App.Audit.Data.StartAuditTransaction(sCatchwordKey, "CATCHWORD");

                XmlNode innerNode = node.SelectSingleNode("CATCHWORD_NAME");
                if (innerNode != null)
                {
                    sCatchwordName = innerNode.InnerText;
                }

                innerNode = node.SelectSingleNode("CTW_DESC");
                if (innerNode != null)
                {
                    sCatchwordDesc = innerNode.InnerText;
                }

                innerNode = node.SelectSingleNode("CTW_OBSOLETE");
                if (innerNode != null)
                {
                    sObsolete = innerNode.InnerText;
                }

                innerNode = node.SelectSingleNode("CTW_SCOPE_NOTE");
                if (innerNode != null)
                {
                    sScopeNote = innerNode.InnerText;
                }

                // Child path descriptions are rewritten from the new description of the selected
                // node before the catchword rows themselves are updated.
                catchwordTerm.UpdateChildNodesPathDesc(sSelectedNodeKey, sCatchwordDesc);

                // The selected node row gets the description and scope note. The catchword row
                // gets the name, with "0" in its fifth argument. Both rows share the obsolete
                // flag.
                catchwordTerm.UpdateCatchword(sSelectedNodeKey, "", sCatchwordDesc, "", "", "", sObsolete.ToString(), sScopeNote);
                catchwordTerm.UpdateCatchword(sCatchwordKey, "", sCatchwordName, "", "0", "", sObsolete.ToString(), "");

                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the preferred terms or the related terms. E.g. if a DataRow of the type PREFERRED TERM is changed or a new DataRow was created, updates the preferred term in database.
        /// </summary>
        /// <param name="sCatchwordKey">The catchword key</param>
        /// <param name="sSelectedNodeKey">The key of the selected tree node.</param>
        /// <param name="node">The XML definition / catchword definition of the node.</param>
        private void UpdatePreferredTerms(string sCatchwordKey, string sSelectedNodeKey, string sType, XmlNode node)
        {
            DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);

            string sCatchwordRefKey = "";
            string sStatus = "";

            try
            {
                // The key and status carry over between entries. An entry that lacks
                // CATCHWORDREL_KEY or STATUS reuses the value of the entry before it.
                foreach (XmlNode innerNode in node.ChildNodes)
                {
                    XmlNode subNode = innerNode.SelectSingleNode("CATCHWORDREL_KEY");
                    if (subNode != null)
                    {
                        sCatchwordRefKey = subNode.InnerText;
                        // A key for a row added on the client carries the prefix "NEW|". It is
                        // stripped so that only the stored key is sent on.
                        sCatchwordRefKey = sCatchwordRefKey.Replace("NEW|", "");
                    }

                    subNode = innerNode.SelectSingleNode("STATUS");
                    if (subNode != null)
                    {
                        sStatus = subNode.InnerText;
                    }

                    // Statuses other than "NEW" and "DELETED", including "UNCHANGED", cause no
                    // write. These term changes run without an audit transaction of their own.
                    if (sType == "PREFERREDTERMS")
                    {
                        if (sStatus == "NEW")
                        {
                            catchwordTerm.InsertPreferredTerm(sSelectedNodeKey, sCatchwordRefKey);
                        }
                        else if (sStatus == "DELETED")
                        {
                            catchwordTerm.DeletePreferredTerm(sCatchwordRefKey);
                        }
                    }
                    else if (sType == "RELATEDTERMS")
                    {
                        if (sStatus == "NEW")
                        {
                            catchwordTerm.InsertRelatedTerm(sSelectedNodeKey, sCatchwordRefKey);
                        }
                        else if (sStatus == "DELETED")
                        {
                            catchwordTerm.DeleteRelatedTerm(sCatchwordRefKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the non preferred term. E.g. if a DataRow of the type NON PREFERRED TERM is changed or a new DataRow was created,
        /// updates the non preferred term in database.
        /// </summary>
        /// <param name="sCatchwordKey">The catchword key</param>
        /// <param name="sSelectedNodeKey">The key of the selected tree node.</param>
        /// <param name="node">The XML definition / catchword definition of the node.</param>
        private void UpdateNonPreferredTerms(string sCatchwordKey, string sSelectedNodeKey, XmlNode node)
        {
            DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);

            string sRelKey = "";
            string sCtwKey = "";
            string sPrefLabel = "";

            try
            {
                XmlNode subNode;

                // This handler gets one NONPREFERREDTERM element per call. SaveCatchword calls it
                // once for each such sibling.
                XmlNode innerNode = node;

                subNode = innerNode.SelectSingleNode("CTW_KEY");
                if (subNode != null)
                {
                    sCtwKey = subNode.InnerText;
                }

                subNode = innerNode.SelectSingleNode("CTW_REL_KEY");
                if (subNode != null)
                {
                    sRelKey = subNode.InnerText;
                }

                subNode = innerNode.SelectSingleNode("CTW_PREFERRED_DESC");
                if (subNode != null)
                {
                    sPrefLabel = subNode.InnerText;
                }

                catchwordTerm.UpdateNonPreferredTerm(sSelectedNodeKey, sRelKey, sCtwKey, sPrefLabel);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the selected catchwords from the CATCHWORD table.
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sSelectedNodeKeys">The key of the catchwords that need to be deleted.</param>
        /// <returns>True if Deletion of the catchwords was successful</returns>
        [WebMethod]
        public bool DeleteCatchword(string sToken, string sSelectedNodeKeys)
        {
            bool blnDeleted = false;
            DornenoCatchwordTerm catchwordTerm;


            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return blnDeleted;
                }

                // The whole multi-delete is audited as one transaction under the fixed key
                // "DeleteCatchword", not under each deleted key.
                m_App.Audit.Data.StartAuditTransaction("DeleteCatchword", "CATCHWORD");

                catchwordTerm = new DornenoCatchwordTerm(m_App);
                catchwordTerm.DeleteMultipleCatchwords(sSelectedNodeKeys);
                // Set before the commit, but an exception thrown by the commit skips the return of
                // true, because the catch leaves the result as false.
                blnDeleted = true;

                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return blnDeleted;
        }

        /// <summary>
        /// Creates a new catchword in the CATCHWORD table.
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sParentKey">The parent key of the new catchword.</param>
        /// <param name="sTitle">The catchword title</param>
        /// <param name="sSelectedNodeKey">The node key of the selected node (clicked by the user)</param>
        /// <returns>Key of the newly added catchword term. </returns>
        [WebMethod]
        public string NewCatchwordTerm(string sToken, string sParentKey, string sTitle, string sSelectedNodeKey)
        {
            string sCatchwordKey = "";

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return string.Empty;
                }

                // The audit transaction is keyed on the parent, because the new key does not exist
                // until the insert below returns it.
                m_App.Audit.Data.StartAuditTransaction(sParentKey, "CATCHWORD");

                DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);
                sCatchwordKey = catchwordTerm.NewCatchwordTerm(sParentKey, sTitle, sSelectedNodeKey);

                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sCatchwordKey;
        }

        /// <summary>
        /// Gets the catchword root info (paret of the current catchword, and catchword key of the current catchword) for the given catchword key.
        /// </summary>
        /// <param name="sToken">unique to client session</param>
        /// <param name="sCatchwordKey">The catchword key</param>
        /// <returns>string array containing the number of parts of the tree (index[0]) and the key of the root part of the catchwords tree (index[1])</returns>
        [WebMethod]
        public string[] GetRootInfo(string sToken, string sCatchwordKey)
        {
            // Unlike GetCatchwordPathDesc, a rejected token returns this array with null slots,
            // not empty strings.
            string[] arrCatchwordPathDesc = new string[2];

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return arrCatchwordPathDesc;
                }

                DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);
                arrCatchwordPathDesc = catchwordTerm.GetRootInfo(sCatchwordKey);

                if (arrCatchwordPathDesc == null)
                {
                    arrCatchwordPathDesc = new string[2];
                    arrCatchwordPathDesc[0] = "";
                    arrCatchwordPathDesc[1] = "";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return arrCatchwordPathDesc;
        }

        [WebMethod]
        public string FetchCatchwordExistOfCTWDescription(string sToken, string sCTWDescription)
        {
            string sCatchwordKey = string.Empty;

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return sCatchwordKey;
                }

                DornenoCatchwordTerm catchwordTerm = new DornenoCatchwordTerm(m_App);
                // The result is empty both when no catchword matches and when authorization or
                // lookup fails.
                sCatchwordKey = catchwordTerm.GetCatchwordFromDescription(sCTWDescription);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sCatchwordKey;
        }
    }
}
