/*
 * Renumbers contact items in two passes and records the outcome in the configuration flag
 * ReindexContact. Work takes an optional status template from Parameters, creates the app and
 * calls ReindexContacts. The first pass walks contacts whose parent is not a container, grouped by
 * parent. When that parent sits on a container, it reparents them to the container's default
 * contact, and it numbers each group from 1. The second pass renumbers the contacts held directly
 * under contact-type containers. Progress runs from 0 to 50 in the first pass and from 50 to 100
 * in the second.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.BackgroundServices
{
	internal class DecosBackgroundProcessContactReindex : DornenoBackgroundProcess 
	{
		/// <summary>
		/// Status template taken from Parameters; every "%1" in it is replaced by the running count
		/// of processed rows. It stays empty when no parameters are given, so the status text is
		/// then empty too.
		/// </summary>
		private string m_sReindexingStatusMessage = string.Empty;
		public override void Work()
		{
			try
			{
				if (Parameters.Length>0) 
				{
					m_sReindexingStatusMessage = Parameters;
				}

				SetStartTime();
				m_App = CreateDornenoApp(this.GetName());

				StatusPercentage = 0;
				ReindexContacts();

				// The flag is set only when ReindexContacts completes; that method traces its own
				// errors and passes them on.
				m_App.Config.ReindexContact = true;

				StatusPercentage = 100;
				Done = true;
				StatusText = "DONE";
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				Done = true;
				StatusText = e.Message;
				// A failure in either pass clears the flag, and the exception's message becomes
				// the status text.
				m_App.Config.ReindexContact = false;
			}
		}

		private void ReindexContacts()
		{
			try
			{
				string sSql = string.Empty;
				DataSet Ds = new DataSet();
				string sPreviousFileKey = string.Empty;
				string sTokenOnItemFile = string.Empty;
				string sTokenTextOnItemFile = string.Empty;
				string sItemKey = string.Empty;
				bool bFirstContactPerFile = false;
				// Maps a container key to its default contact key, or to "CONFILEUNDEF" when it
				// has none, so each container is queried at most once per run.
				Hashtable htContactOnContainer = new Hashtable();
				Dorneno.GaltaNias.OGaltaNiaContact oContact = new Dorneno.GaltaNias.OGaltaNiaContact(string.Empty, m_App);
				// lSeq restarts at 1 for every new parent, while iProcessed counts rows across
				// both passes and feeds the status text.
				long lSeq = 0;
				int iProcessed = 1;

				// Contacts linked to a non-container parent, ordered by parent and then by
				// creation time. This ordering lets the loop detect a new parent by comparing with
				// the previous row's parent, and number each group 1, 2, 3 in creation order.
				sSql = "SELECT ITEM_KEY,IT_PARENT_KEY,IT_SEQUENCE FROM ITEM, ITEMREL" +
					" WHERE IT_PARENT_KEY = PARENT_KEY AND" +
					" ITEMTYPE_KEY = 'CONTACT' AND CHILD_KEY = ITEM_KEY AND" +
					" PARENT_TYPE <> 'CONTAINER' AND" +
					" ITEM_DELETED IS NULL AND ITEMREL_DELETED IS NULL" +
					" ORDER BY IT_PARENT_KEY, ITEM_CREATED";

				sSql = m_App.DataConn.AddIndexHint(sSql,Index.iITEM_PARENT);

				m_App.DataConn.SqlQuery(sSql, Ds, "CONTACTITEM");

				if (Ds.Tables.Count > 0 && Ds.Tables["CONTACTITEM"].Rows.Count  > 0)
				{
					foreach (DataRow oRw in Ds.Tables["CONTACTITEM"].Rows)
					{
						// Aborting only leaves this first loop; the container pass below still
						// runs and the flag is still set afterwards.
						if (ProcessState==BackgroundProcessState.AbortProcess) 
						{
							break;
						}
						sItemKey = DornenoGlobal.ConvertNullAndTrim(oRw["ITEM_KEY"]);
						// One contact object is reused for every row; assigning ItemKey points it
						// at the row's item, and ParentItem is then read from it.
						oContact.ItemKey = sItemKey;

						//See if we're processing a new file
						if (string.Compare(sPreviousFileKey,oContact.ParentItem,true) != 0) 
						{
							//New file, initialize
							sPreviousFileKey = oContact.ParentItem;
							bFirstContactPerFile = true;
							sTokenTextOnItemFile = string.Empty;
							// The file's container is found through an undeleted ITEMREL whose
							// parent type is CONTAINER. An empty result means the file is not on a
							// container, and none of its contacts are reparented.
							sTokenOnItemFile = m_App.DataConn.SqlFirstString("SELECT PARENT_KEY FROM ITEMREL" +
								" WHERE CHILD_KEY = " + m_App.DataConn.SqlEncode(sPreviousFileKey) +
								" AND PARENT_TYPE = 'CONTAINER' AND ITEMREL_DELETED IS NULL",Index.iITEMREL_CHILD_DELETED);

							//See if the file is on a container
							if (sTokenOnItemFile.Length > 0) 
							{
								//See if we already found the file's contact
								if (htContactOnContainer.Contains(sTokenOnItemFile)) 
								{
									sTokenTextOnItemFile = DornenoGlobal.ConvertNullAndTrim(htContactOnContainer[sTokenOnItemFile]);
								}
								else 
								{
									sTokenTextOnItemFile = m_App.DataConn.SqlFirstString("SELECT CHILD_KEY FROM ITEMREL" +
										" WHERE PARENT_KEY = " + m_App.DataConn.SqlEncode(sTokenOnItemFile) +
										" AND CHILD_TYPE = 'CONTACT'" +
										" AND RELTYPE_KEY = 'CONTAINERDEFAULTCONTACT'" +
										" AND ITEMREL_DELETED IS NULL",Index.iITEMREL_PARENT_RELTYPE);

									if (sTokenTextOnItemFile.Length == 0) 
									{
										// The placeholder is cached and then used as the new
										// parent just like a found contact.
										sTokenTextOnItemFile = "CONFILEUNDEF";
									}
									//Store the contact we found on the container
									htContactOnContainer.Add(sTokenOnItemFile,sTokenTextOnItemFile);
								}
							}
						}

						//See if we found a default contact to use
						if (sTokenTextOnItemFile.Length > 0) 
						{
							//Reparent the contact's file-link
							oContact.ItemDataRow["IT_PARENT_KEY"] = sTokenTextOnItemFile; 
							// sTokenTextOnItemFile is reset only when a new parent starts, so
							// every contact of the same file gets the same default contact.
							oContact.LinkItemByKey(sTokenTextOnItemFile,"CONTAINER",true);
						}
						//See if we're processing the first contact of the file
						if (bFirstContactPerFile) 
						{
							lSeq = 1;
							bFirstContactPerFile = false;
						}
						//Update contact item and filelink sequence with calculated value
						oContact.ItemDataRow["IT_SEQUENCE"] = lSeq; 			
						oContact.Commit();
						// The link row gets the same number as IT_SEQUENCE so both stay in step;
						// it is matched on the contact's parent as read after Commit.
						m_App.DataConn.SqlExec("UPDATE ITEMREL SET SEQUENCE = " + lSeq.ToString() +
							" WHERE CHILD_KEY = " + m_App.DataConn.SqlEncode(oContact.ItemKey) +
							" AND PARENT_KEY = " + m_App.DataConn.SqlEncode(oContact.ParentItem),Index.iITEMREL_CHILD_DELETED);

						lSeq++;

						//Update statusbar
						StatusText = m_sReindexingStatusMessage.Replace("%1",DornenoGlobal.ConvertNumToStr(iProcessed));
						// Integer division maps the first pass onto 0 to 50: with 200 rows, the
						// 50th row gives 50*50/200 = 12.
						StatusPercentage = (iProcessed * 50)/(Ds.Tables["CONTACTITEM"].Rows.Count);
						iProcessed++;
					}
				}

				// Second pass: contact-type containers, each of which has the contacts parented
				// directly under it renumbered.
				sSql = "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = 'CONTACT' AND ITEM_DELETED IS NULL";
				sSql = m_App.DataConn.AddIndexHint(sSql,Index.iITEM_TYPE);

				m_App.DataConn.SqlQuery(sSql, Ds, "CONTACTITEM");

				if (Ds.Tables.Count > 0 && Ds.Tables["CONTACTITEM"].Rows.Count  > 0)
				{
					int iStatusCount =	1;
					foreach (DataRow oRw in Ds.Tables["CONTACTITEM"].Rows)
					{
						sSql = "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = 'CONTACT' AND IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(oRw["ITEM_KEY"]) + " AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED";
						DataSet dsContact = new DataSet();
						sSql = m_App.DataConn.AddIndexHint(sSql,Index.iITEM_TYPE);
						m_App.DataConn.SqlQuery(sSql, dsContact, "CONTACTCHILDITEM");
						// Numbering restarts at 1 for each container and follows creation order.
						lSeq = 1;
						if (dsContact.Tables.Count > 0)
						{
							foreach (DataRow childRow in dsContact.Tables["CONTACTCHILDITEM"].Rows)
							{
								// The sequence is written as a quoted value into both ITEM and the
								// matching ITEMREL link to this container.
								m_App.DataConn.SqlExec("UPDATE ITEM SET IT_SEQUENCE = '" + lSeq.ToString() + "' WHERE ITEM_KEY=" + App.DataConn.SqlEncode(childRow["ITEM_KEY"]));
								m_App.DataConn.SqlExec("UPDATE ITEMREL SET SEQUENCE = '" + lSeq.ToString() + "'  WHERE CHILD_KEY=" + App.DataConn.SqlEncode(childRow["ITEM_KEY"])+" AND PARENT_KEY = "+App.DataConn.SqlEncode(oRw["ITEM_KEY"]));
								lSeq++;
							}
						}
						//Update statusbar
						StatusText = m_sReindexingStatusMessage.Replace("%1",DornenoGlobal.ConvertNumToStr(iProcessed));
						// Maps the second pass onto 50 to 100: with 4 containers, the 2nd gives
						// 2*50/4+50 = 75.
						StatusPercentage = (iStatusCount * 50)/(Ds.Tables["CONTACTITEM"].Rows.Count)+50;
						iStatusCount++;
						iProcessed++;

					}
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				// Rethrown so that Work clears the flag and reports the message.
				throw;
			}
		}

		/// <summary>
		/// This fixed name is also the one passed to CreateDornenoApp.
		/// </summary>
		public override string GetName()
		{ 
			return "BACKGROUNDSERVICE_CONTACT";
		}
	}
}
