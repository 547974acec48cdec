/*
 * Builds BOOKDATA metadata profiles for containers and fills each container's metadata item from
 * case type data. CreateMetaDataProfile finds a container by key and gets a profile, either passed
 * in or built by CreateOrRestoreMetaDataProfile from mapping rows. It attaches a metadata book
 * with that profile, commits it, and records the keys through MappingField and AdminContainer.
 * SyncMetaDataItem reuses the container's metadata item or creates one under the hierarchical root
 * book. It caches external application and partner node lists in fields, has SaveMetaDataItemValue
 * write each mapped case attribute by field type, then commits. Exceptions are traced and
 * swallowed at every level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>
    /// The two XmlNodeList fields are the only state that changes after construction, and
    /// SaveMetaDataItemValue reads whatever the latest SyncMetaDataItem call left in them.
    /// </summary>
    internal class MetaData
    {
        /// <summary>
        /// Passed to every GaltaNia lookup, profile and description call, and read for
        /// Config.ZtcRootBookKey and DataConn.DbType.
        /// </summary>
        private App m_App;

        /// <summary>
        /// Replaced by SyncMetaDataItem whenever a case type document is given, and read for the
        /// Initiators, Subscribers and Handlers attributes. Without a document, the list from an
        /// earlier call stays.
        /// </summary>
        private XmlNodeList m_xnlExternalApplicationList;

        /// <summary>
        /// Replaced only when the new case type document has at least one CasetypePartnerCustomer,
        /// so a list from an earlier call can remain. It drives the JOINSamen prefix and the Chain
        /// partners value.
        /// </summary>
        private XmlNodeList m_xnlCasetypePartnerList;

        /// <param name="app"></param>
        public MetaData(App app)
        {
            // Both node lists stay null until SyncMetaDataItem runs with a case type document.
            this.m_App = app;
        }

        #region [Create MetaData Profile]
        /// <summary>
        /// This method is use to create Meta data profile.
        /// </summary>
        /// <param name="sDornenoContainerKey"></param>
        /// <param name="dtMappingXml"></param>
        /// <param name="sMappingFieldKey"></param>
        /// <param name="sProfileName"></param>
        /// <param name="sMetaDataProfileKey"></param>
        public void CreateMetaDataProfile(string sDornenoContainerKey, DataTable dtMappingXml, string sMappingFieldKey, string sProfileName, string sMetaDataProfileKey = "")
        {
            // Any failure in the lookup, profile, commit or key recording is only traced, so the
            // caller gets no signal and steps already committed stay in place.
            try
            {
                // The `as` cast gives null when the key does not resolve to a container, and then
                // the method does nothing.
                IGaltaNiaContainer pcContainerItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(
                    sDornenoContainerKey,
                    this.m_App,
                    "CONTAINER") as IGaltaNiaContainer;

                if (pcContainerItem != null)
                {
                    // Stays empty when the container has no metadata book, which makes
                    // CreateOrRestoreMetaDataProfile look the profile up by name instead of by
                    // key.
                    string sContainerProfileKey = string.Empty;
                    if (pcContainerItem.MetaDataBook != null)
                    {
                        sContainerProfileKey = pcContainerItem.MetaDataBook.ItemProfileKey;
                    }

                    // A caller-supplied profile key skips profile building and field mapping
                    // entirely; that key is attached as given.
                    if (string.IsNullOrEmpty(sMetaDataProfileKey))
                    {
                        // This returns an empty string if the profile step threw. Nothing is then
                        // created.
                        sMetaDataProfileKey = CreateOrRestoreMetaDataProfile(sContainerProfileKey, dtMappingXml, sProfileName);
                        if (string.IsNullOrEmpty(sMetaDataProfileKey))
                        {
                            return;
                        }
                    }

                    // Attaches or restores the metadata book with the chosen profile. The item key
                    // only exists after the Commit that follows, so the key recording must come
                    // after it.
                    pcContainerItem.CreateOrRestoreMetaDataBook(sMetaDataProfileKey);
                    pcContainerItem.Commit();
                    // After commit of Meta Data Book, Meta Data Item gets created and item key get generated.
                    // So save the Meta Data Item key into profile and don't replace already saved item key.
                    MappingField.AddorUpdateRootCaseAttribute(sMappingFieldKey, sMetaDataProfileKey);

                    // Compared case-insensitively with the configured root book key. Only that one
                    // container also gets its book item key stored under "rootmetadatabook".
                    if (pcContainerItem.MetaDataBook != null && string.Compare(pcContainerItem.ItemKey, this.m_App.Config.ZtcRootBookKey, true) == 0)
                    {
                        // Create rootmetadatabook, hence no need to store root metadata item key in profile whereas store both item key to 2 profile i.e. 1) case 2) root
                        MappingField.AddorUpdateRootCaseAttribute("rootmetadatabook", pcContainerItem.MetaDataBook.ItemKey);
                    }

                    // Add item to _bookdataitemprofile
                    AdminContainer.AddD5ItemToAdminContainer("_BOOKDATAITEMPROFILES", sMetaDataProfileKey, "ITEMPROFILE", this.m_App);
                }

            }
            catch (Exception ex)
            {
                // Swallowed after tracing, so a partial run leaves any committed container and
                // profile as they are.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// This method will create profile(For Master and Hirearchical Sub-Book) to be used in case of CreateOrRestoreMetaDataBook.
        /// </summary>
        /// <param name="sMetaDataProfileKey"></param>
        /// <param name="dtMappingXml"></param>
        /// <param name="sProfileName"></param>
        private string CreateOrRestoreMetaDataProfile(string sMetaDataProfileKey, DataTable dtMappingXml, string sProfileName)
        {
            // Stays empty if anything below throws, and CreateMetaDataProfile reads that empty key
            // as a signal to stop.
            string sMetadataProfileKey = string.Empty;
            try
            {
                DornenoProfile dpMetaDataProfile = new DornenoProfile(this.m_App, DornenoProfile.ProfileType.BOOKDATA);

                // An empty key means the container had no metadata book. FindByName then fills
                // sMetaDataProfileKey through out, and a found profile is loaded, otherwise a new
                // BOOKDATA profile is started. A non-empty key loads the container's own profile
                // directly.
                if (string.IsNullOrEmpty(sMetaDataProfileKey))
                {
                    if (DornenoProfile.FindByName(this.m_App, sProfileName, out sMetaDataProfileKey))
                    {
                        this.LoadMetadataProfile(sMetaDataProfileKey, dpMetaDataProfile);
                    }
                    else
                    {
                        dpMetaDataProfile.NewProfile("BOOKDATA");
                    }
                }
                else
                {
                    this.LoadMetadataProfile(sMetaDataProfileKey, dpMetaDataProfile);
                }

                // The form sequence counter rises only for rows shown in the form, in row order.
                // For example, rows A (shown), B (SHOWINFORM false) and C (shown) give A=0 and
                // C=1, while B keeps its earlier FormSequence.
                int i = 0;
                // With a null table no fields are touched, but the profile is still named and
                // committed.
                if (dtMappingXml != null)
                {
                    foreach (DataRow drMappingRow in dtMappingXml.Rows)
                    {
                        if (drMappingRow != null)
                        {
                            // Avoid Addition of sub fields.
                            string sMetaDataProfileItem = drMappingRow["target"].ToString();
                            // Fields are matched by the target name, so an existing field is
                            // reused and its settings overwritten. Two rows with the same target
                            // update one field twice: the last row wins, and a shown field uses up
                            // two sequence numbers.
                            DornenoField dfDornenoField = dpMetaDataProfile.FindField(sMetaDataProfileItem);
                            if (dfDornenoField == null)
                            {
                                // After AddField the field is fetched again through the indexer so
                                // that the following settings act on the profile's own field
                                // object.
                                dpMetaDataProfile.AddField(sMetaDataProfileItem, 50, 50, 100, true);
                                // Reloade Dorneno Field
                                dfDornenoField = dpMetaDataProfile[sMetaDataProfileItem, true];
                            }

                            // UsedLen changes only when the table has a SIZE column. A converted
                            // value of zero or below falls back to 100.
                            if (drMappingRow.Table.Columns.Contains("SIZE"))
                            {
                                dfDornenoField.UsedLen = DornenoGlobal.ConvertNullToInt32(drMappingRow["SIZE"]);
                                if (dfDornenoField.UsedLen <= 0)
                                {
                                    dfDornenoField.UsedLen = 100;
                                }
                            }

                            // Fields default to shown. Only the trimmed, case-insensitive text
                            // "false" hides them, so " FALSE " hides a field while "no", an empty
                            // value or a missing column leaves it shown.
                            bool bShowInForm = true;
                            bool bShowInList = true;
                            if (drMappingRow.Table.Columns.Contains("SHOWINFORM") && drMappingRow["SHOWINFORM"].ToString().Length > 0 && drMappingRow["SHOWINFORM"].ToString().Trim().ToLower() == "false")
                            {
                                bShowInForm = false;
                            }

                            if (drMappingRow.Table.Columns.Contains("SHOWINLIST") && drMappingRow["SHOWINLIST"].ToString().Length > 0 && drMappingRow["SHOWINLIST"].ToString().Trim().ToLower() == "false")
                            {
                                bShowInList = false;
                            }

                            dfDornenoField.ShowInForm = bShowInForm;
                            dfDornenoField.ShowInList = bShowInList;
                            // Every mapped field is made read-only, whatever the row says.
                            dfDornenoField.ReadOnly = true;
                            if (bShowInForm)
                            {
                                dfDornenoField.FormSequence = i++;
                            }

                            // The description and enDescription columns, like target, are read
                            // without a Contains check. A table without them throws here, which
                            // aborts the whole profile and returns an empty key.
                            dfDornenoField.SetDescription(DornenoGlobal.ConvertNullAndTrim(drMappingRow["description"]), "NL", this.m_App);
                            dfDornenoField.SetDescription(DornenoGlobal.ConvertNullAndTrim(drMappingRow["enDescription"]), "EN", this.m_App);
                        }
                    }
                }

                // The name is set after any load, so a profile found by key is renamed to
                // sProfileName.
                dpMetaDataProfile.ProfileName = sProfileName;
                dpMetaDataProfile.Commit();
                // Read only after Commit returns; if Commit throws, the method returns the empty
                // key.
                sMetadataProfileKey = dpMetaDataProfile.ProfileKey;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sMetadataProfileKey;
        }

        /// <summary>
        /// Load Metadata profile
        /// </summary>
        /// <param name="sMetaDataProfileKey"></param>
        /// <param name="dpMetaDataProfile"></param>
        private void LoadMetadataProfile(string sMetaDataProfileKey, DornenoProfile dpMetaDataProfile)
        {
            // The key must be set before Load, because Load acts on the profile identified by
            // ProfileKey.
            dpMetaDataProfile.ProfileKey = sMetaDataProfileKey;
            dpMetaDataProfile.Load();
        }
        #endregion

        #region [Sync MetaData And Save Values]

        /// <summary>
        /// This method will sync metadataitem which is saved in Meta data book
        /// for master book and hirearchical sub-book
        /// </summary>
        /// <param name="dicHierarchicalSubBook"></param>
        /// <param name="dtMappingXml"></param>
        /// <param name="xnCaseAttributesList"></param>       
        /// <param name="xdCaseType"></param>
        internal void SyncMetaDataItem(IGaltaNiaContainer dicHierarchicalSubBook, DataTable dtMappingXml, XmlAttributeCollection xnCaseAttributesList, XmlDocument xdCaseType)
        {
            try
            {
                // This fresh BOOKDATA object is used only when the container has no existing
                // metadata item; otherwise it is replaced by the existing item below.
                IGaltaNiaBookData diBookDataItem = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BOOKDATA") as IGaltaNiaBookData;

                // A missing or non-existing item is created under the metadata book of the
                // container's hierarchical root book. An existing item is reused as is.
                if (dicHierarchicalSubBook.MetaDataItem == null || !dicHierarchicalSubBook.MetaDataItem.Exists)
                {
                    IGaltaNiaContainer diMasterBook = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(
                        dicHierarchicalSubBook.HierarchicalRootBookKey,
                        this.m_App,
                        "CONTAINER") as IGaltaNiaContainer;

                    if (diBookDataItem != null)
                    {
                        diBookDataItem.Application = this.m_App;
                        diBookDataItem.MetaDataContainerItem = dicHierarchicalSubBook;
                        // Short-circuiting skips NewItem when the root book is missing. Either a
                        // missing root book or a false result from NewItem nulls the item, so
                        // nothing is saved or committed.
                        if (diMasterBook == null || !diBookDataItem.NewItem(diMasterBook.MetaDataBook.ItemKey, "BOOKDATA"))
                        {
                            diBookDataItem = null;
                            if (diMasterBook == null)
                            {
                                Trace.WriteLine("Root book is null: " + dicHierarchicalSubBook.HierarchicalRootBookKey);
                            }
                            else
                            {
                                Trace.WriteLine("Failed to create Metadata book for " + diMasterBook.MetaDataBook.ItemKey);
                            }
                        }
                        else
                        {
                            Trace.WriteLine("Metadata book with item key:" + diBookDataItem.ItemKey + "is created successfully");
                        }
                    }
                }
                else
                {
                    diBookDataItem = dicHierarchicalSubBook.MetaDataItem;
                }


                if (diBookDataItem != null)
                {
                    // The node lists are cached in fields before the save, because
                    // SaveMetaDataItemValue reads them from there rather than from a parameter.
                    if (xdCaseType != null)
                    {
                        this.m_xnlExternalApplicationList = xdCaseType.SelectNodes("CaseType/CaseTypeExternalApplications/CaseTypeExternalApplication");
                        // The absolute path used for the count and the relative path used for the
                        // assignment both start at the document node, so they select the same
                        // CasetypePartnerCustomer nodes.
                        if (xdCaseType.SelectNodes("/CaseType/CasetypePartnerCustomers/CasetypePartnerCustomer").Count > 0)
                        {
                            this.m_xnlCasetypePartnerList = xdCaseType.SelectNodes("CaseType/CasetypePartnerCustomers/CasetypePartnerCustomer");
                        }
                    }

                    // Save metadataitem values
                    this.SaveMetaDataItemValue(dtMappingXml, ref diBookDataItem, xnCaseAttributesList);

                    if (xdCaseType != null)
                    {
                        // The whole case type XML is stored with its schema and stylesheet names.
                        // Without a document, these properties keep whatever the item already
                        // held.
                        diBookDataItem.XmlData = xdCaseType.OuterXml;
                        diBookDataItem.XsdSchema = "ZtcCaseTypes.xsd";
                        diBookDataItem.XslFileName = "ZtcCaseTypes.xsl";
                    }

                    // Commits even when some mapping rows failed, since SaveMetaDataItemValue
                    // catches errors per row.
                    diBookDataItem.Commit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// To save all mapper values in metadata item.
        /// </summary>
        /// <param name="dtMappingXml"></param>
        /// <param name="diMetaDataBook"></param>
        /// <param name="xnCaseAttributesList"></param>
        private void SaveMetaDataItemValue(DataTable dtMappingXml, ref IGaltaNiaBookData diMetaDataBook, XmlAttributeCollection xnCaseAttributesList)
        {
            // A null mapping table throws at Rows and is traced here, after which SyncMetaDataItem
            // still commits the item.
            try
            {
                // Declared outside the loop so the per-row catch can trace it. A failure before
                // "source" is read shows the previous row's attribute name.
                string sCaseAttribute = string.Empty;
                foreach (DataRow drMappingRow in dtMappingXml.Rows)
                {
                    // Errors are caught per row, so one bad row leaves the other attributes to be
                    // written.
                    try
                    {
                        if (drMappingRow != null)
                        {
                            // Avoid Addition of sub fields.
                            sCaseAttribute = drMappingRow["source"].ToString();
                            string sMetaDataItem = DornenoGlobal.ConvertNullAndTrim(drMappingRow["target"]);
                            // Only on an ACCESS database is a FUNCTION target (matched
                            // case-insensitively) written to the DFUNCTION column instead.
                            if (string.Compare(sMetaDataItem, "FUNCTION", true) == 0 && this.m_App.DataConn.DbType == Db.DbProvider.ACCESS)
                            {
                                sMetaDataItem = "DFUNCTION";
                            }

                            string sCaseAttributeValue = Global.GetAttributeValue(xnCaseAttributesList, sCaseAttribute);
                            // Direction is converted only in exclusive document books, and
                            // Category only in decision books. Other book types keep the raw
                            // attribute value.
                            if (diMetaDataBook.MetaDataContainerItem.IsExclusiveDocumentBook && string.Compare(sCaseAttribute, "Direction", true) == 0)
                            {
                                // copy Direction from casetype as it is unless direction is not Admin Mulitple-Incoming then convert N(Niet Belanghebbende Incoming to I(incoming).
                                sCaseAttributeValue = Global.GetDocumentDirectionValue(sCaseAttributeValue);
                            }

                            // Support for niet belanghebbende/advies intake in case of decision book conversion to intake.
                            if (diMetaDataBook.MetaDataContainerItem.IsDecisionBook && string.Compare(sCaseAttribute, "Category", true) == 0)
                            {
                                sCaseAttributeValue = Global.GetDecisionCategoryValue(sCaseAttributeValue);
                            }

                            // The pipes make the match whole-name only, so "Initiators" matches
                            // and "Initiator" does not. Dropping the last character gives the
                            // singular form, such as "Initiators" to "Initiator", which names the
                            // flag attribute read on each external application node.
                            if ("|Initiators|Subscribers|Handlers|".IndexOf("|" + sCaseAttribute + "|") >= 0)
                            {
                                string sAttributeOfExternalApplication = sCaseAttribute.Remove(sCaseAttribute.Length - 1);
                                if (this.m_xnlExternalApplicationList != null && this.m_xnlExternalApplicationList.Count > 0)
                                {
                                    // Stays false when no application qualifies, and then the
                                    // value is left exactly as read, with no JOINSamen and no
                                    // trimming.
                                    bool bApplicationAdded = false;
                                    foreach (XmlNode itemNode in this.m_xnlExternalApplicationList)
                                    {
                                        // Read external applications whose scope is set to Casetype in Casetype Admin UI or Read external applications whose scope is not set  for backward compatibility
                                        // This will avoid setting of applications whose check box is checked
                                        if (Global.IsValidEntity(itemNode) && DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValueFromNode(itemNode, sAttributeOfExternalApplication, string.Empty)) != 0)
                                        {
                                            // A qualifying application is a valid entity whose
                                            // singular attribute converts to a non-zero integer.
                                            // Its first child node supplies the ApplicationCode
                                            // that is appended.
                                            XmlNodeList xndExternalApplications = itemNode.ChildNodes;
                                            if (xndExternalApplications != null)
                                            {
                                                string strScopeValue = string.Empty;

                                                // JOINSamen is considered only for Initiators and
                                                // Subscribers, never Handlers, and only when partner
                                                // nodes exist.
                                                if (this.m_xnlCasetypePartnerList != null && this.m_xnlCasetypePartnerList.Count > 0 && "|Initiators|Subscribers|".IndexOf("|" + sCaseAttribute + "|") >= 0)
                                                {
                                                    // Automatically add Same only if it is not set manually
                                                    // Check Starting text wit call setting
                                                    strScopeValue = !string.IsNullOrEmpty(sCaseAttributeValue) && sCaseAttributeValue.StartsWith("JOINSamen", StringComparison.OrdinalIgnoreCase) ? string.Empty : "JOINSamen,";
                                                }

                                                // For example, "X" with partners and applications A1
                                                // then B2 gives "JOINSamen,X,A1," and then, since it
                                                // now starts with JOINSamen, "JOINSamen,X,A1,B2,".
                                                // An empty start with A1 gives "JOINSamen,A1,".
                                                sCaseAttributeValue = strScopeValue + sCaseAttributeValue + (string.IsNullOrEmpty(sCaseAttributeValue) || sCaseAttributeValue.EndsWith(",") ? string.Empty : ",") + DornenoGlobal.GetAttributeValueFromNode(xndExternalApplications[0], "ApplicationCode", string.Empty) + ",";
                                                bApplicationAdded = true;
                                            }
                                        }
                                    }

                                    // This removes the trailing comma left after the last added
                                    // application.
                                    if (bApplicationAdded && !string.IsNullOrEmpty(sCaseAttributeValue))
                                    {
                                        sCaseAttributeValue = sCaseAttributeValue.Remove(sCaseAttributeValue.Length - 1);
                                    }
                                }
                                else
                                {
                                    // Support for MailSender and MailReceiver migration from DocumentServer where they are previously propogated to Book Level

                                    if (diMetaDataBook.ListFields.FindField(sMetaDataItem) != null)
                                    {
                                        string sExistingAttributeValue = DornenoGlobal.ConvertNullAndTrim(diMetaDataBook.ItemDataRow[sMetaDataItem]);
                                        // A blank stored value keeps the case type value; a
                                        // non-blank one replaces it.
                                        if (!string.IsNullOrEmpty(sExistingAttributeValue))
                                        {
                                            sCaseAttributeValue = sExistingAttributeValue;
                                        }
                                    }

                                    // Without applications, JOINSamen is prepended, with a comma when
                                    // a value follows, and only when it is not already there.
                                    if (this.m_xnlCasetypePartnerList != null && this.m_xnlCasetypePartnerList.Count > 0 && "|Initiators|Subscribers|".IndexOf("|" + sCaseAttribute + "|") >= 0)
                                    {
                                        // Automatically add Same only if it is not set manually
                                        // Check Starting text with call setting
                                        sCaseAttributeValue = string.IsNullOrEmpty(sCaseAttributeValue)
                                            ? "JOINSamen"
                                            : (sCaseAttributeValue.StartsWith("JOINSamen", StringComparison.OrdinalIgnoreCase) ? string.Empty : "JOINSamen,") + sCaseAttributeValue;
                                    }
                                }
                            }

                            // Matches only the exact name "Chain partners", including the space,
                            // and applies whenever a partner list is cached, even one left from an
                            // earlier call. The case attribute value is then replaced entirely, by
                            // an empty string when no names are found.
                            if ("|Chain partners|".IndexOf("|" + sCaseAttribute + "|") >= 0 && this.m_xnlCasetypePartnerList != null)
                            {
                                string sTempValue = string.Empty;
                                // Loop all CasetypePartnerCustomer node and get the attribute value.
                                foreach (object item in this.m_xnlCasetypePartnerList)
                                {
                                    XmlNode itemNode = (XmlNode)item;
                                    // Copied to a local because a foreach variable cannot be
                                    // passed by ref. Blank names are skipped, so "P1", " " and
                                    // "P2" give "P1,P2" after the TrimEnd.
                                    string sTempValue1 = DornenoGlobal.GetAttributeValue(ref itemNode, "Name");
                                    if (!string.IsNullOrWhiteSpace(sTempValue1))
                                    {
                                        sTempValue = sTempValue + sTempValue1 + ",";
                                    }
                                }
                                sCaseAttributeValue = sTempValue.TrimEnd(',');
                            }

                            // The column type comes from the target name. Targets of any type
                            // other than text, table, number or date are not written at all.
                            switch (App.ItemFieldType(sMetaDataItem))
                            {
                                case App.FieldType.TEXT:
                                case App.FieldType.TABLE:
                                    diMetaDataBook.ItemDataRow[sMetaDataItem] = DornenoGlobal.ConvertNullAndTrim(sCaseAttributeValue);
                                    break;
                                case App.FieldType.NUMBER:
                                    // A source ending in "term" (case-insensitive) with a target
                                    // starting with "NUM" (case-sensitive) and a blank value is
                                    // stored as DBNull rather than converted. Every other number
                                    // goes through ConvertNullToInt32.
                                    if (sCaseAttribute.ToLower().EndsWith("term") && sMetaDataItem.StartsWith("NUM")
                                        && string.IsNullOrWhiteSpace(sCaseAttributeValue))
                                    {
                                        diMetaDataBook.ItemDataRow[sMetaDataItem] = DBNull.Value;
                                    }
                                    else
                                    {
                                        diMetaDataBook.ItemDataRow[sMetaDataItem] = DornenoGlobal.ConvertNullToInt32(sCaseAttributeValue);
                                    }
                                    break;
                                case App.FieldType.DATE:
                                    // NOTE:: If the PublishedOn date comes in as UTC, store it as local time, like the other date fields.
                                    // Why this requirement:
                                    // Date saved as UTC and in Manager since metadata item is not refreshed while displaying so whichever date was received it must have got What DB has saved that is displayed.
                                    // But in case of PublishedOn due to mapping it has fetched from container only so local time still got saved.
                                    // To replicate such scenario it is required to have such logic
                                    if (string.Compare(sCaseAttribute, "PublishedOn", true) == 0)
                                    {
                                        bool isSucess = false;
                                        // isSucess is false when parsing fails, and then the
                                        // returned value is stored unchanged by the else branch.
                                        DateTime dtTempPublishedOn = DornenoDate.StringToDate(sCaseAttributeValue, ref isSucess);

                                        // Converting from the UTC zone leaves the ticks of an
                                        // Unspecified or Utc value unchanged, and DateTime.Compare
                                        // ignores Kind. So a successfully parsed value of those
                                        // kinds passes the test and is treated as UTC and shifted
                                        // to local time.
                                        var utcTime = TimeZoneInfo.ConvertTimeToUtc(dtTempPublishedOn, TimeZoneInfo.FindSystemTimeZoneById("UTC"));
                                        if (DateTime.Compare(dtTempPublishedOn, utcTime) == 0 && isSucess)
                                        {
                                            diMetaDataBook.ItemDataRow[sMetaDataItem] = dtTempPublishedOn.ToLocalTime();
                                        }
                                        else
                                        {
                                            diMetaDataBook.ItemDataRow[sMetaDataItem] = dtTempPublishedOn;
                                        }
                                    }
                                    else
                                    {
                                        // Every date attribute except PublishedOn is parsed by
                                        // DornenoGlobal.Parse, keyed by the target field name.
                                        diMetaDataBook.ItemDataRow[sMetaDataItem] = DornenoGlobal.Parse(sMetaDataItem, sCaseAttributeValue);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the row lands here, not only a missing attribute, and
                        // the row is then skipped.
                        Trace.WriteLine("CaseType Attribute " + sCaseAttribute + " not found in CaseType xml");
                        Trace.WriteLine(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion
    }
}
