/*
 * Represents a document item in the ITEM table. It lists the document's BLOB children through one
 * SQL builder, and destroys those blobs and certain child item types before destroying itself.
 * Commit is wrapped so that the organisational unit can be defaulted first and the sequence lock
 * updated afterwards. Several properties resolve template keys, the organisational unit, the
 * exclusive parent folder and the proposal state, caching results in the application's in-memory
 * or expiring cache under keys built from item, folder, profile or user. The address helpers parse
 * form field parser output into name/value lists, let contact values override address values, and
 * report which form fields differ from the current row. Most members catch exceptions, write them
 * to Trace and return a fallback instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Web;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaDocument : OGaltaNia,
		IGaltaNiaDocument
	{
		#region OGaltaNiaDocument constructors

        public OGaltaNiaDocument()
        {
        }

		public OGaltaNiaDocument(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaDocument(string sItemKey, App app) : base(sItemKey, app)
		{
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Get all blob items belonging to this document
		/// </summary>
		/// <returns></returns>
		public DataSet GetBlobItems()
		{
			// An empty type filter adds no SUBJECT2 condition, and non-scan blobs only are
			// returned, sorted by IT_SEQUENCE.
			return GetBlobItems("");
		}

		/// <summary>
		/// Get all blob items belonging to this document
		/// </summary>
		/// <returns></returns>
		public DataSet GetBlobItems(string sBlobItemType)
		{
			return GetBlobItems(sBlobItemType, false);
		}

		/// <summary>
		/// Get all blob items belonging to this document
		/// </summary>
		/// <returns></returns>
		public DataSet GetBlobItems(bool bIncludeScans, string sBlobKeys)
		{
			// Passes a non-null key list, so the query is restricted to those keys. An empty
			// sBlobKeys yields no rows rather than all rows.
			return GetBlobItemsInternal(string.Empty, bIncludeScans, string.Empty, false, sBlobKeys);
		}

		/// <summary>
		/// Get all blob items belonging to this document, optionally sorted using the given sortorder
		/// </summary>
		/// <returns></returns>
		public DataSet GetBlobItems(string sBlobItemType, bool bIncludeScans)
		{
			return GetBlobItems(sBlobItemType, bIncludeScans, string.Empty);
		}

		/// <summary>
		/// Get all blob items belonging to this document, optionally sorted using the given sortorder
		/// </summary>
		/// <returns></returns>
		public DataSet GetBlobItems(string sBlobItemType, bool bIncludeScans, string sSortOrder, bool bIncludeDeleted = false)
		{
			return GetBlobItemsInternal(sBlobItemType,bIncludeScans,sSortOrder,bIncludeDeleted);
		}

		/// <summary>
		/// Get all blob items belonging to this document, optionally sorted using the given sortorder.
		/// </summary>
		/// <returns></returns>
		private DataSet GetBlobItemsInternal(string sBlobItemType, bool bIncludeScans, string sSortOrder, bool bIncludeDeleted = false, string sBlobKeys = null)
		{
			// Builds one SQL string step by step: parent and BLOB type first, then the optional
			// scan, key, extension, applies-to, merge-status and deleted filters, and finally the
			// ORDER BY clause.
			string sSql = "SELECT ITEM_KEY, IT_SEQUENCE, SUBJECT1, SUBJECT2, TEXT1, TEXT8, BOL8, BOL9 "+
					",BOL1, ITEM_CREATED, ITEM_CREATED_BY, ITEMTYPE_KEY2 "+
					"FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND ITEMTYPE_KEY = 'BLOB'";

			// Scans are the blobs with BOL1 = '1'. Excluding them keeps rows whose BOL1 is '0' or
			// NULL, so a blob with no flag counts as a non-scan.
			if (!bIncludeScans)
				sSql += " AND (BOL1='0' OR BOL1 IS NULL)";

		    // The index hint passed to SqlQuery changes to ITEM_KEY only when an explicit key list
		    // is filtered on.
		    Index blobIndex = Index.ITEM_IDX5;
		    // A null key list means no key filter at all. An empty string adds the always-false
		    // 1=0, so the result is empty.
		    if (sBlobKeys != null)
		    {
                if (sBlobKeys.Length == 0)
                    sSql += " AND (1=0)";
                else
                {
                    // Keys are pipe separated, so "K1|K2" becomes two entries handed to the shared
                    // batch filter builder.
                    List<string> keys = new List<string>(sBlobKeys.Split('|'));
                    sSql += " AND " + DornenoGlobal.GetFilterQueryFromKeyBatch(keys, Application.DataConn.DbType, true);
                    blobIndex = Index.ITEM_KEY;
                }
            }

            if (sBlobItemType != null && sBlobItemType.Length>0)
            {
                // Each pipe-separated extension becomes one OR'ed LIKE test on the file name in
                // SUBJECT2. For "pdf|docx" on a non-Access database this gives UPPER(SUBJECT2)
                // LIKE '%.PDF' OR UPPER(SUBJECT2) LIKE '%.DOCX', wrapped in parentheses.
                string[] sa = sBlobItemType.Split('|');
                string sSub = string.Empty;
                for (int iPos = 0; iPos < sa.Length; iPos++)
                {
                    if (!sSub.Equals(""))
                        sSub += " OR ";
                    // On MS Access the column is compared without UPPER, and only the pattern is
                    // upper-cased.
                    if (Application.DataConn.DbType == DbProvider.MSAccess)
                    {
                        sSub += "SUBJECT2 LIKE " + Application.DataConn.SqlEncode("%." + sa[iPos].ToUpper());
                    }
                    else
                    {
                        sSub += "UPPER(SUBJECT2) LIKE " + Application.DataConn.SqlEncode("%." + sa[iPos].ToUpper());
                    }
                }
                sSql += " AND (" + sSub + ") ";
            }

			sSql += Application.Item.ItemAppliesToCond("BLOB");

			// Restrict the number of returned blobs	
			if(Application.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.MobileUpload || DornenoGlobal.ConvertNullToBool(DisplayContext["SKIPMERGEPENDINGFILE"]))
			{
				// Blobs whose merge-status column equals 1 are left out in mobile upload mode, or
				// when the display context asks to skip merge-pending files. NULL still passes.
				string colName = Application.Config.ConnectMergeStatusField;
				sSql += string.Format(" AND ({0} IS NULL OR {0} <> 1 )", colName);
			}

			if (!bIncludeDeleted)
				sSql += " AND ITEM_DELETED IS NULL";

			// The sort order is placed into the SQL as is, so it is accepted only if it consists
			// of letters, digits, underscore, dot, comma and whitespace. "SUBJECT1 DESC,
			// IT_SEQUENCE" passes. Anything containing a quote, parenthesis or semicolon, or an
			// empty or null value, falls back to IT_SEQUENCE.
			if(sSortOrder==null || sSortOrder.Length==0 || !Regex.IsMatch(sSortOrder, @"^[A-Za-z0-9_.,\s]+$")) 
				sSortOrder = "IT_SEQUENCE"; // This is the default sort order defined by the user.
			sSql += " ORDER BY " + sSortOrder;
			
			DataSet dsBlobItems = new DataSet();

            GetDataConn().SqlQuery(sSql, dsBlobItems, "ITEM", blobIndex);
			return dsBlobItems;
		}

        /// <summary>
        /// Delete all information for this document item and it's linked items
        /// </summary>
        public override void DeleteItem()
        {
            // The current time is formatted for the database by the connection and passed as the
            // timestamp to the string overload.
            DeleteItem(Application.DataConn.DateToSql(DateTime.Now, true));
        }

        /// <summary>
        /// Delete all information for this document item and it's linked items
        /// </summary>
        /// <param name="sTimeStamp"></param>
        [Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
		public override void DeleteItem(string sTimeStamp)
		{
            try
            {
                // Any failure of the base delete is only traced, so callers never see an exception
                // from this overload.
                base.DeleteItem(sTimeStamp);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
		}

        /// <summary>
        /// Put the changes made to the data in the datarow into the database.
        /// If the commit is the first after it being changed by another user the commit has to be rolled back.
        /// In such case an exception can be read in the GetLastCommitResult of the DornenoEventArgs.
        /// </summary>
        public override void Commit()
        {
            try
            {
                // The disposal background service commits directly, skipping both the
                // organisational unit defaulting and the lock update below.
                if (Application.AppId == "BACKGROUNDSERVICE_DISPOSAL")
                    base.Commit();
                else
                {
                    // The original and current IT_SEQUENCE are read before base.Commit, so the
                    // comparison afterwards uses the value the row had before this edit.
                    string sOldCharFilterValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE", DataRowVersion.Original]);
                    string sNewCharFilterValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]);

                    // An empty SALUTATION in a decision-making book is filled with the default
                    // unit's OU_CODE, but only when exactly one organisational unit exists. With
                    // zero or several units it stays empty.
                    if (Container.DecisionMakingDocumentBook && DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SALUTATION"]).Length == 0)
                    {
                        DataTable dtOrganizationalUnits = Application.Item.GetOrganizationalUnitTable(false, true);
                        if (dtOrganizationalUnits != null && dtOrganizationalUnits.Rows.Count == 1)
                        {
                            DataRowView drvDefaultOrg = Application.Item.GetDefaultOrganizationalUnit();
                            if(drvDefaultOrg != null)
                                ItemDataRow["SALUTATION"] = DornenoGlobal.ConvertNullAndTrim(drvDefaultOrg["OU_CODE"]);
                        }
                    }


                    base.Commit();

                    // The lock value is updated only when the sequence changed, compared
                    // case-insensitively. The old value is also passed converted to Int64.
                    if (String.Compare(sOldCharFilterValue, sNewCharFilterValue, true) != 0)
                    {
                        // Update the CHAR locks seq profile
                        Application.Lock.UpdateCharFilterLockValue(ParentItem, ItemType, sOldCharFilterValue, sNewCharFilterValue, Application.User.UserName, ItemKey, DornenoGlobal.ConvertNullToInt64(sOldCharFilterValue));
                    }
                }
            }
            catch(System.Exception e)
            {
                // A failed commit is traced and swallowed, so the caller continues as if it
                // succeeded.
                Trace.WriteLine(e);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Resolved from the URL field of the parent folder, or of DisplayContext["ParentKey"] when
        /// there is no parent. The result is cached per folder, item profile and user, an empty string included,
        /// so a rejected template is not looked up again until the cache is cleared.
        /// </summary>
        public override string DefaultTemplateKey
        {
            get
            {
                try
                {
                    // For a document, determine the DefaultTemplateKey from the item profile
                    string sFolderKey = ParentItem;
                    // The parent key from the display context is used only when the item itself
                    // has no parent. If neither exists, the getter returns an empty string without
                    // touching the cache.
                    if (sFolderKey == null || sFolderKey.Length == 0)
                        sFolderKey = DisplayContext["ParentKey"] as string;

                    if (sFolderKey != null && sFolderKey.Length > 0)
                    {
                        // For example folder F1, profile P2 and user u1 give the cache key
                        // "DefaultTemplate.F1.P2.u1".
                        string sKey = "DefaultTemplate." + sFolderKey + "." + ItemProfileKey + "." + Application.User.UserName;

                        // Check cache for DefaultTemplateKey
                        string sDefaultTemplateKey = (string)Application.Cache.InMemoryCache[sKey];
                        bool bProfiling = Application.Config.IsProfiling;

                        string sTrace = string.Empty;
                        if (sDefaultTemplateKey == null)
                        {
                            sDefaultTemplateKey = Application.Item.QueryField("URL", sFolderKey);
                            // A URL value shorter than two characters is returned as is, without
                            // being validated or cached, so it is queried again on the next read.
                            if (sDefaultTemplateKey.Length > 1)
                            {
                                OGaltaNiaTemplate dit = new OGaltaNiaTemplate(sDefaultTemplateKey, Application);
                                if (dit != null && dit.Exists)
                                {
                                    // Find the default template for this folder
                                    if (!dit.Rights.MayView)
                                    {
                                        if (bProfiling)
                                        {
                                            sTrace = string.Format("Default template with key: {0} does not have view access to user: {1}",
                                                                        sDefaultTemplateKey, Application.User.UserName);
                                        }
                                        sDefaultTemplateKey = string.Empty;
                                    }
                                    else if (!dit.IsAvailableInProfile(ItemProfileKey)
                                                && !dit.IsAvailableInBook(sFolderKey))
                                    {
                                        if (bProfiling)
                                        {
                                            sTrace = string.Format("Default template with key: {0} does not available for book key: {1} and item profile key: {2}",
                                                                        sDefaultTemplateKey, sFolderKey, ItemProfileKey);                                      
                                        }
                                        sDefaultTemplateKey = string.Empty;
                                    }
                                }
                                else
                                {
                                    if (bProfiling)
                                    {
                                        sTrace = string.Format("Default template does not exist: DefaultTemplateKey: {0}", sDefaultTemplateKey);
                                    }
                                    sDefaultTemplateKey = string.Empty;
                                }
                                // The resolved or emptied key is cached, so an empty string read
                                // back later is non-null and short-circuits the lookup.
                                Application.Cache.InMemoryCache[sKey] = sDefaultTemplateKey;
                                if (bProfiling)
                                {
                                    sTrace += Environment.NewLine + string.Format("DefaultTemplateKey: '{0}' and its stored in cache using cache-key: '{1}'", sDefaultTemplateKey, sKey);
                                }
                            }
                        }
                        else
                        {
                            if (bProfiling)
                            {
                                sTrace = string.Format("DefaultTemplateKey: '{0}' and its return from the cache data using cache-key: '{1}'", sDefaultTemplateKey, sKey);                              
                            }
                        }
                        // The trace text is built and written only while profiling is enabled, so
                        // in normal runs no message is produced.
                        if (bProfiling)
                        {
                            Trace.WriteLine(sTrace);                            
                        }

                        return sDefaultTemplateKey;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the lookup or the template checks end in the empty-string
                    // return below.
                    Trace.Write(ex);
                }
                return string.Empty;
            }

        }

        /// <summary>
        /// Resolves the template named in the form's DefaultTemplate() macro field. If that yields
        /// nothing, it falls back to DefaultTemplateKey.
        /// </summary>
        public override string LetterTemplateKey
        {
            get
            {
                // Check cache for LetterTemplateKey
                string sKey = "LetterTemplate." + ItemProfileKey + "." + Application.User.UserName;
                string sLetterTemplateKey = (string)Application.Cache.InMemoryCache[sKey];
                
                if (sLetterTemplateKey == null)
                {
                    sLetterTemplateKey = string.Empty;

                    // For a document, determine the DefaultTemplateKey from the item profile
                    DornenoField fldLetter = FormFields.GetMacroField("DefaultTemplate()");
                    // The cache is written only on the branch without a DefaultTemplate() macro
                    // field, storing an empty string there. When the field exists, the value is
                    // resolved on every read.
                    if (fldLetter != null)
                    {
                        string sTemplateName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[fldLetter.Field]);
                        if (sTemplateName.Length > 0)
                        {
                            IGaltaNiaTemplate ditLetter = OGaltaNiaTemplate.GetItemFromTemplateDescription(sTemplateName, "DOCUMENT", Application);
                            // The template found by its description is used only if the user may
                            // view it and it is available in this item's profile. Otherwise the
                            // key stays empty.
                            if (ditLetter != null && ditLetter.Rights.MayView && ditLetter.IsAvailableInProfile(ItemProfileKey))
                                sLetterTemplateKey = ditLetter.ItemKey;
                        }
                    }
                    else
                    {
                        Application.Cache.InMemoryCache[sKey] = sLetterTemplateKey;
                    }
                }
                // An empty letter key, whether cached or computed, is replaced by the folder-based
                // default template key.
                if (sLetterTemplateKey.Length == 0)
                    sLetterTemplateKey = DefaultTemplateKey;

                return sLetterTemplateKey;
            }
        }

        #endregion
		#region Public methods
		/// <summary>
		/// Deletes an item in the database folder, blobs first.
		/// </summary>
		public override bool DestroyItem()
		{
			bool bResult = false;
			try 
			{
				//First delete all blob items and on disk maindocs of this document
				DataSet blobItems = GetBlobItems(string.Empty, true, string.Empty, true);
				if(blobItems!=null && blobItems.Tables.Count>0 && blobItems.Tables[0].Rows.Count>0)
				{
					foreach(DataRow drBlobItem in blobItems.Tables[0].Rows)
					{
						string sBlobItemKey = DornenoGlobal.ConvertNullAndTrim(drBlobItem["ITEM_KEY"]);
						// A key that does not resolve to an IGaltaNiaBlob gives null here, and the
						// resulting exception aborts the loop and makes the whole destroy return
						// false.
						IGaltaNiaBlob idib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, Application, "BLOB") as IGaltaNiaBlob;
						idib.DestroyItem();
					}
				}

				// Probably there are still some child items like workflow items 
                DestroyChildItemsOfType("WORKFLOWINSTANCE");
                DestroyChildItemsOfType("ACTIVITY");
                DestroyChildItemsOfType("ADDRESS");
				
				bResult = true;
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			
			// Because of the && short-circuit, the base destroy of the document itself runs only
			// if all blob and child destruction above succeeded.
			return (bResult && base.DestroyItem());
		}

		/// <summary>
		/// Gets the complete set of scan blob items (not deleted) belonging to the parent.
		/// </summary>
		/// <returns></returns>
		public DataSet GetScanItems()
		{
			string sSql = string.Empty;

			// Selects exactly the rows that GetBlobItemsInternal drops when scans are excluded:
			// BOL1 = '1', not deleted, ordered by IT_SEQUENCE.
			sSql = "SELECT ITEM_KEY, IT_SEQUENCE, SUBJECT1, SUBJECT2, TEXT1, TEXT8, BOL8, BOL9 "+
				",BOL1, ITEM_CREATED, ITEM_CREATED_BY "+
				"FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND ITEMTYPE_KEY = 'BLOB' AND BOL1='1' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE";

			DataSet dsBlobItems = new DataSet();
			Application.DataConn.SqlQuery(sSql, dsBlobItems, "ITEM", Index.ITEM_IDX5); //ITEM_IDX5 is an "or" index usefull in this case for Oracle

			return dsBlobItems;
		}
		#endregion // internal
        #region Private methods

        /// <summary>
        /// Method to return the field values from the given formfieldparser result
        /// </summary>
        /// <param name="sItemFieldValues"></param>
        /// <returns></returns>
        private NameValueCollection GetFieldValueList(string sItemFieldValues)
        {
            NameValueCollection nvReturnList = null;
            try
            {
                // The input is a macro result followed by pipe-separated name=value pairs. For
                // "R|A=1|B=|A=" this yields A=1 and B="". The later empty A= does not overwrite
                // the earlier value.
                if (sItemFieldValues.Length > 0)
                {
                    //Remove the MacroResult of the formfieldparser. No need to give that back.
                    string sValuesOnly = string.Empty;
                    int iPos = sItemFieldValues.IndexOf('|');
                    // A pipe at index 0 or no pipe at all leaves sValuesOnly empty, so the method
                    // returns null rather than an empty collection.
                    if (iPos > 0)
                        sValuesOnly = sItemFieldValues.Substring(iPos + 1);

                    if (sValuesOnly.Length > 0)
                    {
                        nvReturnList = new NameValueCollection();

                        string[] saFieldValueList = sValuesOnly.Split('|');
                        foreach (string sKeyValuePair in saFieldValueList)
                        {
                            // Pairs without '=' or starting with '=' are skipped. Only the first
                            // '=' splits, so "X=a=b" gives key X and value "a=b".
                            if (sKeyValuePair.Length > 0 && sKeyValuePair.IndexOf('=') > 0)
                            {
                                iPos = sKeyValuePair.IndexOf('=');
                                string sKey = sKeyValuePair.Substring(0, iPos);
                                string sValue = sKeyValuePair.Substring((iPos + 1));
                                if (sKey.Length > 0)
                                {
                                    // An empty value is stored only if the key is new, so a
                                    // non-empty value is never replaced by an empty one, while a
                                    // later non-empty value wins.
                                    if (nvReturnList[sKey] == null || sValue.Length > 0)
                                        nvReturnList[sKey] = sValue;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return nvReturnList;
        }

        /// <summary>
        /// Merge the two lists with linked address and contact item field values into one.
        /// Contact item values replace overlapping address item values.
        /// </summary>
        /// <param name="nvAddressFields"></param>
        /// <param name="nvContactFields"></param>
        /// <returns></returns>
        private NameValueCollection ReplaceContactItemFieldValues(NameValueCollection nvAddressFields, NameValueCollection nvContactFields)
        {
            // Returns nvAddressFields itself, modified in place. If either list is null it is
            // returned unchanged.
            if (nvAddressFields != null && nvContactFields != null)
            {
                try
                {
                    foreach (string sFieldName in nvContactFields.AllKeys)
                    {
                        if (sFieldName.Length > 0)
                        {
                            // The indexer setter replaces all existing values of that name, so a
                            // contact value fully overrides the address value. Names absent from
                            // the address list are appended with Add.
                            if (nvAddressFields[sFieldName] != null) //Only existing fields are filled in by formfieldparser. To be sure the field exists in the document.
                                nvAddressFields[sFieldName] = nvContactFields[sFieldName];
                            else
                                nvAddressFields.Add(sFieldName, nvContactFields[sFieldName]);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc);
                }
            }
            return nvAddressFields;
        }

        /// <summary>
        /// Builds the field values of the given address item and lets values from the document's
        /// main linked contact override overlapping names. It returns null when the address yields
        /// no values.
        /// </summary>
        private NameValueCollection GetAddressContactFieldValues(string sAddressItemKey)
        {
            NameValueCollection nvReturnList = null;
            try
            {
                if (sAddressItemKey.Length > 0)
                {
                    //First get the address fields
                    string sItemFieldValues = this.FormFields.GetRelatedItemFieldValues(sAddressItemKey, "ADDRESS");

                    if (sItemFieldValues.Length > 0)
                        nvReturnList = GetFieldValueList(sItemFieldValues);

                    //Now Get the linked contact fields and replace any overlapping fields with values of the contact fields 
                    string sContactItemKey = this.MainLinkedItemKey("CONTACT");

                    if (sContactItemKey.Length > 0)
                    {
                        sItemFieldValues = this.FormFields.GetRelatedItemFieldValues(sContactItemKey, "CONTACT");
                        if (sItemFieldValues.Length > 0)
                        {
                            NameValueCollection nvLinkedContactFields = GetFieldValueList(sItemFieldValues);

                            // Contact values are merged only when both lists are non-empty. If the
                            // address list is null, the contact values are not used and null is
                            // returned.
                            if (nvLinkedContactFields != null && nvLinkedContactFields.Count > 0 &&
                                nvReturnList != null && nvReturnList.Count > 0)
                            {
                                nvReturnList = ReplaceContactItemFieldValues(nvReturnList, nvLinkedContactFields);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return nvReturnList;
        }

        /// <summary>
        /// Lists the form fields whose linked address or contact values differ from this row. The
        /// out string gets one "[Description:old-&gt;new]," entry per change, trailing comma
        /// included.
        /// </summary>
        public NameValueCollection GetUpdatedAddressData(out string sUpdatedAddressData)
        {
            NameValueCollection nvReturnList = null;
            sUpdatedAddressData = string.Empty;
            try
            {
                NameValueCollection nvAddressList = null;
                //First check if there already is an address item linked.
                string sLinkedItemKey = this.MainLinkedItemKey("ADDRESS");

                //if there is, check if the address has to be updated
                if (sLinkedItemKey.Length > 0)
                {
                    nvAddressList = GetAddressContactFieldValues(sLinkedItemKey);
                }
                else
                {
                    sLinkedItemKey = this.MainLinkedItemKey("CONTACT");

                    if (sLinkedItemKey.Length > 0)
                    {
                        //First get the address fields
                        string sItemFieldValues = this.FormFields.GetRelatedItemFieldValues(sLinkedItemKey, "CONTACT");
                        nvAddressList = GetFieldValueList(sItemFieldValues);
                    }
                }
                

                if(nvAddressList != null && nvAddressList.Count > 0)
                {
                    nvReturnList = new NameValueCollection();
                    foreach(string sFieldName in nvAddressList.AllKeys)
                    {
                        // Only names that are fields of this form are compared, so extra values
                        // from the parser are ignored.
                        if (sFieldName.Length > 0 && this.FormFields.Contains(sFieldName))
                        {
                            string sNewFieldValue = DornenoGlobal.ConvertNullAndTrim(nvAddressList[sFieldName]);
                            string sOldFieldValue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]);
                            // Values are compared case-insensitively, and new values beginning
                            // with "KEY_" are never reported. For example a City that is "utrecht"
                            // in the row and "Utrecht" from the address is not listed.
                            if (String.Compare(sNewFieldValue, sOldFieldValue, true) != 0 && !sNewFieldValue.StartsWith("KEY_"))
                            {
                                sUpdatedAddressData += "[" + this.FormFields[sFieldName, true].Description + ":" + sOldFieldValue + "->" + sNewFieldValue + "],";
                                nvReturnList.Add(sFieldName, sNewFieldValue);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            // Null when no address or contact values were found. An empty collection when values
            // exist but none differ.
            return nvReturnList;
        }

        public void UpdateFolderTabField(string sFolderKey, string sFolderTabKey)
        {
            string sNewValue = string.Empty;
            try
            {
                // The folder tab field is touched only when both keys are given, the form has a
                // %FOLDER_TAB% macro field, and the document's folder column matches the same
                // field of the given folder, compared case-insensitively.
                if (sFolderKey.Length > 0 && sFolderTabKey.Length > 0)
                {
                    DornenoField fldlFolderTab = FormFields.GetMacroField("%FOLDER_TAB%");
                    if (fldlFolderTab != null)
                    {
                        //first check test if it's the same folder
                        string sFolderField = string.Empty;
                        string sDocFolderKey = FolderTableField(out sFolderField);
                        if (sDocFolderKey.Length > 0 && sFolderField.Length > 0 && 
                            String.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sDocFolderKey]), Application.Item.QueryField(sFolderField, sFolderKey), true) == 0)
                        {
                            //Do the actual work
                            if (String.Compare(sFolderTabKey, "NONE", true) != 0)
                            {
                                sNewValue = Application.Item.QueryField("TEXT1", sFolderTabKey);
                            }

                            // Commit runs only when the value actually changes, avoiding a write
                            // and the commit side effects when nothing differs.
                            if (String.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow[fldlFolderTab.Field]), sNewValue, true) != 0)
                            {
                                ItemDataRow[fldlFolderTab.Field] = sNewValue;
                                Commit();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }


        #endregion

        /// <summary>
        /// Both parameters are ignored, and the trimmed SUBJECT1 is returned for every language and
        /// string type.
        /// </summary>
        public override string DornenoString(string sLanguage, string sStringType)
        {
            return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
        }

        private IGaltaNiaFolder m_diExclusiveParentFolderItem;
        public IGaltaNiaFolder ExclusiveParentFolderItem
        {
            get
            {
                
                try
                {
                    // Resolved once and kept in the field. A null result is not remembered, so a
                    // missing folder is looked up again on every read.
                    if (m_diExclusiveParentFolderItem == null && Container.IsExclusiveDocumentBook)
                    {
                        string sFolderKey = string.Empty;
                        // A folder key stored in the display context takes precedence over the
                        // FOLDERDOC1 relation lookup.
                        if (DisplayContext.Contains("ExclusiveParentFolderItem"))
                        {
                            sFolderKey = DisplayContext["ExclusiveParentFolderItem"] as string;
                        }
                        else
                        {
                            // AllowDeleted can include deleted folders only for app ids starting
                            // with "CONNECT-" or the continuous connect-events service. Every
                            // other app uses the plain lookup.
                            if (Application.AppId.StartsWith("CONNECT-", StringComparison.Ordinal) ||
                                String.Compare(Application.AppId, "CONTINUOUSBACKGROUNDSERVICE_CONNECTEVENTS", true) == 0)
                            {
                                if (AllowDeleted) //to also return the deletedfolders. i.e. in EDelete
                                {
                                    sFolderKey = Application.Item.GetRelParentKey(ItemKey, "FOLDER", "FOLDERDOC1", true);
                                }
                                else
                                    sFolderKey = Application.Item.GetRelParentKey(ItemKey, "FOLDER", "FOLDERDOC1");
                            }
                            else
                                sFolderKey = Application.Item.GetRelParentKey(ItemKey, "FOLDER", "FOLDERDOC1");
                        }

                        if (sFolderKey != null && sFolderKey.Length > 0)
                        {
                            m_diExclusiveParentFolderItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sFolderKey, Application, "FOLDER") as IGaltaNiaFolder;
                        }

                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                return m_diExclusiveParentFolderItem;
            }
        }

        public override void SetFormFieldProperties(DataRow drField, string sFieldName)
        {
            try
            {
                // The base properties are set first, so the cases below override whatever READONLY
                // or SHOW_IN_FORM values the base assigned.
                base.SetFormFieldProperties(drField, sFieldName);
                if (Container.IsExclusiveDocumentBook)
                {
                    switch (sFieldName)
                    {
                        case "TEXT2"://Leg draft and Leg valid
                            drField["READONLY"] = "1";
                            break;
                        case "SALUTATION"://Optional organisation fields
                            if (Container.DecisionMakingDocumentBook)
                            {
                                //First check if there are optional orgs to chose from. If there are less then 2 don't show the field;
                                //Since there is one showing the org is pointless
                                DataTable dtOrganizationalUnits = Application.Item.GetOrganizationalUnitTable(false, true);
                                // The organisation field is hidden when fewer than two units
                                // exist, since with zero or one unit there is no choice to make.
                                if (dtOrganizationalUnits == null || dtOrganizationalUnits.Rows.Count < 2)
                                {
                                    drField["SHOW_IN_FORM"] = "0";
                                }
                                // A visible field that is editable and already has a SALUTATION
                                // value becomes read-only, so once chosen the unit cannot be
                                // changed in the form.
                                if (DornenoGlobal.ConvertNullToBool(drField["SHOW_IN_FORM"]) && !DornenoGlobal.ConvertNullToBool(drField["READONLY"])
                                    && !String.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SALUTATION"])))
                                {
                                    //If a non readonly field is filled in. This is set to readonly, since in the CBS you cannot chose the required field.
                                    drField["READONLY"] = "1";
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        public bool IsExclusiveDocumentItem
        {
            get
            {
                try
                {
                    //Cache IsExclusiveDocumentItem because this resolves around the book and several tests and functions all test it. This would otherwise mean alot of calls to the DB
                    //But this only needs to be retrieved once
                    string sCacheKey = "IsExclDocItem" + ParentItem;
                    string sValue = Application.Cache.ExpiringCache[sCacheKey] as string;
                    // Values are stored as "1" or "0" strings, so a cached false is non-empty and
                    // is not recomputed. Only a missing entry triggers evaluation.
                    if (String.IsNullOrEmpty(sValue))
                    {
                        sValue = (Container != null && Container.IsExclusiveDocumentBook) ? "1" : "0";
                        Application.Cache.ExpiringCache[sCacheKey] = sValue;
                    }
                    return DornenoGlobal.ConvertNullToBool(sValue);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                return false;
            }
        }

        /// <summary>
        /// Determines the correct book to move the exclusivedocument to. Is used in CsvParser and FolderContentHandler
        /// </summary>
        /// <param name="difTargetFolder"></param>
        /// <param name="sSelectedTreeItem"></param>
        /// <param name="bHasTargetRight"></param>
        /// <returns></returns>
        public IGaltaNiaContainer GetExclusiveTargetBook(IGaltaNiaFolder difTargetFolder, ref string sSelectedTreeItem, ref bool bHasTargetRight)
        {
            IGaltaNiaContainer idecTargetBook = null;
            try
            {
                bHasTargetRight = true;
                // Defaults to the target container's root exclusive book, and to its hierarchical
                // root key as the selected tree item in a hierarchical book.
                idecTargetBook = difTargetFolder.Container.RootExclusiveDocumentBook;
                sSelectedTreeItem = difTargetFolder.Container.ItemKey;
                if(difTargetFolder.Container.IsHierarchicalBook)
                    sSelectedTreeItem = difTargetFolder.Container.HierarchicalRootBookKey;

                //Try to find the book in the available exclusive books with the same name as this books title in the origin folder book
                if (Container != null && Container.IsExclusiveDocumentBook)
                {
                    string sSearchString = DornenoGlobal.ConvertNullAndTrim(Container.ItemDataRow["TEXT1"]);

                    // The first exclusive book whose TEXT1 title equals this document's book
                    // title, ignoring case, replaces the default. Without a match the root book
                    // stays.
                    foreach (IGaltaNiaContainer difExclusiveTargetBook in difTargetFolder.Container.ExclusiveDocumentBooks.Values)
                    {
                        string sTitle = DornenoGlobal.ConvertNullAndTrim(difExclusiveTargetBook.ItemDataRow["TEXT1"]);
                        if (String.Compare(sSearchString, sTitle, true) == 0)
                        {
                            idecTargetBook = difExclusiveTargetBook;
                            break;
                        }

                    }
                }

                if (idecTargetBook != null)
                {
                    // The FOLDERDOC1 link to the target folder is created only if no relation
                    // exists yet, so repeated calls do not add duplicates.
                    if (!Application.Item.ItemRelExists(difTargetFolder.ItemKey, ItemKey))
                    {
                        this.LinkItemByKey(difTargetFolder.ItemKey, "FOLDERDOC1", true);
                    }

                    DisplayContext["MoveTo"] = DornenoGlobal.ConvertNullAndTrim(difTargetFolder.ItemDataRow["MARK"]);

                }
            }
            catch (Exception e)
            {
                // bHasTargetRight is set to true before any step that can throw, so it is true on
                // every return. When an exception occurs, the returned book may be null or the
                // default.
                Trace.WriteLine(e);
            }
            return idecTargetBook;
        }

        public bool IsDocumentOwner
        {
            get
            {
                // Uses a case-sensitive comparison of the creator with the current user name.
                if (String.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), Application.User.UserName) == 0)
                    return true;

                return false;
            }
        }

        public override string OrganizationalUnitId
        {
            get
            {
                string sReturnvalue = string.Empty;
                try
                {
                    // Cached per item key. Empty results are not cached, so they are recomputed on
                    // the next read.
                    string sCacheKey = "OUID_" + ItemKey;
                    sReturnvalue = Application.Cache.InMemoryCache[sCacheKey] as string;
                    if (sReturnvalue == null)
                    {
                        //Get the selected, only or first value
                        if (Container.DecisionMakingDocumentBook)
                        {
                            sReturnvalue = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SALUTATION"]);
                        }

                        DataTable dtOrganizationalUnits = Application.Item.GetOrganizationalUnitTable(false, true);
                        if (dtOrganizationalUnits != null)
                        {
                            // A stored unit code is looked up in upper case by OU_CODE and
                            // replaced by that row's ID. If no row matches, the code itself is
                            // returned.
                            if (dtOrganizationalUnits.Rows.Count > 0 && !string.IsNullOrWhiteSpace(sReturnvalue))
                            {
                                DataView dv = dtOrganizationalUnits.DefaultView;
                                dv.RowFilter = "OU_CODE=" + Application.DataConn.SqlEncode(sReturnvalue.ToUpper());
                                dv.Sort = "OU_CODE";
                                if (dv.Count > 0)
                                    sReturnvalue = dv[0]["ID"] as string;
                            }
                            else if (dtOrganizationalUnits.Rows.Count == 1)
                            {
                                sReturnvalue = dtOrganizationalUnits.Rows[0]["ID"] as string;
                            }
                        }
                        if(!string.IsNullOrEmpty(sReturnvalue))
                            Application.Cache.InMemoryCache[sCacheKey] = sReturnvalue;
                    }                    
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }

                return sReturnvalue;
            }
        }

        public bool ProposalCreated
        {
            get
            {
                bool bProposalCreated = false;
                try
                {
                    if (Application.Config.DecisionMakingEnabled)
                    {
                        //DisplayContext should not be used to store document data. This data is not updated when you decide to reload the treeview
                        string sCacheKey = "ProposalCreated" + ItemKey + Timestamp;
                        if (Application.Cache.ExpiringCache[sCacheKey] != null)
                        {
                            return DornenoGlobal.ConvertNullToBool(Application.Cache.ExpiringCache[sCacheKey]);
                        }

                        if (Container.DecisionMakingDocumentBook)
                        {
                            // A proposal counts as created only when TEXT5 is non-empty and
                            // ITEM_CREATED holds a value.
                            bProposalCreated = !String.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT5"])) &&
                                            !(ItemDataRow["ITEM_CREATED"] == System.DBNull.Value);
                        }

                        Application.Cache.ExpiringCache.Insert(sCacheKey, bProposalCreated);
                    }
                }
                catch (Exception e)
                {
                    Trace.Write(e);
                }
                return bProposalCreated;
            }
        }

        public string GetOURSINForItem()
        {
            string sRsin = string.Empty;
            string sOU = string.Empty;
            try
            {
                // The OU code comes from the document's own SALUTATION in a decision-making book,
                // and otherwise from the exclusive parent folder. A missing parent folder throws,
                // which is traced and yields an empty result.
                if (IsExclusiveDocumentItem)
                {
                    if (Container.DecisionMakingDocumentBook)
                    {
                        sOU = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SALUTATION"]);
                    }
                    else
                    {
                        sOU = DornenoGlobal.ConvertNullAndTrim(ExclusiveParentFolderItem.ItemDataRow["SALUTATION"]);
                    }

                    //If no default orgunit is found just get the first or only one for RSIN
                    sRsin = Application.Item.GetRsinFromOrganisationalUnitCode(sOU, false, false);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sRsin;
        }
    }
}
