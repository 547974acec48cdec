using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias {

	public class OGaltaNiaContact : OGaltaNia, IGaltaNiaContact {
		private OGaltaNiaAddress m_itExtraAddressItem;
		private string[]          m_sExtraAddressFields;
		private string            m_sDefaultAddrTypeKey = string.Empty;
		private bool              m_bCreateExtraAddressItem;

		public OGaltaNiaContact() {

		}

		public OGaltaNiaContact(string sItemKey)
			: this(sItemKey, null) {

		}

		public OGaltaNiaContact(string sItemKey, Dorneno.DornenoApp.App app) 
			: base(sItemKey, app) {

		}

		public virtual void DeleteItem() {
			DateTime dtServerDateTime = DateTime.Now;
			UnlinkTrailingAddressesLinkedToMailingCodes();
			// Address timestamps are updated before the base delete, while the ADRCON1 relations
			// can still be read.
			UpdateItemsTimestamp("ADDRESS", "ADRCON1", true);
			base.DeleteItem(dtServerDateTime);
		}

		private void UnlinkTrailingAddressesLinkedToMailingCodes() {
			UnlinkTrailingAddressesLinkedToMailingCodes(string.Empty);
		}

		/// <summary>
		/// Removes mailing codes from this contact's addresses, but only where no other contact on
		/// the same address still holds that mailing code. An empty key covers every mailing code
		/// of this contact, and a non-empty key covers just that one.
		/// </summary>
		private void UnlinkTrailingAddressesLinkedToMailingCodes(string sMailingCodeItemKey) {
			try {
				DataSet rs = new DataSet("ITEMDS");
				if(Application.Config.ItemRelExtensionExist) {
					// This query must run while the CONTACTMAIL1 relation still exists.
					// UnlinkItemByKey therefore calls this method before the base unlink.
					string sSql = "SELECT CHILD_KEY , ITEMREL_EXTENSION_KEY FROM ITEMREL WHERE PARENT_KEY = "+Application.DataConn.SqlEncode(this.ItemKey) + " AND CHILD_TYPE = 'TABLECON' AND RELTYPE_KEY = 'CONTACTMAIL1'" + " AND ITEMREL_DELETED IS NULL";
					if(sMailingCodeItemKey.Length > 0) {
						sSql = sSql + " AND CHILD_KEY = "+Application.DataConn.SqlEncode(sMailingCodeItemKey);
					}
					
					Application.DataConn.SqlQuery(sSql, rs, "ITEM");
				}

				string[]   saAddressItemkeys = GetParentAddressItemkeys();
				if(rs != null && rs.Tables.Count > 0 && rs.Tables[0].Rows.Count > 0) {
					OGaltaNiaAddress itAddressItem = new OGaltaNiaAddress(string.Empty, Application);
					string sMailingCodeItemkey = string.Empty;
					string sAddressItemKey = string.Empty;
					foreach(DataRow drRow in rs.Tables[0].Rows) {
						sMailingCodeItemkey = DornenoGlobal.ConvertNullAndTrim(drRow["CHILD_KEY"]);
						string [] sAddressItemKeyArr;
						// An extension key names one specific address (its IT_PARENT_KEY). Without
						// one, every address linked to this contact is checked.
						if (DornenoGlobal.ConvertNullAndTrim(drRow["ITEMREL_EXTENSION_KEY"]).Length > 0) {
							sAddressItemKey = Application.Item.QueryField("IT_PARENT_KEY", DornenoGlobal.ConvertNullAndTrim(drRow["ITEMREL_EXTENSION_KEY"]));
							sAddressItemKeyArr = new string[] { sAddressItemKey };
						}
						else {
							sAddressItemKeyArr = saAddressItemkeys;
						}
						for (int j = 0; j < sAddressItemKeyArr.Length; j++) {
							sAddressItemKey = sAddressItemKeyArr[j];
							if(sAddressItemKey.Length > 0) {
								itAddressItem.ItemKey = sAddressItemKey;
								if(itAddressItem.Exists) {
									string[] RelatedContactKeys = itAddressItem.GetRelItemKeys("CONTACT", "ADRCON1", true);
									if(RelatedContactKeys != null && RelatedContactKeys.Length > 0)	{
										ArrayList AlRelatedContactKeys = new ArrayList(RelatedContactKeys);
										// This contact is taken out of the list so the count below
										// sees only the other contacts sharing the address.
										AlRelatedContactKeys.Remove(this.ItemKey);
										RelatedContactKeys = (string[])AlRelatedContactKeys.ToArray(typeof(string));
										bool bUnlink = true;
										// If this contact was the only one on the address, bUnlink
										// stays true and the mailing code is removed without a
										// query.
										if(RelatedContactKeys != null && RelatedContactKeys.Length > 0) {
											string sContactKeys = string.Empty;
											foreach(string sContactKey in RelatedContactKeys) {
												sContactKeys = sContactKeys + (sContactKeys.Length > 0 ? "," : "") + Application.DataConn.SqlEncode(sContactKey);
											}
											string sCntSql = "SELECT COUNT(PARENT_KEY) FROM ITEMREL";
											if(RelatedContactKeys.Length > 1) {
												sCntSql = sCntSql + " WHERE PARENT_KEY IN (" + sContactKeys + ")";
											}
											else {
												sCntSql = sCntSql + " WHERE PARENT_KEY = " + sContactKeys;
											}
											sCntSql = sCntSql + " AND CHILD_TYPE = 'TABLECON' AND RELTYPE_KEY = 'CONTACTMAIL1' AND CHILD_KEY = "+Application.DataConn.SqlEncode(sMailingCodeItemkey) + " AND ITEMREL_DELETED IS NULL";
											// A single remaining contact uses "=" and several use
											// "IN". For example, keys X and Y give "PARENT_KEY IN
											// ('X','Y')", after SqlEncode.
											bUnlink = (Application.DataConn.SqlFirstNum(sCntSql) == 0);
										}
										if(bUnlink) {
											itAddressItem.UnlinkItemByKey(sMailingCodeItemkey, "ADDRESSMAIL1", false);
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.Write(ex);
			}
		}

		public string DefaultAddressTypeKey {			
			get {
				// An empty string means the value is not loaded yet. Once set, it is cached for
				// the life of this object.
				if(m_sDefaultAddrTypeKey.Length == 0) {
					try {
						string sSql = "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY="+Application.DataConn.SqlEncode(this.ItemKey)+" AND CHILD_TYPE = 'ADDRESSTYPE' AND ITEMREL_DELETED IS NULL";
						m_sDefaultAddrTypeKey = Application.DataConn.SqlFirstString(sSql);
						// With no ADDRESSTYPE relation, BOL1 decides the value: true gives "P" and
						// false gives "Z".
						if(m_sDefaultAddrTypeKey.Length == 0) {
							if(DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"])) {
								m_sDefaultAddrTypeKey = "P";
							}
							else {
								m_sDefaultAddrTypeKey = "Z";
							}
						}
					}
					catch(Exception ex) {
						System.Diagnostics.Trace.WriteLine(ex);
					}
				}
				return m_sDefaultAddrTypeKey;
			}
			set {
				string sNewKey = value;
				string sOldKey = this.DefaultAddressTypeKey;
				try {
					if(!sNewKey.Equals(sOldKey)) {
						// "Z" and "P" are kept only in BOL1 and never as relations. Moving from a
						// real type to one of them removes the old CONTACTDEFAULTADDRTYPE link,
						// but no new link is made.
						if("|Z|P|".IndexOf("|"+sNewKey+"|") >= 0) {
							if("|Z|P|".IndexOf("|"+sOldKey+"|") < 0) {
								this.UnlinkItemByKey(sOldKey, "CONTACTDEFAULTADDRTYPE", false);
							}
							m_sDefaultAddrTypeKey = sNewKey;
						}
						else if(!sNewKey.Equals(sOldKey)) {
							this.UnlinkItemByKey(sOldKey, "CONTACTDEFAULTADDRTYPE", false);
							this.LinkItemByKey(sNewKey, "CONTACTDEFAULTADDRTYPE", false);
							m_sDefaultAddrTypeKey = sNewKey;
						}
					}
					// BOL1 is written even when the key has not changed: "0" only for "Z", and "1"
					// for "P" and every real type.
					this.ItemDataRow["BOL1"] = sNewKey.Equals("Z")? "0" : "1";
				}
				catch(Exception ex) {
					System.Diagnostics.Trace.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// sCntKeys is a '|'-separated list of contact keys, and this contact survives. For
		/// example, "A|B|C" on A builds the IN list 'B','C'. An empty string does nothing and
		/// returns true.
		/// </summary>
		public bool MergeContact(string sCntKeys) {
			string sSql = string.Empty;
			String sCntKeyToMerge = string.Empty;
			DataSet rsResult = new DataSet();
			try {
				if(sCntKeys.Length == 0) {
					return true;
				}

				string[] sMergeCntKeys = sCntKeys.Split('|');
				foreach(string sKey in sMergeCntKeys) {
					if(sKey != this.ItemKey) {
						sCntKeyToMerge = sCntKeyToMerge+(sCntKeyToMerge.Length>0?",":"")+Application.DataConn.SqlEncode(sKey);
					}
				}

				// May seem contradictory since we are going to a single contact-address view
				// but application will allow to merge/two contacts having two differnt Communication books
				if(Application.Config.AllowMultiConBook) {
					// Conflicting links are cleared before the per-contact moves below, so moved
					// relations do not clash with ones this contact already holds.
					RemoveClashedLinks(sCntKeys);
					foreach(string sKey in sMergeCntKeys) {
						// Fix for DDWEB-9474: Invalid link when using MSFTS multiple addresses per officer
						// Only move addresses when they are linked directy to the contact being merged
						// otherwise address re-parented to a contact not linked to this address
						MergeParentItems("ADDRESS", sKey);

						// Fix for DDWEB-13932: In contact card, changing the order of addresses to 
						// default does not work if case is not the default case.
						// Move Contact-Document/Folder/etc. relations with reltype_key
						// CONTACTDEFAULTADDRTYPE (Default addresstype) to the surviving contact
						MergeChildItemsPreserveSequence("DOCUMENT", sKey, true);
						MergeChildItemsPreserveSequence("FOLDER", sKey, true);
						MergeChildItemsPreserveSequence("LBCATALOG", sKey, true);

						// Fix for DDWEB-13958: In person card, it is wrong if you add an extra address  in this specific case:
						// You open a contact card to edit it. You close the contact card to get one card in the interface and you add a new address from this card (because you add an extra address, a contact and an address are created)
						// You open this contact and address together by clicking on the previous address.
						// You remove the extra address that was added before.
						// Close all cards. Open a contact. Merge the contact with the contact that created in the beginning.
						// The result is wrong: instead of an extra address, it is possible to edit a new empty address. But if the merged contact holds more than one address, the result will be the same ?! In this case is impossible to fetch the address linked to the old contact that still holds the address.

						MergeChildItemsPreserveSequence("ADDRESS", sKey, true);

						// Move default addresstype relations
						MergeChildItemsPreserveSequence("TABLECON", sKey, false);

						// Memos from each merged contact are added to the survivor before that
						// contact is deleted.
						AddMemoFromItem(sKey);					
					}
				}

				// Audit trail : Delete of a contact disregard the audit trail.  Fix for DDWEB-464 and DDWEB-900
				// preserving the transaction log when merging. We do not want to record the changes to
				// the itemrel table. 
				if(Application.DataConn.UndoTransactionInProgress) {
					// Undo statements are recorded before the UPDATE below, so that each one puts
					// a relation back to the PARENT_KEY it has now.
					string sUndoSql = "SELECT ITEMREL_KEY, PARENT_KEY FROM ITEMREL WHERE PARENT_KEY IN ("+sCntKeyToMerge+") AND ITEMREL_DELETED IS NULL";
					DataSet dsUndo = new DataSet();
					Application.DataConn.SqlQuery(sUndoSql, dsUndo, "ITEMREL");
					if(dsUndo.Tables.Count > 0) {
						foreach(DataRow dr in dsUndo.Tables[0].Rows) {
							string sItemRelKey = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]), true);
							string sParentKey = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]), true);
							sUndoSql = "UPDATE ITEMREL SET PARENT_KEY = " + sParentKey + " WHERE ITEMREL_KEY = "+sItemRelKey;
							Application.DataConn.AppendUndoTransaction(sUndoSql);
						}
					}
				}

				// Every live relation owned by the merged contacts is moved to this contact in one
				// statement.
				sSql = "UPDATE ITEMREL SET PARENT_KEY= "+Application.DataConn.SqlEncode(this.ItemKey)+" WHERE PARENT_KEY IN ("+sCntKeyToMerge+") AND ITEMREL_DELETED IS NULL";
				Application.DataConn.SqlExec(sSql);
				
				// Deletion comes last, after all relations have been moved, so they are not
				// removed together with the contacts.
				foreach(string sKey in sMergeCntKeys) {
					// Audit trail : Delete of a contact disregard the audit trail.  Fix for DDWEB-464 and DDWEB-900
					// preserving the transaction log when merging. We do not want to record the changes 
					// to contact.
					if(sKey != this.ItemKey) {
						Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application).DeleteItem();
					}
				}

				return true;
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine("MergeContact() - "+ex);
				// Any exception makes the merge report false. Statements already run are not
				// reversed here.
				return false;
			}
		}

		public virtual string ItemType {
			get { return "CONTACT"; }
			set { base.ItemType = value; }
		}

		public override void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent) {
			string sSql = string.Empty;
			long lSequence = 0;
			string sSql2 = string.Empty;
			try {
				if(string.Compare(sRelType, "CONTACTMAIL1", true) == 0) {
					UnlinkTrailingAddressesLinkedToMailingCodes(sItemKeyToUnlink);
				}

				base.UnlinkItemByKey(sItemKeyToUnlink, sRelType, bWasParent);

				// ddweb - 2970 unlinking address from contact. The address should be linked to the
				// confile undef file folder.
				// Contact links to CONFILEUNDEF
				if(string.Compare(sRelType, "ADRCON1", true) == 0 && Application.Config.AllowMultiConBook == false && 
					string.Compare(sItemKeyToUnlink, DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_PARENT_KEY"])) == 0)	{
					// now link this contact to CONFILEUNDEF
					sSql = Application.Item.FindParentItem(ItemKey, "ADDRESS", "ADRCON1", string.Empty);
					if(sSql.Length == 0)	{
						sSql = "CONFILEUNDEF";
					}
					// Under CONFILEUNDEF the sequence has no relation type. Under an address it
					// uses ADRCON1.
					lSequence = Application.Lock.GetNewSequence(sSql, "CONTACT",  
						string.Compare("CONFILEUNDEF", sSql, true) == 0 ? "" : "ADRCON1", 
						Application.User.UserName);

					// fix for DDWEB-5656 - CONFILEUNDEF marked as deleted when unlinking all addresses
					sSql2 = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sSql);
					if(string.Compare(sSql,"CONFILEUNDEF") == 0)	{
						// IT_SEQUENCE is reset only when the contact is placed in CONFILEUNDEF.
						sSql2 = sSql2 + " , IT_SEQUENCE = " + lSequence;
					}
					sSql2 = sSql2 + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
					int rRows = Application.DataConn.SqlExec(sSql2);
					// A BCONTACT relation to CONFILEUNDEF is added only after the ITEM row really
					// changed, which keeps the container link in step with IT_PARENT_KEY.
					if(rRows > 0 && string.Compare(sSql,"CONFILEUNDEF") == 0)	{
                            sSql2 = "INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, SEQUENCE, RELTYPE_KEY, PRIMARY_REL) VALUES ('" + Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID() + "','CONFILEUNDEF'," + Application.DataConn.SqlEncode(ItemKey) + ",'CONTAINER','CONTACT'," + lSequence + ",'BCONTACT',1)";
						Application.DataConn.SqlExec(sSql2);
					}
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/*
			Parameter  "BPrimaryRel" to identify whether this link is primary contact link to be last in the list - flgupdated on 16/08/2004
		*/

		public override void LinkItemByKey(string sItemKeyToLink, string sRelType, bool bLinkAsParent, long lSequence, bool bPrimaryRel) {
			string sSql = string.Empty;
			try {
				// This is the reverse of the unlink case. Linking an address to a contact that
				// sits in CONFILEUNDEF soft-deletes its BCONTACT relation and makes the address
				// its parent.
				base.LinkItemByKey(sItemKeyToLink, sRelType, bLinkAsParent, lSequence, bPrimaryRel);
				// if multiple Communication book (INTEKB) is not allowed
				// Remove links to CONFILEUNDEF
				if(string.Compare(sRelType, "ADRCON1", true) == 0 && !Application.Config.AllowMultiConBook && 
					string.Compare(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["IT_PARENT_KEY"]), "CONFILEUNDEF") == 0)	{
					// first disconnect the relation
					sSql = "UPDATE ITEMREL SET ITEMREL_DELETED = " + Application.DataConn.DateToSql(DateTime.Now, true) + " WHERE PARENT_KEY = 'CONFILEUNDEF' AND ITEMREL_DELETED IS NULL" +
						" AND RELTYPE_KEY = 'BCONTACT' AND CHILD_KEY = " + Application.DataConn.SqlEncode(ItemKey);
					// The parent is changed only if a live BCONTACT relation was actually closed.
					if(Application.DataConn.SqlExec(sSql) > 0)	{
						// now link this contact to new parent key
						sSql = "UPDATE ITEM SET IT_PARENT_KEY = " + Application.DataConn.SqlEncode(sItemKeyToLink) + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ItemKey);
						Application.DataConn.SqlExec(sSql);
					}
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		public string[] GetParentAddressItemkeys() {			
			return this.GetRelItemKeys("ADDRESS", "ADRCON1", false, Application.Item.ItemArchivedCond("ADDRESS", "I"));
		}

		public override	void Commit() {
			try {
				// The original SURNAME has to be read before base.Commit, which can replace the
				// original row version.
				string sOldSurname = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SURNAME", DataRowVersion.Original]);
				string sNewSurname = DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SURNAME"]);
				bool bRenamed = string.Compare(sOldSurname, sNewSurname, true) != 0;
				if(bRenamed) {
					Application.Lock.UpdateCharFilterLockValue(this.ParentItem, this.ItemType, sOldSurname, sNewSurname, Application.User.UserName, this.ItemKey, DornenoGlobal.ConvertNullToInt64(this.ItemDataRow["IT_SEQUENCE"]));
				}
				base.Commit();
				
				UpdateItemsTimestamp("ADDRESS", "ADRCON1", true);
				// With "Z", the extra address item is not committed.
				if(m_itExtraAddressItem!= null && GetCurrentExtraAddressType() != "Z") { 
					m_itExtraAddressItem.DisableUpdateLinkedMathMacros = true;
					m_itExtraAddressItem.Commit();
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		public bool UsePrivateAddress {
			get {
				bool bUsePrivateAddress = false;
				try {
					if(this.Exists) {
						bUsePrivateAddress = DornenoGlobal.ConvertNullToBool(this.ItemDataRow["BOL1"]);
					}
				}
				catch (Exception ex) {
					System.Diagnostics.Trace.WriteLine(ex);
				}
				return bUsePrivateAddress;
			}
		}
	
		public IGaltaNiaAddress ExtraAddressItem {
			get { return m_itExtraAddressItem; }
		}
		
		/// <summary>
		/// This returns true only when contact-book address type selection is on for the parent. In
		/// every other case it returns false, even after a successful base fetch.
		/// </summary>
		protected override bool FetchItemData() {
			try {
				if(base.FetchItemData()) {
					if(!DornenoGlobal.ConvertNullToBool(this.DisplayContext["NoAddressFields"])) {
						if(Application.Config.ShowContactBookAddressTypeSelection(this.ParentItem)) {
							string sAddressItemKey = string.Empty; 
							// A WindowName in the display context marks a contact search.
							bool bIsContactSearch = this.DisplayContext["WindowName"] != null;
							if(bIsContactSearch) {
								sAddressItemKey =  this.GetExtraAddressItemKey(Application.User.DefaultAddressType);
							}
							else {
								switch(GetCurrentExtraAddressType()) {
									case "P":
										// "P" means the address data lives on the contact itself,
										// so no separate address item is loaded.
										sAddressItemKey = this.ItemKey;
										break;
									case "Z":
										if(this.DisplayContext["MergedAddressKey"] != null) {
											sAddressItemKey = this.DisplayContext["MergedAddressKey"].ToString();
										}
										else {
											sAddressItemKey = GetFirstLinkedAddressItem();
										}
										break;
									default:
										sAddressItemKey = Application.Item.GetDefaultAddressKey(DornenoGlobal.ConvertNullAndTrim(this.ItemKey));
										break;
								}
							}

							if(sAddressItemKey.Length > 0) {
								m_itExtraAddressItem = null;
								// When the resolved key is the contact's own key,
								// m_itExtraAddressItem stays null and the extra fields are left as
								// the contact holds them.
								if(string.Compare(ItemKey, sAddressItemKey, true) != 0) {
									m_itExtraAddressItem = new OGaltaNiaAddress(sAddressItemKey, Application);
								}

								if(Application.Item.ExtraAddressFields.Length > 0) {
									m_sExtraAddressFields = Application.Item.ExtraAddressFields.Split(',');
									if(m_sExtraAddressFields.Length > 0) {
										foreach(string s in m_sExtraAddressFields) {
											string sFldName = DornenoGlobal.ConvertNullAndTrim(s);
											if(m_itExtraAddressItem == null) {
												// Fix for DDWEB-8454: Contact search brings up empty results when using extra address field
												if(bIsContactSearch) {
													if(string.Compare(Application.User.DefaultAddressType, "Z") == 0) {
														this.ItemDataRow[sFldName] = System.DBNull.Value;
													}
												}
											}
											else if(this.ItemDataRow.Table.Columns.Contains(sFldName) &&
												m_itExtraAddressItem.ItemDataRow != null &&
												m_itExtraAddressItem.ItemDataRow.Table.Columns.Contains(sFldName)) {
												// Extra address fields are copied from the address
												// row into the contact row for display. Only columns
												// present in both rows are copied.
												this.ItemDataRow[sFldName] = m_itExtraAddressItem.ItemDataRow[sFldName];
											}
										}
									}
								}
							}
							return true;
						}
					}
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}

		private string GetCurrentExtraAddressType() {
			string sReturn = Application.User.DefaultAddressType;
			// While an edit form is being saved, the user's default address type is used instead
			// of the contact's own.
			if(!DornenoGlobal.ConvertNullToBool(this.DisplayContext["EditFormSave"])) {
				sReturn = this.DefaultAddressTypeKey;
			}
			return sReturn;
		}

		// we need the restriction for now
		// otherwise WriteDetailsForm() will try to populate extra addresss item master fields with
		// empty data. Causing in empty fields. for example : address/city/zip/country fields
		private string GetFirstLinkedAddressItem() {
			try {
				string[] sAddressKeys = this.GetParentAddressItemkeys();
				if(sAddressKeys != null && sAddressKeys.Length >0) {
					return sAddressKeys[0];
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.Write(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Every path, including a failure, falls back to the contact's own key. For "Z" with no
		/// linked address, the contact's own key is also returned.
		/// </summary>
		public string GetExtraAddressItemKey(string sAddressTypeKey) {
			try {
				switch(sAddressTypeKey) {
					case "P":
						return this.ItemKey;
					case "Z":
						string sItemKey = this.GetFirstLinkedAddressItem();
						if(sItemKey.Length == 0) {
							return this.ItemKey;
						}
						return sItemKey;
					default:
						return Application.Item.GetExtraAddressKeyFromContact(this.ItemKey, sAddressTypeKey , this.CreateExtraAddressItemOnAbsence);
				}
			}
			catch(Exception ex){
				System.Diagnostics.Trace.Write(ex);
			}
			return this.ItemKey;
		}

		/// <summary>
		/// Edited extra fields are moved to the address item, and the contact column is reset to
		/// its original value, so the contact's UPDATE does not write them as changes.
		/// </summary>
		protected internal override string GetUpdateSQL() {
			try {
				if(m_sExtraAddressFields != null && m_sExtraAddressFields.Length >0) {
					bool bIsContactSearch = this.DisplayContext["WindowName"] != null;
					foreach(string s in m_sExtraAddressFields) {
						string sFldName = DornenoGlobal.ConvertNullAndTrim(s);
						if(m_itExtraAddressItem != null ) {
							// set new value to addressitem and reset writtenby column value to original
							if(this.ItemDataRow.Table.Columns.Contains(sFldName)) {
								m_itExtraAddressItem.ItemDataRow[sFldName] = this.ItemDataRow[sFldName];
								this.ItemDataRow[sFldName] = this.ItemDataRow[sFldName, DataRowVersion.Original];
							}
						}
						// Setting values to original if the default addresstype is private
						// but only for the advanced search
						else {
							// Fix for DDWEB-10134: Searching a contact with an extra field with address data doesn't find anything
							if(bIsContactSearch && string.Compare(Application.User.DefaultAddressType, "Z") == 0) {
								this.ItemDataRow[sFldName] = this.ItemDataRow[sFldName, DataRowVersion.Original];
							}
						}
					}
				}
			}
			catch(Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return base.GetUpdateSQL();
		}

		public override string ItemDescription {
			get {
				string sFunction = string.Empty;
				if(this.ItemDataRow != null) {
					sFunction = sFunction+DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["INITIALS"])+" ";
					sFunction = sFunction+DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["PREFIX"])+" ";
					sFunction = sFunction+DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SURNAME"])+" ";

					// On Oracle the function column is named DFUNCTION.
					if(Application.DataConn.DbType == DbProvider.Oracle) {
						sFunction = sFunction+DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["DFUNCTION"]);
					}
					else {
						sFunction = sFunction+DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["FUNCTION"]);
					}
				}
				return sFunction;
			}
		}

		public override string DornenoString(string sLanguage, string sStringType) {
			return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SURNAME"]);
		}

		// We need to use itemprofile CONTACTDEF, not ADDRESSDEF here. Because the default settings
		// are setting way to broad as they becomse valid for both ITEM and CONTACT tables. For now we
		// make it configurable based on the setting allowmulticonbook
		public override  string ItemProfileKey {
			get {
				// With a single contact book the fixed profile CONTACTDEF is used.
				return Application.Config.AllowMultiConBook ? base.ItemProfileKey : "CONTACTDEF";
			}
		}

		public bool CreateExtraAddressItemOnAbsence {
			get { return m_bCreateExtraAddressItem; }
			set { m_bCreateExtraAddressItem = value; }
		}

		public override void SetFormFieldProperties(DataRow drField, string sFieldName) {
			// BOL1 is kept off the form because it is driven by DefaultAddressTypeKey.
			if (sFieldName == "BOL1") {
				drField["SHOW_IN_FORM"] = "0";
			}
		}
	}
}
