using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Data;
using Dorneno.DornenoApp.Db;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using Dorneno.OpenXml;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm;
using Elastic.Apm;


namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Holds one user's selection folder; ItemKey is the folder, and each selected record is an
    /// ITEMREL row with the folder as parent and SelectionType as child type.
    /// </summary>
    public class OGaltaNiaSelection : OGaltaNia, IGaltaNiaSelection
	{
		private string m_sSelRelType = "";
		private string m_sSelectionType = "";
	
		public OGaltaNiaSelection() : base() {
		}

		public OGaltaNiaSelection(string sItemKey) : this(sItemKey, null) {
		}

		public OGaltaNiaSelection(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app) {
		}


		/// <summary>
		/// Returns the selection folder key for the item type and makes it current, or an empty
		/// string when the type is null or empty.
		/// </summary>
		public string StartSelection (string sItemType) {
			if (sItemType != null && sItemType.Length>0) {
				string sItemTypePlural = DornenoGlobal.FirstUpper(Application.GetDornenoStringFromTable("ITEMTYPE", sItemType, "PLURAL"));

                string sUserKeyInCabinet = Application.User.AddUserBook("STR_M_SELECTIONS", "CONTAINER");
				OGaltaNia item = new OGaltaNia(sUserKeyInCabinet, Application);
				item.SetItemFromParent("CONTAINER");

				// Selection of ItemType found?
				string sSelKey = item.ItemKeyInDataset("TEXT1=" + Application.DataConn.SqlEncode(sItemTypePlural) + 
					" AND ITEMTYPE_KEY2=" + Application.DataConn.SqlEncode(sItemType));
				// No folder matched both the plural name and the type, so a new CONTAINER is
				// created and its name and type are stored right away, letting the next call find
				// it instead of creating a duplicate.
				if (sSelKey.Length == 0) {
					item.NewItem(sUserKeyInCabinet,"CONTAINER");

					Application.DataConn.SqlExec("UPDATE ITEM SET TEXT1=" + Application.DataConn.SqlEncode(sItemTypePlural) + 
						", ITEMTYPE_KEY2=" + Application.DataConn.SqlEncode(sItemType) + 
						" WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(item.ItemKey));
					sSelKey = item.ItemKey;
				}
				m_sSelectionType = "";
				m_sSelRelType = "";
				ItemKey = sSelKey;
				return ItemKey;
			}
			return string.Empty;
		}

		public void AddToSelection(string sItemKey) {
		 	// Adding a key already present is a no-op, so each record appears at most once in the
		 	// selection.
		 	bool bExists = Application.Item.ItemRelExists (ItemKey, sItemKey, "CONTAINER", SelectionType);

			if (!bExists) {
			// Events are switched off only for this link and switched back on afterwards, also
			// when LinkItemByKey throws.
			m_bRaiseEvent = false;
			try {
            LinkItemByKey(sItemKey, SelectionRelType, false, -1, false, SelectionType);
			} finally {
			m_bRaiseEvent = true;
			}
            }
        }

        public void RemoveFromSelection(string sItemKey) {
            UnlinkItemByKey(sItemKey, SelectionRelType, false);
        }

        /// <summary>
        /// The relation type and parent flag are ignored; rows are matched only by this folder, the
        /// selection type and the child key.
        /// </summary>
        public override void UnlinkItemByKey(string sItemKeyToUnlink, string sRelType, bool bWasParent) {

			string sSql="DELETE FROM ITEMREL "+ 
			"WHERE PARENT_KEY="+Application.DataConn.SqlEncode(ItemKey)+ " AND CHILD_TYPE="+Application.DataConn.SqlEncode(SelectionType)+" AND CHILD_KEY = "+ Application.DataConn.SqlEncode(sItemKeyToUnlink);

			// Execute SQL with FORCE USE INDEX (PARENT)
			Application.DataConn.SqlExec(sSql, Index.Index_ITEMREL_PARENT);
		}

		/// <summary>
		/// Deletes every entry of the current selection type; the folder itself is kept.
		/// </summary>
		public void ClearSelection () {

			string sSql="DELETE FROM ITEMREL "+
				"WHERE PARENT_KEY="+Application.DataConn.SqlEncode(ItemKey)+ " AND CHILD_TYPE="+Application.DataConn.SqlEncode(SelectionType)+"";

			// Execute SQL with FORCE USE INDEX (PARENT)
			Application.DataConn.SqlExec(sSql, Index.Index_ITEMREL_PARENT);
		}



		/// <summary>
		/// A new query runs on every read, so callers that read it more than once pay for each
		/// query.
		/// </summary>
		public System.Data.DataSet SelectedKeys {
			get {
				// Soft-deleted relations are left out, and the order follows SEQUENCE, which is
				// the order in which records were added.
				string sSql = "SELECT CHILD_KEY FROM ITEMREL "+ 
				"WHERE PARENT_KEY="+Application.DataConn.SqlEncode(ItemKey)+ " AND CHILD_TYPE="+Application.DataConn.SqlEncode(SelectionType)+ 
				" AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE";

				DataSet set = new DataSet("ITEMREL");
				// Execute SQL with FORCE USE INDEX (PARENT)
				sSql = Application.DataConn.AddIndexHint(sSql, Index.Index_ITEMREL_PARENT);
				Application.DataConn.SqlQuery(sSql, set, set.DataSetName);
				return set;
			}
		}
		/// <summary>
		/// Keys joined with '|', for example "K1|K2"; any failure yields an empty string rather
		/// than an exception.
		/// </summary>
		public string SelectedKeysAsString {
			get {
				string sList = string.Empty;
				try {
					DataSet set = SelectedKeys;
					DornenoStringList dornenoList = new DornenoStringList(true, false, '|');

					if (set != null && set.Tables[0] != null && set.Tables[0].Rows.Count>0) 	{
                        foreach (DataRow row in set.Tables[0].Rows) {
							dornenoList.AddStringToList(DornenoGlobal.ConvertNullAndTrim(row[0]));
						}	
					}

					sList = dornenoList.ToString();

				} catch {
				}
				return sList;
			}
		}
		/// <summary>
		/// Read lazily from ITEMTYPE_KEY2 of the folder and cached; an empty result is queried
		/// again on the next read.
		/// </summary>
		public string SelectionType {
		    get {

		        if (m_sSelectionType.Length == 0) {
		            string sSql = "SELECT ITEMTYPE_KEY2 FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(ItemKey);
		            m_sSelectionType = Application.DataConn.SqlFirstString(sSql);
		        }
		        return m_sSelectionType;
		    }
		    // Setting it writes straight to the database as well as the cache.
		    set
		    {
		        m_sSelectionType = value;
		        string sSql = "UPDATE ITEM SET ITEMTYPE_KEY2=" + Application.DataConn.SqlEncode(m_sSelectionType)+ " WHERE ITEM_KEY="+Application.DataConn.SqlEncode(ItemKey);
		        Application.DataConn.SqlExec(sSql);
		    }
        }


        /// <summary>
        /// Returns -1 when the selection is empty or the count fails, so callers must tell -1 apart
        /// from a real count of 0.
        /// </summary>
        public int TotalItemsToLink {
            get {
                int iTotal = -1;
                

                try {
                    if (SelectedKeysAsString.Length>0) {

                        // Bug #1122804: To make linking easier, a selection can be made of contacts of addresses.
                        // If this is done, the TotalItemsToLink needs to be calculated as the sum of the addresses and the contacts they ae part of.
                        if (SelectionType == "ADDRESS") {
                            // Only the first key is checked, so a mixed selection is counted as if
                            // every entry had that key's type.
                            string firstkey = DornenoGlobal.ConvertNullAndTrim(SelectedKeys.Tables[0].Rows[0]["CHILD_KEY"]);
                            // Checking the type of the first item is enough.
                            if (string.Compare(Application.Item.GetItemType(firstkey), "TABLECON") == 0) {
                                // We need to do some work to convert the selected records to the amount of linked records.
                                // First check how many are contacts or addresses.
                                // We can only calculate the total if all the selected records are contacts or addresses.

                                // Create a quoted list which we can use in the query.
                                string sIn = SelectedKeysAsString;
                                // One key gives "=key" and several give "IN (...)", each encoded;
                                // for "A|B" this is " IN ('A','B')" when the encoding adds quotes.
                                if (sIn.IndexOf('|')>=0) {
                                    string[] keys = sIn.Split('|');
                                    for (int i = 0; i < keys.Length; i++) {
                                        keys[i] = Application.DataConn.SqlEncode(keys[i]);
                                    }
                                    sIn = " IN (" + string.Join(",", keys) + ")";
                                } else {
                                    sIn = "=" + Application.DataConn.SqlEncode(sIn);
                                }

                                // We need to sum the amount of links that have a parent that is an address or contact item an the rel key either ADDRESSMAIL1 or CONTACTMAIL2.
                                string sSql = "SELECT COUNT(PARENT_KEY) FROM ITEMREL WHERE CHILD_KEY " + sIn + 
                                    " AND PARENT_TYPE IN ('ADDRESS','CONTACT') AND RELTYPE_KEY IN ('ADDRESSMAIL1', 'CONTACTMAIL2') AND ITEMREL_DELETED IS NULL";

                                // Execute SQL with FORCE USE INDEX (CHILD)
                                iTotal = Application.DataConn.SqlFirstNum(sSql, Index.Index_ITEMREL_CHILD);

                            } else {
                                // No calculation is needed because at this moment it is ensured that the selection is not made of addresses that are part of a contact.

                                iTotal = SelectedKeys.Tables[0].Rows.Count;
                            }

                        } else {
                            iTotal = SelectedKeys.Tables[0].Rows.Count;
                        }

                    }
                } catch(Exception ex) {
                    Trace.WriteLine(ex);
                }

                return iTotal;
            }
        }

        /// <summary>
        /// Cached after the first read; a later change to SelectionType does not refresh it.
        /// </summary>
        public string SelectionRelType {
            get {
                if (m_sSelRelType.Length == 0) {
                    // Temporarily fix conversion problems to 16.1
                    switch(SelectionType) {
                        case "ACTION" : m_sSelRelType = "BACTION"; break;
                        case "ADDRESS" : m_sSelRelType = "BADDRESS"; break;
                        case "CONTACT" : m_sSelRelType = "BCONTACT"; break;
                        case "CONTAINER" : m_sSelRelType = "FILEOFFILE"; break;
                        case "DOCUMENT" : m_sSelRelType = "BDOCUMENT"; break;
                        case "FOLDER" : m_sSelRelType = "BFOLDER"; break;
                        case "TABLECON" : m_sSelRelType = "BTABLECON"; break;
                        case "USRINFO" : m_sSelRelType = "USRINFO"; break;
                        case "CATCHWORD" : m_sSelRelType = "BCATCHWORD"; break;
                        case "ACTIVITY" : m_sSelRelType = "BSACTIVITY"; break;
                        case "TABS" : m_sSelRelType = "BTABS"; break; // Tabbladen
                        // Types not listed fall back to the relation type defined between
                        // CONTAINER and that type.
                        default : m_sSelRelType = Application.Item.GetRelType("CONTAINER", SelectionType); break;
					}
                }
				return m_sSelRelType;
			}
		}
	}
}
