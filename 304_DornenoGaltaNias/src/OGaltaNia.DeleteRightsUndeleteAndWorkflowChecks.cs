using System;
using System.Collections;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Web;
using System.Diagnostics;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNia : IGaltaNia
	{
		private bool UserHasDeleteRights()
		{
			try
			{
				if (Rights.MayDelete)
				{
					//Ensure cahced rights are re-calculated
					m_Rights = null;
					// The cached rights object is dropped and read again, so a stale positive
					// result must be confirmed before it is acted on; if the fresh value says no,
					// a warning is traced and the creator rule below is tried.
					if (Rights.MayDelete)
						return true;
					Trace.WriteLine(String.Format("UserHasDeleteRights: Cached delete rights were incorrect for item {0} and user {1}.", ItemKey, Application.User.UserName), "WARNING");
				}

				if (JoinNowDeleteOwnItem(Application.User.UserName))
				{
					Trace.WriteLine(String.Format("UserHasDeleteRights: Delete is allowed for item {0} by user {1} because JOIN Now is used and user is item creator.", ItemKey, Application.User.UserName));
					return true;
				}

				Trace.WriteLine(String.Format("UserHasDeleteRights: Delete is attempted for item {0} by user {1} not having delete rigths.", ItemKey, Application.User.UserName), "WARNING");
				// A stack trace is added to the warning only when running in a container.
				if (DornenoGlobal.RunningInContainer())
				{
					StackTrace st = new StackTrace(true);
					Trace.WriteLine("UserHasDeleteRights: StackTrace " + st.ToString());
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
			// Reached whenever rights are missing or an exception was caught, so a failure always
			// denies deletion.
			return false;
		}

		private bool JoinNowDeleteOwnItem(string sUserName)
		{
			//In JOIN Now when the Delete access right has the value No access, user is allowed to delete only the item that he created himself.
			try
			{
				// The user may delete only if the item's creator matches, ignoring case, and the
				// system is JOIN Now. Any exception yields false.
				if (!string.IsNullOrEmpty(sUserName))
				{
					//Get created by only from the expanded item data row and ignore the item is deleted
					string sItemCreatedBy = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]); 
					if (string.Compare(sUserName, sItemCreatedBy, true) == 0)
					{
						if (Config.IsJoinNow)
							return true;
					}
				}
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		public virtual bool Locked()
		{
			return false; //Do nothing
		}

		private void AuditUnlinkRelatedItemAfterDelete(string[] saRelItemKeys)
		{
			//Audit unlink log for related items
			if (saRelItemKeys != null)
			{
				if (saRelItemKeys.Length > 0)
				{
					foreach (string sChildKey in saRelItemKeys)
						m_App.AuditRecord("ITEMREL", sChildKey, DornenoApp.App.AuditType.Unlink, string.Empty, DornenoApp.Db.Index.ITEM_PK, m_App.Audit.AuditLinkUnlinkItemAttempts(ItemKey, string.Empty, "Unlink"), true);
				}
			}
		}

		private void ArchiveExclusiveLinkedDocuments(bool bArchive, bool bArchiveLinked)
		{
			try
			{
				int iDocBookCount = 0;
				if (Container.ExclusiveDocumentBooks != null)
					iDocBookCount = Container.ExclusiveDocumentBooks.Count;
				if (bArchiveLinked || iDocBookCount > 0)
				{
					// Archiving selects documents not yet archived, where null, '0' and 'N' all
					// count as not archived. Unarchiving selects those marked '1'.
					string sBooks = bArchive ? "(ARCHIVED IS NULL OR ARCHIVED = '0' OR ARCHIVED = 'N')" : "ARCHIVED = '1'";

					//Determine relation for child type DOCUMENT
					string sChildRelType = string.Empty;
					if (string.Compare(ItemType, "FOLDER", true) == 0)
						sChildRelType = "FOLDERDOC1";
					else if (Application.Item.IsCustomItemType(ItemType))
						sChildRelType = Application.Item.GetRelType(ItemType, "DOCUMENT");
					//Get all linked DOCUMENT keys
					string sRelItemKeys = ExclusiveChildren("DOCUMENT", sChildRelType, sBooks, "R.CHILD_KEY");
					if (sRelItemKeys.Length > 0)
					{
						// The key list comes back quoted and comma separated, so quotes are
						// stripped before splitting.
						sRelItemKeys = sRelItemKeys.Replace("'", "");
						string[] saRelItemKeys = sRelItemKeys.Split(new char[] {','});

						//Archive all the documents that are linked and are exclusive for the item
						if ((!bArchiveLinked) && iDocBookCount > 0)
							ArchiveAllDocumentItems(bArchive, saRelItemKeys, true); //Only process the documents that are exclusively used for the item (bArchiveLinked is false & the item exclusive documents are configured)
						else
							ArchiveAllDocumentItems(bArchive, saRelItemKeys, false); //Process all documents
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private void ArchiveAllDocumentItems(bool bArchive, string[] saDocumentKeys, bool bProcessOnlyExclusiveDocumentItems)
		{
			try
			{
				if (saDocumentKeys != null && saDocumentKeys.Length > 0)
				{
					//Archive/unarchive child documents
					IGaltaNiaDocument itDocument = new OGaltaNiaDocument();
					itDocument.Application = Application;
					for (int i = 0; i < saDocumentKeys.Length; i++)
					{
						itDocument.ItemKey = saDocumentKeys[i];
						if (bProcessOnlyExclusiveDocumentItems)
						{
							//Only archive/unarchive the related document item if the document items are exclusively used for the item
							if (itDocument.IsExclusiveDocumentItem)
								ArchiveDocumentItem(bArchive, itDocument);
						}
						else
							ArchiveDocumentItem(bArchive, itDocument);
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private static void ArchiveDocumentItem(bool bArchive, IGaltaNiaDocument itDocument)
		{
			try
			{
				if (itDocument != null)
				{
					// The document is committed only when Archive reports a change.
					if (itDocument.Archive(bArchive))
						itDocument.Commit();
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private void DeleteExclusiveLinkedChildren(string sTimeStamp, string sChildType)
		{
			string sRelItemKeys = string.Empty;
			string[] saRelItemKeys;
			int i;
			bool blnPreventUnlinkFiles = false;
			IGaltaNia oLinkedItem = null;

			try
			{
				//In JOIN Now the documents linked to a folder are deleted with the folder
				bool bJoinNowFolderDocuments = Config.IsJoinNow && string.Compare(ItemType, "FOLDER", true) == 0 && string.Compare(sChildType, "DOCUMENT", true) == 0;

				//Linked documents are only processed when they are always deleted or when exclusive document books are configured
				bool bProcessChildren;
				// With deletion of exclusive documents switched off, linked documents are only
				// examined when exclusive document books are configured.
				if (string.Compare(sChildType, "DOCUMENT", true) == 0 && !Application.Config.DeleteExclusiveLinkedDocuments)
				{
					Hashtable htExclusiveBooks = Container.ExclusiveDocumentBooks;
					bProcessChildren = htExclusiveBooks != null && htExclusiveBooks.Count > 0;
				}
				else
					bProcessChildren = true;

				if (bProcessChildren || bJoinNowFolderDocuments)
				{
					string sChildRelType = string.Empty;

					// Determine the type of relation between the two linked items
					if (string.Compare(ItemType, "FOLDER", true) == 0 && string.Compare(sChildType, "DOCUMENT", true) == 0)
						sChildRelType = "FOLDERDOC1";
					else if (string.Compare(ItemType, "DOCUMENT", true) == 0 && string.Compare(sChildType, "BLOB", true) == 0)
						sChildRelType = "DOCUMENTTIFF";
					else if (Application.Item.IsCustomItemType(ItemType) || string.Compare(ItemType, "BLOB", true) != 0)
						sChildRelType = Application.Item.GetRelType(ItemType, sChildType);
	
					// Get the item keys of the exclusive linked children
					if (sChildRelType.Length > 0)
						sRelItemKeys = ExclusiveChildren(sChildType, sChildRelType);

					// If there are linked item keys, delete them 
					if (sRelItemKeys.Length > 0)
					{
						oLinkedItem = Dorneno.GaltaNia.GaltaNia.GetItemFromType(sChildType);
						saRelItemKeys = sRelItemKeys.Split(new char[]{','});
						
						//Temporarily allow unlinking files while the linked BLOBs are deleted
                        blnPreventUnlinkFiles = sChildType == "BLOB" && saRelItemKeys.Length > 0 && m_App.Config.DoNotAllowUnlinkFiles;
						if (blnPreventUnlinkFiles)
							m_App.Config.DoNotAllowUnlinkFiles = false;
						
						//Loop through all linked items and delete them
						for(i = 0; i < saRelItemKeys.Length; i++)
						{
							// Empty entries from the split are skipped, and quotes are stripped
							// because ExclusiveChildren returns quoted keys.
							if (saRelItemKeys[i].Length > 0)
							{
								saRelItemKeys[i] = saRelItemKeys[i].Replace("'","");
								oLinkedItem.Application = Application;
								oLinkedItem.ItemKey = saRelItemKeys[i];
								if (string.Compare(sChildType, "DOCUMENT", true) == 0)
								{
									// If we are dealing with documents, we need to check if the documents are exclusive
									IGaltaNiaDocument docToDelete = oLinkedItem as IGaltaNiaDocument;
									// Documents are deleted when deletion of exclusive linked
									// documents is configured, when the document itself is
									// exclusive, or when it is a JOIN Now folder document.
									if (Application.Config.DeleteExclusiveLinkedDocuments || docToDelete.IsExclusiveDocumentItem || bJoinNowFolderDocuments)
									{
										docToDelete.DeleteItem(sTimeStamp); //Pass the current timestamp value so that the linked deleted items are found
									}
								}
								else
									oLinkedItem.DeleteItem(sTimeStamp);  //Pass the current timestamp value so that the linked items are found
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
            finally
            {
                // This runs only when this method itself cleared the flag, so a setting that was
                // already false stays false.
                if (blnPreventUnlinkFiles)
                    m_App.Config.DoNotAllowUnlinkFiles = true;
		    }
		}

		private void RaiseUnLinkEventForRelatedItems()
		{
			try
			{
				//Raise unlink events for the items related to this item, both as child and as parent
				string[] saMainItemTypes = m_App.MainItemTypes.Split(new char[]{'|'});
				foreach (string sItemType in saMainItemTypes)
				{
					if (sItemType.Length > 0)
					{
						//Get the related items with the task to raise event for each related item found
						RaiseUnLinkEventInternal(sItemType,true);
						RaiseUnLinkEventInternal(sItemType,false);
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private void RaiseUnLinkEventInternal(string sItemType, bool bChild)
		{
			//bChild when true argument sItemType refers to child item otherwise sItemType refers to the parent item
			try
			{
				string[] saRelItemKeys = GetRelItemKeys(sItemType, bChild, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.Undeleted);
				if (saRelItemKeys != null  && saRelItemKeys.Length > 0)
				{
					//Loop through all items that are related
					foreach (string sRelItemKey in saRelItemKeys)
					{
						//Get event details
						if (bChild == true)
							m_App.ItemEvent("UNLINK", ItemType, ItemKey, sItemType + '\x0002'.ToString() + 
								sRelItemKey + '\x0002'.ToString() + m_App.Item.GetRelType(ItemType, sItemType));
						else
							m_App.ItemEvent("UNLINK", sItemType, sRelItemKey, ItemType + '\x0002'.ToString() + 
								ItemKey + '\x0002'.ToString() + m_App.Item.GetRelType(sItemType, ItemType));
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private void RecalcMathMacrosForLinkedItemsOnDelete()
		{
			try
			{
				if (!DisableMathMacros && !DisableUpdateLinkedMathMacros)
				{
					//Loop for main item types + BLOB
					string[] saMainItemTypes = (m_App.MainItemTypes + "|" + "BLOB" + "|").Split(new char[]{'|'});
					foreach (string sItemType in saMainItemTypes)
					{
						if (sItemType.Length > 0)
						{
							//Get the related items. Note, the "true" argument refers to child direction here
							bool bRelation = !false;
							if (m_App.MayUseAsParent(ItemType, sItemType))
							{
								RecalcMathMacrosForLinkedItems(sItemType, bRelation, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.UnDeletedAndDeleted);
							}
							bRelation = !bRelation;
							if (m_App.MayUseAsParent(sItemType, ItemType))
							{
								RecalcMathMacrosForLinkedItems(sItemType, bRelation, Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.UnDeletedAndDeleted);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		public virtual void UndeleteItem()
		{
			UndeleteItem(true);
		}

		public virtual void UndeleteItem(bool bUnDeleteRelation)
		{
			string sItemKey = ItemKey;
			string sQry = "SELECT ITEM_DELETED, ITEM_CREATED FROM ITEM WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(sItemKey);
			DataSet dsKeys = new DataSet("DELETED");
			m_App.DataConn.SqlQuery(sQry, dsKeys, "DELETED");
			if (dsKeys.Tables.Count > 0 && dsKeys.Tables[0].Rows.Count > 0)
			{
				try
				{
					DateTime dtItemDeleted = DornenoGlobal.ConvertNullToDate(dsKeys.Tables[0].Rows[0][0]);
					long lSequence = -1;
					string sSequence = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_SEQUENCE"]);
					string sParentKey = ParentItem;
					// For a deleted item the parent comes from the row's IT_PARENT_KEY, and
					// ITEM_DELETED is the window anchor. For a live item ITEM_CREATED is used as
					// the anchor instead.
					if (IsDeleted)
					{
						sParentKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
					}
					else //If not deleted use the creation date
					{
						dtItemDeleted = DornenoGlobal.ConvertNullToDate(dsKeys.Tables[0].Rows[0][1]);
					}

					//As the item is deleted the sequence must be re-calculated for the parent item 
					//so that no other sequence will be overridden when the deleted item is inserted
					if (sParentKey.Length > 0 && sSequence.Length > 0)
					{
						//First check if there are other undeleted items having the sSequence number
						sQry = "SELECT COUNT(*) FROM ITEMREL WHERE PARENT_KEY =" + m_App.DataConn.SqlEncode(sParentKey) +
							" AND CHILD_KEY <> " + m_App.DataConn.SqlEncode(ItemKey) + " AND CHILD_TYPE =" + m_App.DataConn.SqlEncode(ItemType) +
							"AND SEQUENCE =" + DornenoGlobal.ConvertNullToInt64(sSequence).ToString() + " AND ITEMREL_DELETED IS NULL";
						// If another live relation under the same parent already holds this
						// sequence, a new one is allocated; otherwise the old sequence is kept and
						// the lock data is told about it.
						if (m_App.DataConn.SqlFirstNum(sQry, DornenoApp.Db.Index.ITEMREL_CHPARTPARENC) > 0)
							lSequence = m_App.Lock.GetNewSequence(sParentKey, ItemType, m_App.User.UserName);
						else
						{
							lSequence = DornenoGlobal.ConvertNullToInt64(sSequence);
                            m_App.Lock.UpdateLockOnItemUndelete(sParentKey, ItemType, string.Empty, m_App.User.UserName, lSequence);
						}
					}
					else
						lSequence = 0; //Reset the sequence to zero when there is no parent to the item
					
					//Undelete the ITEM record
					string sSet = "UPDATE ITEM SET ITEM_DELETED = NULL ,IT_SEQUENCE=" + lSequence.ToString() + 
						" WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(sItemKey);

					// The UNDELETE event is raised only when the update changed a row, and only in
					// the admin application.
					if (m_App.DataConn.SqlExec(sSet) > 0)
					{
						//Issue event if the item was undeleted
						if (m_App.IsAdminApp)
							m_App.ItemEvent("UNDELETE", this);
					}

                    //Save current item data to external search engine index
                    if (m_App.Config.ExternalSearchEngine != Dorneno.Search.Enums.ExternalSearchEngineType.None)
                    {
                        // The index entry is written from a freshly loaded item after the ITEM
                        // row is updated.
                        IGaltaNia item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App);
                        if (item != null)
                            item.AddOrUpdateExternalSearchIndex();
                    }
                    
                    // The existence flags are set even if the update changed nothing, so later
                    // Exists checks see the item as present.
                    m_iExists = 1;
					m_iExistsOrDeleted = 1;

					// Relations are only restored when a real anchor time exists;
					// DateTime.MinValue means neither column held a date.
					if (bUnDeleteRelation && dtItemDeleted > DateTime.MinValue)
					{
						bool bIsJNBlob = Config.IsJoinNow && string.Compare(ItemType, "BLOB", true) == 0;
						UndeleteRelations(sItemKey, dtItemDeleted, lSequence, bIsJNBlob);

						if (!bIsJNBlob)
						{
							//Undelete the primary related items that were deleted together with the item
							string sPrimaryRelatedItems = PrimaryRelatedItems();
							if (sPrimaryRelatedItems.Length > 0)
							{
								// The same -5/+10 second window limits the restore to primary
								// related items that were deleted together with this item, not
								// ones deleted earlier or later on their own.
								string sSet3 = "UPDATE ITEM SET ITEM_DELETED = NULL WHERE ITEM_KEY IN " + sPrimaryRelatedItems + " AND ITEM_DELETED > " + 
									m_App.DataConn.DateToSql(dtItemDeleted.AddSeconds(-5), true) + " AND ITEM_DELETED < " + 
									m_App.DataConn.DateToSql(dtItemDeleted.AddSeconds(10), true);
								if (m_App.DataConn.SqlExec(sSet3) > 0)
								{
									//Issue event
									if (m_App.IsAdminApp)
									{
										// The IN list looks like ('a','b'), so splitting on
										// brackets, quotes and commas with empty entries removed
										// yields the bare keys.
										char[] ca = "()',".ToCharArray();
										string[] saRelItemKeys = sPrimaryRelatedItems.Split(ca, StringSplitOptions.RemoveEmptyEntries);
										if (saRelItemKeys != null)
										{
											if (saRelItemKeys.Length > 0)
											{
												IGaltaNia itemRelated = null;
												foreach (string sRelItemKey in saRelItemKeys)
												{
													itemRelated = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRelItemKey, m_App);
													if (itemRelated != null)
													{
														m_App.ItemEvent("UNDELETE", itemRelated);
														// The search index is refreshed only when the key
														// was actually present in the deleted list and
														// removed.
														if (m_App.ItemDeleted.Remove(sRelItemKey, true))
														{
															itemRelated.AddOrUpdateExternalSearchIndex();
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					//Remove item key from deleted keys list
					m_App.ItemDeleted.Remove(ItemKey, true);
				}
				catch(Exception e) 
				{
					Trace.WriteLine(e);
				}
			}
		}

		private void UndeleteRelations(string sItemKey, DateTime dtDeleted, long lSequence, bool bIsJNBlob)
		{
			//UPDATE itemrel SET itemrel_deleted = null WHERE parent_key = 'itemkey' AND itemrel_deleted > (itemdeleted - 5sec) AND itemrel_deleted < dItemDeleted + 10sec"));
			try
			{
				// The window runs from 5 seconds before to 10 seconds after the item's deletion
				// time, so relations deleted in the same operation are caught even if their stamps
				// differ slightly. For example, with a deletion at 10:00:00 the window is 09:59:55
				// to 10:00:10, exclusive at both ends.
				string sWhere = string.Format("ITEMREL_DELETED > {0} AND ITEMREL_DELETED < {1}", 
					m_App.DataConn.DateToSql(dtDeleted.AddSeconds(-5), true), 
					m_App.DataConn.DateToSql(dtDeleted.AddSeconds(10), true));
				string sQry = string.Format("UPDATE ITEMREL SET ITEMREL_DELETED = NULL WHERE PARENT_KEY = {0} AND {1}", m_App.DataConn.SqlEncode(sItemKey), sWhere);
				// Both queries share the same time window; only the child query also restores
				// the item's own sequence, so the order of its children is kept.
				string sQry2 = string.Format("UPDATE ITEMREL SET ITEMREL_DELETED = NULL ,SEQUENCE= {0} WHERE CHILD_KEY = {1} AND {2}", lSequence, m_App.DataConn.SqlEncode(sItemKey), sWhere);

				// Relations where this item is the child are always restored. For a JOIN Now BLOB
				// only these are restored, never the relations where it is the parent.
				m_App.DataConn.SqlExec(sQry2); //Child

				if (!bIsJNBlob)
				{
					m_App.DataConn.SqlExec(sQry); //Parent

					string sQry4 = string.Format("SELECT PARENT_KEY, CHILD_TYPE FROM ITEMREL WHERE CHILD_KEY = {0} AND PARENT_KEY LIKE ('AB_%') AND {1}", 
						m_App.DataConn.SqlEncode(sItemKey), sWhere);
					DataSet dsKeys = new DataSet();
					m_App.DataConn.SqlQuery(sQry4, dsKeys, "ITEMREL");
					if (dsKeys.Tables.Count > 0 && dsKeys.Tables[0].Rows.Count > 0)
					{
						for (int i = 0; i < dsKeys.Tables[0].Rows.Count; i++)
						{
							DataRow dr = dsKeys.Tables[0].Rows[i];
							Application.Lock.ResetLockData(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["CHILD_TYPE"]));
						}
					}
				}
			}
			catch(Exception e) 
			{
				Trace.WriteLine(e);
			}
		}

		public void SetTimestamp()
		{
			SetTimestamp("");
		}

		public void SetTimestamp(String sTimeStamp)
		{
			if (Exists == true)
			{
				// A null or empty timestamp is replaced by the current one. Nothing is written
				// when the item does not exist.
				if (sTimeStamp == null || sTimeStamp.Length == 0)
					sTimeStamp = DornenoGlobal.TimestampString();

				string sSet = "UPDATE ITEM SET ITEM_TIMESTAMP=" + m_App.DataConn.SqlEncode(sTimeStamp) + 
					" WHERE ITEM_KEY=" + m_App.DataConn.SqlEncode(ItemKey);
				Application.DataConn.SqlExec(sSet);
			}
		}

		public bool HasWorkflow(string sMainItemBookKey)
		{
			try
			{
				if (Exists == false || IsWorkflowMainItemType == false)
					return false;

				//Determine again when called with another main item book key than the previous call
				if (m_iHasWorkflow == -1 || string.Compare(m_sHasWorkflow, sMainItemBookKey, true) != 0)
				{
					string[] saChildKeys = null;
					saChildKeys = GetRelItemKeys("WORKFLOWINSTANCE", ItemType + "WF", true); //The relation type between this item type and 'WORKFLOWINSTANCE'
					if (saChildKeys != null)
					{
						m_iHasWorkflow = sMainItemBookKey.Length == 0 ? 1 : 0;
						m_sHasWorkflow = sMainItemBookKey;
						if (sMainItemBookKey.Length > 0)
						{
							//Loop throug all of them and align the book with the passed one
							foreach (string sWfiKey in saChildKeys)
							{
								OGaltaNiaWFInstance oWfiInstance = new OGaltaNiaWFInstance(sWfiKey, m_App);
								oWfiInstance.MainItemKey = ItemKey;
								if (string.Compare(oWfiInstance.MainItemBookKey, sMainItemBookKey, true) == 0)
								{
									m_iHasWorkflow = 1;
									break;
								}
							}
						}
					}
					else
						m_iHasWorkflow = 0;
				}
				return m_iHasWorkflow == 1;
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		public bool HasWorkflow()
		{
			return HasWorkflow(string.Empty);
		}

		private bool ArchivedWorkflowInstanceLinked(IGaltaNiaWorkFlow diWf)
		{
			//One rule must be satisfied: Archived workflow instance relation must exist.
			bool bLinked = false;
			try
			{
				string sType = ItemType + "ARCHIVEWF";
				string sSelect = string.Format(" FROM ITEMREL WHERE PARENT_KEY={0} AND CHILD_TYPE='WORKFLOWINSTANCE' AND RELTYPE_KEY={1} AND ITEMREL_DELETED IS NULL", m_App.DataConn.SqlEncode(ItemKey), m_App.DataConn.SqlEncode(sType));
				int iMaxSeq = m_App.DataConn.SqlFirstNum("SELECT MAX(SEQUENCE)" + sSelect, DornenoApp.Db.Index.ITEMREL_CHPARTPARENC);
				if (iMaxSeq > 0)
				{
					if (diWf == null)
						bLinked = true; //Archived instance relation exists
					else
					{
						//Workflow instance must be linked to the item using the relation
						string sKey = string.Format("{0}_{1}_{2}.{3}", ItemKey, sType, iMaxSeq, diWf.ItemKey);
						// The result is cached per item, relation type, highest sequence and
						// workflow, so a new archived instance, which has a higher sequence, gets
						// a fresh evaluation.
						object obj = m_App.Cache.InMemoryCache[sKey];
						if (obj == null)
						{
							string sInstanceKey = m_App.DataConn.SqlFirstString("SELECT CHILD_KEY" + sSelect + " AND SEQUENCE=" + iMaxSeq.ToString(), DornenoApp.Db.Index.ITEMREL_CHPARTPARENC);
							if (sInstanceKey.Length > 0)
							{
								//Get the workflow of the archived instance
								string sOrg = Application.Item.GetItemParent(sInstanceKey);
								bLinked = string.Compare(sOrg, diWf.ItemKey, true) == 0;
								if (!bLinked)
								{
									// If the instance's parent is not this workflow, the latest
									// workflow derived from the archived one is compared as well.
									sOrg = Application.WorkFlow.GetLatestWorkflowFromArchived(sOrg);
									bLinked = string.Compare(sOrg, diWf.ItemKey, true) == 0;
								}
								//A moved item parent prevents the link
								string sMoved = this.ItemKey + ".MOVEITEMPARENT";
								// A pending moved-parent marker vetoes the link and is consumed,
								// so it affects only one evaluation.
								obj = m_App.Cache.InMemoryCache[sMoved];
								if (obj != null)
								{
									if (bLinked)
										bLinked = !DornenoGlobal.ConvertNullToBool(obj);
									m_App.Cache.InMemoryCache[sMoved] = null;
								}
							}
							m_App.Cache.InMemoryCache[sKey] = bLinked;
						}
						else
							bLinked = DornenoGlobal.ConvertNullToBool(obj);
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
			return bLinked;
		}

		public bool CanLinkWorkflow(bool bSetSingleton = false)
		{
			try
			{
				if (IsConnectSystemAndNotAllowedToStartWorkflow())
					return false;
				// Interactive callers are blocked by any valid singleton, even their own.
				if (WorkflowSingletonIsSet(false))
					return false; //The singleton is enabled for the item, so not allowed
				return CanLinkWorkflowInternal(bSetSingleton);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
				return false;
			}
		}

		private bool IsConnectSystemAndNotAllowedToStartWorkflow()
		{
			try
			{
				if (Application.Config.WFAllowStartByConnectSystem)
					return false;

				// Only applies when the app id or user name starts with the connect prefix, and
				// the item row is loaded. Such a system may start a workflow only on items it
				// created itself.
				if (Application.AppId.StartsWith(CONNECT_) || Application.User.UserName.StartsWith(CONNECT_))
				{
					if (Exists && ItemDataRow != null)
					{
						//A connect system may only start a workflow for items it created itself
						string sItemCreatedBy = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]);
						if (string.Compare(Application.User.UserName, sItemCreatedBy, true) == 0)
						{
							TraceConnectSystemIsAllowedToStartWorkflow(sItemCreatedBy, true);
							return false;
						}
						TraceConnectSystemIsAllowedToStartWorkflow(sItemCreatedBy, false);
						return true;
					}
				}
				return false;
			}
			catch(Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		private void TraceConnectSystemIsAllowedToStartWorkflow(string sItemCreatedBy, bool bIsAllowed)
		{
			//Trace only once
			if (!m_bTraceConnectSystemIsAllowedToStartWorkflow)
			{
				m_bTraceConnectSystemIsAllowedToStartWorkflow = true;
				string sMessage = string.Format("App {0} User {1}: ConnectSystem is {2}allowed to start workflow for item {3} created by {4}", Application.AppId, Application.User.UserName, bIsAllowed ? string.Empty : "not ", ItemKey, sItemCreatedBy);
				if (bIsAllowed)
					Trace.WriteLine(sMessage);
				else
					Trace.WriteLine(sMessage, "WARNING");
			}
		}

		public bool CanLinkWorkflowInBackground()
		{
			try
			{
				// The caller is marked as linking in the background after the singleton check, and
				// the singleton is then set or refreshed for this user.
				if (WorkflowSingletonIsSet(true))
					return false;
				((IDictionary)DisplayContext)[LINKINGWORKFLOW] = Application.User.UserName;
                return CanLinkWorkflowInternal(true);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
				return false;
			}
		}

		private bool CanLinkWorkflowInternal(bool bSetSingleton)
		{
			if (Exists == false)
				return false;
            
            //Every linked instance of a workflow other than the manual workflow must have BOL3 set
            string sQry = "SELECT BOL3,CHILD_KEY FROM ITEMREL, ITEM WHERE PARENT_KEY=" + m_App.DataConn.SqlEncode(ItemKey)
                + " AND CHILD_TYPE='WORKFLOWINSTANCE' AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(ItemType + "WF") + " AND ITEMREL_DELETED IS NULL AND ITEM_KEY = CHILD_KEY ORDER BY SEQUENCE DESC";
            DataSet dsRel = new DataSet();
            Application.DataConn.SqlQuery(sQry, dsRel, "ITEMREL", DornenoApp.Db.Index.ITEMREL_CHPARTPARENC);
            // Rows are ordered newest first. Any non-manual instance without BOL3 set blocks
            // linking; manual workflow instances are ignored.
            if (dsRel != null && dsRel.Tables.Count > 0 && dsRel.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsRel.Tables[0].Rows)
                {
                    if (string.Compare(Application.WorkFlow.GetWorkflowOriginal(DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"])), "DECOSMANUALWORKFLOW", true) != 0)
                    {
                        if (!DornenoGlobal.ConvertNullToBool(dr["BOL3"]))
                            return false;
                    }
                }
            }
            if (bSetSingleton)
                SetWorkflowSingleton();
			return true;
		}

        private bool WorkflowSingletonIsSet(bool bIgnoreSingletonForSameUser = false)
        {
            Config config = Application.Config;
            string sKey = WorkflowSingletonGlobalVarName;
            string sVar = config.GetGlobalVar(sKey, true);
            if (!string.IsNullOrEmpty(sVar))
            {
                string[] sParts = sVar.Split(new char[] { '|' });
                if (sParts.Length >= 2)
                {
                    DateTime dt = DornenoGlobal.TimestampToDateUTC(sParts[1]);
                    double dSeconds = DateTime.UtcNow.Subtract(dt).TotalSeconds;
                    if (dSeconds > 30)
                    {
                        ClearWorkflowSingleton();
                        return false; //Remove when older than 30 seconds
                    }
                    // In background mode, the owning user renews the timestamp and is let through.
                    if (bIgnoreSingletonForSameUser && string.Compare(sParts[0], Application.User.UserName, true) == 0)
                    {
                        SetWorkflowSingleton();
                        return false;
                    }
                    //The same user is linking the workflow in the background
                    if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(((IDictionary)DisplayContext)[LINKINGWORKFLOW])) && string.Compare(sParts[0], Application.User.UserName, true) == 0)
                        return false;
                    return true; //Valid singleton
                }
            }
            return false; //It is not set
        }

        private void SetWorkflowSingleton()
        {
            Application.Config.SetGlobalVar(WorkflowSingletonGlobalVarName, WorkflowSingletonValue, null, true);
        }

        public void ClearWorkflowSingleton()
        {
            string sKey = WorkflowSingletonGlobalVarName;
            Application.Config.SetGlobalVar(sKey, null, null, true);
            // The value is cleared through the config and the GLOBAL_VAR row is deleted directly,
            // so the key is gone from both.
            Application.DataConn.SqlExec("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE=" + Application.DataConn.SqlEncode(sKey));
        }

        private string WorkflowSingletonGlobalVarName
        {
            // The key is upper-cased so that keys differing only in case share one singleton.
            get { return "WFSGT." + ItemKey.ToUpper(); }
        }

        private string WorkflowSingletonValue
        {
            get { return Application.User.UserName + "|" + DornenoGlobal.TimestampString(DateTime.UtcNow); }
        }

		public bool HasManualWorkflow()
		{
			if (Exists == false)
				return false;

			// The value is computed once and cached in m_iHasManualWorkflow; it stays at -1,
			// answering false, while the item has no workflow.
			if (m_iHasManualWorkflow == -1 && HasWorkflow())
			{
				//Get relation between current item and the WORKFLOWINSTANCE, get the parent of the WI and verify it equals "DornenoManualWorkflow" 
				string sQry = "SELECT R2.PARENT_KEY FROM ITEMREL R1, ITEMREL R2 WHERE R1.PARENT_KEY=" + m_App.DataConn.SqlEncode(ItemKey) +
					" AND R1.CHILD_TYPE='WORKFLOWINSTANCE' AND R1.RELTYPE_KEY=" + m_App.DataConn.SqlEncode(ItemType + "WF") + " AND R1.ITEMREL_DELETED IS NULL AND R2.CHILD_KEY=R1.CHILD_KEY AND R2.PARENT_TYPE='WORKFLOW' AND R2.ITEMREL_DELETED IS NULL";
				if (string.Compare(Application.DataConn.SqlFirstString(sQry), "DECOSMANUALWORKFLOW") == 0)
					m_iHasManualWorkflow = 1;
				else
					m_iHasManualWorkflow = 0;
			}
			return m_iHasManualWorkflow == 1;
		}

		public String DornenoString()
		{
			return DornenoString("SINGULAR");
		}

		public String DornenoString(String sStringType)
		{
			return DornenoString(m_App.User.Language, sStringType);
		}

		public virtual string DornenoString(string sLanguage, string sStringType) //The item's Dorneno string
		{
			// A cached string is kept regardless of later language or type arguments; TEXT1 is the
			// fallback when no string is found.
			if (m_DornenoString == null || m_DornenoString.Length == 0)
				m_DornenoString = m_App.GetDornenoString(StringKey, sLanguage, sStringType);

			if (m_DornenoString == null || m_DornenoString.Length == 0)
				m_DornenoString = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
			return m_DornenoString;
		}

		/// <summary>Keeps the item's Dorneno string of that type in that language (a new STRING_KEY when the item has none).</summary>
		protected void SetDornenoString(string sLanguage, string sStringType, string sValue)
		{
			string sKey = StringKey;
			if (sKey.Length == 0)
				StringKey = sKey = DornenoGlobal.DornenoGetUID();
			var ds = new Dorneno.EvdaBex.DornenoString(Application, sKey);
			if (!ds.SetValue(sStringType, sValue, sLanguage, false))
				ds.NewDornenoString(sKey, sStringType, sValue, sLanguage);
		}

		public String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix)
		{
			return SqlFieldList(ptProfileType, sTablePrefix, ItemType);
		}

		public virtual String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType, bool bDistinctItemKey)
		{
			// The list is built once per object and cached; later calls with another profile,
			// prefix or type return the first result.
			if (m_sSqlFieldList.Length == 0)
			{
				DornenoStringList sList = new DornenoStringList(false, true, ',');
				AddFieldsToSqlFieldList(sList, ptProfileType, sTablePrefix, sItemType, bDistinctItemKey);
				m_sSqlFieldList = sList.ToString();
			}
			return m_sSqlFieldList;
		}

		private void AddFieldsToSqlFieldList(DornenoStringList dslFieldList, DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType, bool bDistinctItemKey)
		{
			if (sTablePrefix.Length > 0) 
				sTablePrefix += ".";
			if (bDistinctItemKey)
				dslFieldList.AddStringToList("DISTINCT(" + sTablePrefix + "ITEM_KEY)");
			else
				dslFieldList.AddStringToList(sTablePrefix + "ITEM_KEY");

			// Profile fields are left out for CONTAINER outside the admin application.
			if (m_App.IsAdminApp || sItemType != "CONTAINER")
			{
				if (ptProfileType.Equals(DornenoProfile.ProfileType.Form))
				{
					if (FormFields != null)
						FormFields.AddFieldsToSqlFieldList(dslFieldList, sTablePrefix);
				}
				else
				{
					if (ListFields != null)
						ListFields.AddFieldsToSqlFieldList(dslFieldList, sTablePrefix);
				}
			}
			//Default fields
			AddDefaultFields(dslFieldList, sItemType, sTablePrefix);
			//Safequard DDFUNCTION, DFUNCTION 
			if (sTablePrefix.Length == 0)
				dslFieldList.Replace("DDFUNCTION", "DFUNCTION");
		}
		public virtual String SqlFieldList(DornenoProfile.ProfileType ptProfileType, String sTablePrefix, String sItemType)
		{
			return SqlFieldList(ptProfileType, sTablePrefix, sItemType, false);
		}
	}
}
