/*
 * Provides script-callable web methods that an admin client uses to read, create, clone, import,
 * export, edit and delete item profiles and the books linked to them. Every web method except
 * GetToken first passes the caller's token to InitAndAuthorizeApp, which fills the shared m_App
 * field, so no other member may use m_App before that call returns true. SaveProfileData parses an
 * XML document and sends each top-level section to SaveListItemFields (which drives
 * SaveProfileField and ResetSequenceNo), UpdateBookProfiles or UpdateItemProfiles, then commits
 * the profile and its audit transaction. Most changing methods open an audit transaction before
 * their work and commit it afterwards. Exceptions caught inside the methods are written to Trace
 * and turned into false, null, empty strings or partly filled arrays instead of reaching the
 * client.
 */
using System;
using System.Xml;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.Specialized;

using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;



namespace Dorneno.QuanoBex.WebServices
{
	[WebService (Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[global::System.Web.Script.Services.ScriptServiceAttribute()]
	public class ItemProfileFormService : System.Web.Services.WebService
	{
		/// <summary>
		/// Application context for the current call; it stays null until InitAndAuthorizeApp hands
		/// it by reference to QuanoBexGlobal, and the methods below read it only after that call
		/// returned true.
		/// </summary>
		private App m_App;
		public ItemProfileFormService()
		{
		}

		[WebMethod]
		public String GetToken()
		{
			// The token is derived from the client's remote IP address as read from the current
			// HTTP context.
			return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
		}

		private bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
		}
    
		/// <summary>
		/// Returns false on failed authorization, on XML that CreateXmlDocument turns into null, or
		/// when the main section fails; a blank sXML saves nothing, opens no audit transaction and
		/// returns true, while a null sXML throws inside the try and yields false.
		/// </summary>
		[WebMethod]
		public bool SaveProfileData (string sToken, string sItemProfileKey, string sLanguage, string sXML)
		{
			bool bReturn = true;
			bool BInit = true;
			try 
			{
				if (!InitAndAuthorizeApp(sToken))
					return false;

				if (sXML.Trim().Length > 0)
				{
					XmlDocument xmldoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
					if (xmldoc != null )
					{
						// The audit transaction is opened before any change, so audit entries
						// added by the section handlers (ADDBOOKS, REMOVEBOOKS, FileNameMacro) are
						// recorded inside it.
						m_App.Audit.Data.StartAuditTransaction(sItemProfileKey, "ITEMPROFILE");
						DornenoProfile dp = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);
						//Set app to admin mode that loading app xml is not allowed.
						m_App.IsAdminApp = true;
						// Both admin flags are set before Load so the profile is loaded with them
						// in effect.
						dp.ShownInAdmin = true;
						dp.Load();

						// Sections are handled in document order and unknown element names are
						// skipped; only the PROFILE_MAIN result is checked, the results of the
						// other two handlers are not.
						foreach (XmlNode item in xmldoc.DocumentElement.ChildNodes)
						{                            
							switch (item.Name)
							{
								case "PROFILE_MAIN":   
									if (!SaveListItemFields(dp, sItemProfileKey, sLanguage, item))
										return false;
									break;

								case "PROFILE_BOOKS":
									UpdateBookProfiles(dp, sItemProfileKey, item);
									break;

								case "ITEMPROFILEOPTIONS":
									UpdateItemProfiles(dp, sItemProfileKey, item);
									break;
							}
						}

						// The profile is committed only after every section has been applied, then
						// the audit transaction is closed.
						dp.Commit();
						m_App.Audit.Data.CommitAuditTransaction(null);
					}
					else
					{
						Trace.WriteLine("SaveProfileData:XML is null.");
					return false;
				}
			}
			}
			catch (Exception ex) 
			{
				// Clearing BInit makes the final check below return false for any exception raised
				// in the try.
				BInit = false;
				Trace.WriteLine(ex);
			}
  
			// Apart from the main profile section, which returns false before the commit, a failed
			// section inside the loop does not reach this result, because each section handler
			// catches its own exceptions.
			if (bReturn & BInit)
				return true;
  
			return false;
		}
    
		/// <summary>
		/// Returns name, item type and a lock flag of "1" or "0"; null on failed authorization, and
		/// on an exception the entries not yet assigned stay null.
		/// </summary>
		[WebMethod]
		public String[] GetProfileInfo (string sToken, string sItemProfileKey)
		{
			String[] sArray = new string[3];
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;

				DornenoProfile dp = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);
				sArray[0] = dp.ProfileName;
				sArray[1] = dp.ItemType;
				sArray[2] = dp.Locked() ? "1" : "0";
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sArray;
		}

		/// <summary>
		/// Returns XML for the book containers under sParentKey, extended with HASCHILDREN, CHECKED
		/// and AUTOEXPANDED columns; null on failed authorization and an empty string when the user
		/// may not control the given admin node or an exception occurs.
		/// </summary>
		[WebMethod]
		public String GetBooks (string sToken, string sParentKey, string sProfileKey)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;   
    
				bool bHasChildren; 

				if (m_App.User.MayControlAdminNode(sParentKey, "|ADMINROOTNODE|APPMGMT|ONDERHOUDMENU|"))
				{
					// For the root container the linked containers of the admin profile are cached
					// with their full paths under PROFILEBOOKPATHCACHE, the same cache key that
					// IsAutoExpanded reads for the rows below.
					if (QuanoBexGlobal.IsRootContainer (sParentKey))
					{
						DornenoProfile profileAdmin = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.ADMIN);
						QuanoBexGlobal.CacheSelectedBooksWithFullPath (profileAdmin.GetLinkedContainers(), sProfileKey, "PROFILEBOOKPATHCACHE");
					}

					DataTable dt = DornenoListProvider.CreateListProvider("BOOKS" + "|" + sParentKey, m_App, "TEXT1", "", "", "").GetData();
					dt.Columns.Add("HASCHILDREN", typeof(bool));
					dt.Columns.Add("CHECKED", typeof(bool));
					dt.Columns.Add("AUTOEXPANDED", typeof(bool));
					dt.Columns["AUTOEXPANDED"].DefaultValue = false;

					foreach(DataRow dtrow in dt.Rows)
					{
						// Each row costs one HasChildContainers call, and the auto-expand lookup
						// runs only for rows that have child containers.
						bHasChildren = m_App.Item.HasChildContainers(DornenoGlobal.ConvertNullAndTrim(dtrow["ITEM_KEY"]));
						dtrow["HASCHILDREN"] = bHasChildren;
						if (bHasChildren)
						{
							dtrow["AUTOEXPANDED"] = QuanoBexGlobal.IsAutoExpanded(DornenoGlobal.ConvertNullAndTrim(dtrow["ITEM_KEY"]), sProfileKey, "PROFILEBOOKPATHCACHE");
						}
					}
	           
					return QuanoBexGlobal.DataTableToXml(dt);
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return String.Empty;
			}

		[WebMethod]
		public String GetActionCodes (string sToken, string sActionType)
		{
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;         
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Builds a FIELD and MAX_WIDTH table from the column schema of the ITEM table; null on
		/// failed authorization, otherwise the table as far as it was filled before any exception.
		/// </summary>
		[WebMethod]
		public String GetItemFieldMaxWidths (string sToken)
		{
			DataSet ds = new DataSet();
			DataTable dt = new DataTable();

			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return null;

				dt.Columns.Add("FIELD", typeof(string));
				dt.Columns.Add("MAX_WIDTH", typeof(int));

				DataRow dr;
				MissingSchemaAction OldMissingSchemaAction = m_App.DataConn.MissingSchemaAction;
				// AddWithKey makes the query fill schema details such as MaxLength; the finally
				// block restores the connection's previous setting even when the query throws.
				m_App.DataConn.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
				try
				{
					// The query is used only for its column schema; any rows it returns are not
					// read.
					m_App.DataConn.SqlQuery ("SELECT * FROM ITEM WHERE ITEM_KEY='DUMMY'", ds, "ITEM");
				}
				finally
				{
					m_App.DataConn.MissingSchemaAction = OldMissingSchemaAction;
				}
				if (ds.Tables.Count > 0)
				{
					foreach (DataColumn dc in ds.Tables[0].Columns)
					{
						// STRING_KEY and every column whose name starts with "IT" are left out of
						// the result.
						if ((dc.ColumnName != "STRING_KEY") && (!dc.ColumnName.StartsWith("IT")))
						{
							dr = dt.NewRow();

							int iWidth = dc.MaxLength;
							// ADO.NET reports MaxLength as -1 for columns without a length, so a
							// width is chosen by field type; for example an INTEGER field gets 30,
							// a MEMO column gets 0, and any other type keeps the negative
							// MaxLength.
							if (iWidth < 0)
							{
								switch (App.ItemFieldType(dc.ColumnName))
								{
									case App.FieldType.BOOL:
										iWidth = 1; // "j/n";
										break;
									case App.FieldType.INTEGER:
										iWidth = 30; // "-2147483647";
										break;
									case App.FieldType.NUM:
										iWidth = 20; // "-9999999999.99"
										break;
									default:
										iWidth = String.Compare(dc.ColumnName, "MEMO", true) == 0 ? 0 : dc.MaxLength;
										break;
								}
							}

							dr["FIELD"] = dc.ColumnName;
							dr["MAX_WIDTH"] = iWidth;
							dt.Rows.Add(dr);
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return QuanoBexGlobal.DataTableToXml(dt);
		}

		/// <summary>
		/// Returns an eight-slot array: slots 0 to 3 hold address, document, folder and DSP item
		/// profile lists sorted by PROFILE_NAME, slot 4 the linked profile keys, slot 5 the file
		/// name macro, slot 6 the library catalog list and slot 7 the contact list; slots whose
		/// condition is not met stay null, and null is returned on failed authorization or an
		/// exception.
		/// </summary>
		[WebMethod]
		public string[] GetItemProfile (string sToken,  string sItemProfileKey)
		{
			try
			{
				String[] sArray = new string[8];
  
				if (InitAndAuthorizeApp(sToken))
				{
					DornenoListProvider dl = DornenoListProvider.CreateListProvider("ITEMPROFILES|ADDRESS", m_App);
					dl.SortField = "PROFILE_NAME";
					DataTable dt = dl.GetData();
					sArray[0] = QuanoBexGlobal.DataTableToXml(dt);
          
					dl = DornenoListProvider.CreateListProvider("ITEMPROFILES|DOCUMENT", m_App);
					dl.SortField = "PROFILE_NAME";
					dt = dl.GetData();
					sArray[1] = QuanoBexGlobal.DataTableToXml(dt);

					dl = DornenoListProvider.CreateListProvider("ITEMPROFILES|FOLDER", m_App);
					dl.SortField = "PROFILE_NAME";
					dt = dl.GetData();
					sArray[2] = QuanoBexGlobal.DataTableToXml(dt);

					dl = DornenoListProvider.CreateListProvider("ITEMPROFILES|DSPITEM", m_App);
					dl.SortField = "PROFILE_NAME";
					dt = dl.GetData();
					sArray[3] = QuanoBexGlobal.DataTableToXml(dt);
          
					DataRow dr;
					// Rows in this table are positional with no type column: address, document and
					// folder always, then DSP, library catalog and contact only when their
					// conditions hold; with only the library enabled there are four rows, the last
					// being the library catalog key, so the client must apply the same conditions
					// to read them.
					DataTable dtLinkedProfiles = new DataTable();
					dtLinkedProfiles.Columns.Add("ITEM_KEY", typeof(string));

					DornenoProfile dp = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);
					dp.Load();

					// Linked Address profile
					dr = dtLinkedProfiles.NewRow();
					dr["ITEM_KEY"] = dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.ADDRESSPROFILE);
					dtLinkedProfiles.Rows.Add(dr);
          
					// Linked Document profile
					dr = dtLinkedProfiles.NewRow();
					dr["ITEM_KEY"] = dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.DOCUMENTPROFILE);
					dtLinkedProfiles.Rows.Add(dr);
          
					// Linked Folder profile
					dr = dtLinkedProfiles.NewRow();
					dr["ITEM_KEY"] = dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.FOLDERPROFILE);
					dtLinkedProfiles.Rows.Add(dr);          

					// Pipe-delimited membership test: item type ADDRESS becomes "|ADDRESS|" and is
					// found, while a partial value such as ADDR becomes "|ADDR|" and is not.
					if (("|ADDRESS|DSPITEM|".IndexOf("|" + dp.ItemType + "|") >= 0) && m_App.Config.DSPEnabled)
					{
						// Linked DSP profile
						dr = dtLinkedProfiles.NewRow();
						dr["ITEM_KEY"] = dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.DSPPROFILE);
						dtLinkedProfiles.Rows.Add(dr);
					}

					if (m_App.Config.LibraryEnabled)
					{
						dr = dtLinkedProfiles.NewRow();
						dr["ITEM_KEY"] = dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.LIBRARYCATALOGPROFILE);
						dtLinkedProfiles.Rows.Add(dr);
					}

					// The column check keeps the contact link out of databases whose ITEMPROFILE
					// table has no CNTPROFILE_KEY column; the same condition guards writing that
					// link in UpdateItemProfiles.
					if (m_App.Config.AllowMultiConBook && m_App.DataConn.ColumnExists ("CNTPROFILE_KEY", "ITEMPROFILE", "ITEMPROFILE_KEY"))
					{
						dr = dtLinkedProfiles.NewRow();
						dr["ITEM_KEY"] = DornenoGlobal.ConvertNullAndTrim(dp.GetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.CONTACTPROFILE));
						dtLinkedProfiles.Rows.Add(dr);

						dl = DornenoListProvider.CreateListProvider ("ITEMPROFILES|CONTACT", m_App);
						dl.SortField = "PROFILE_NAME";
						dt = dl.GetData();
            sArray[7] = QuanoBexGlobal.DataTableToXml (dt);
					}

					sArray[4] = QuanoBexGlobal.DataTableToXml(dtLinkedProfiles);

					sArray[5] = dp.FileNamemacro;

					if (m_App.Config.LibraryEnabled)
					{
						dl = DornenoListProvider.CreateListProvider("ITEMPROFILES|LBCATALOG", m_App);
						dl.SortField = "PROFILE_NAME";
						dt = dl.GetData();
						sArray[6] = QuanoBexGlobal.DataTableToXml(dt);
					}

					return sArray;
				}
			}      
			catch (Exception ex)
			{
				Trace.WriteLine(ex); 
			}
			return null;
		}
    
		/// <summary>
		/// sItemType must hold at least two pipe-separated parts, the second being the key of the
		/// base profile that is cloned; without a pipe the index access throws and an empty string
		/// is returned.
		/// </summary>
		[WebMethod]
		public string NewItemProfile (string sToken, string sItemType)
		{
			string sProfileKey = string.Empty;

			try
			{  
				if (!InitAndAuthorizeApp(sToken))
					return string.Empty;

				m_App.Audit.Data.StartAuditTransaction("NEWITEMPROFILE", "ITEMPROFILE");

				DornenoProfile dpBaseProfile;
				string[] arrItemType = sItemType.Split('|');
				dpBaseProfile = new DornenoProfile(m_App, arrItemType[1], DornenoProfile.ProfileType.ITEMPROFILE);
				// The resource name drops every "DEF" from the base key, so ADDRESSDEF looks up
				// NEW_ADDRESS_PROFILE, with NEW_PROFILE as fallback when that lookup is empty; the
				// result is the name given to the clone, not its key.
				sProfileKey = Resources.LoadString("NEW_" + arrItemType[1].Replace("DEF", "") + "_PROFILE");
				if (string.IsNullOrEmpty(sProfileKey))
					sProfileKey = Resources.LoadString("NEW_PROFILE");
				dpBaseProfile = dpBaseProfile.Clone(sProfileKey);

				// The transaction was opened with the placeholder key NEWITEMPROFILE and receives
				// the real key once the clone exists.
				m_App.Audit.Data.SetTransactionItemKey(dpBaseProfile.ProfileKey);
				m_App.Audit.Data.CommitAuditTransaction(null);

				// Default admin-level rights are set only after the audit commit, for the new
				// profile key.
				m_App.ItemAdminLevel.SetDefaultAdminLevelRights(dpBaseProfile.ProfileKey);

				return dpBaseProfile.ProfileKey;
			}			
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return string.Empty;
			}
		}

		[WebMethod]
		public string AddNewItemProfileToAdminContainer (string sToken, string sItemType,
			string sItemProfileKey, string sAdminContainerId)
		{
			try
			{  
				if (!InitAndAuthorizeApp(sToken))
					return string.Empty;
				
				// The case-insensitive substring test also matches longer names that begin with
				// these words, such as a type containing "|ACTIVITYLOG".
				if (sItemType.IndexOf ("|ACTIVITY", StringComparison.OrdinalIgnoreCase) >= 0 ||
				    sItemType.IndexOf ("|WORKFLOWLINKINSTANCE", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					// Delete Profile Info Cache Files because profile data will be changed
					DeleteCacheFiles();
				}
				
				// A given key clones that profile using the second pipe part of sItemType, while
				// null creates a profile from the base type; each nested call authorizes again
				// with the same token and runs its own audit transaction.
				if (sItemProfileKey != null)
					sItemProfileKey = this.CloneItemProfile (sToken, sItemType.Split ('|')[1], sItemProfileKey);
				else
					sItemProfileKey = this.NewItemProfile (sToken, sItemType);
				ListDataService ds = new ListDataService();
				// The new key is wrapped in a one-element XML list, carried in the item's key
				// attribute, and handed to a new ListDataService instance with the same token.
				ds.AddItemsToAdminContainer (sToken, sAdminContainerId, "<root><item key=\"" + sItemProfileKey + "\"/></root>", sItemType);
				return sItemProfileKey;
			}			
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return string.Empty;
			}
		}
		
		/// <summary>
		/// The clone's name is the WORKFLOW_COPY_NAME resource text followed by the source
		/// profile's name; an empty string is returned on failed authorization or an exception.
		/// </summary>
		[WebMethod]
		public string CloneItemProfile (string sToken, string sItemType, string sProfileKey)
		{
			try
			{  
				if (!InitAndAuthorizeApp(sToken))
					return string.Empty;

				m_App.Audit.Data.StartAuditTransaction("NEWITEMPROFILE", "ITEMPROFILE");
				DornenoProfile dp = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);
				dp = dp.Clone(Resources.LoadString("WORKFLOW_COPY_NAME") + dp.ProfileName);

				m_App.Audit.Data.SetTransactionItemKey(dp.ProfileKey);
				m_App.Audit.Data.CommitAuditTransaction(null);

				return dp.ProfileKey;
			}			
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return string.Empty;
			}
		}
    
		[WebMethod]
		public string ImportProfile (string sToken, string sFilePath, string sProfileType)
		{
			string sImportedProfileKey = string.Empty;

			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return sImportedProfileKey;

				// The client path is resolved against the common folder and must stay inside it
				// before any audit transaction is opened or any file is read.
				sFilePath = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, sFilePath);
				if (!IsPathInsideFolder(m_App.Config.CommonPath, sFilePath))
				{
					Trace.WriteLine("ImportProfile:file path is outside the common folder.");
					return sImportedProfileKey;
				}

				m_App.Audit.Data.StartAuditTransaction("IMPORTPROFILE", "ITEMPROFILE");

				DornenoProfile dp = new DornenoProfile(m_App, DornenoProfile.ProfileType.ITEMPROFILE);

				// The imported profile's key becomes the result and the audit transaction's item
				// key; it stays empty when anything before it fails.
				sImportedProfileKey = dp.ImportFromXml (sFilePath, sProfileType);

				m_App.Audit.Data.SetTransactionItemKey(sImportedProfileKey);
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sImportedProfileKey;
		}

		/// <summary>
		/// Full paths are compared after GetFullPath resolves segments such as "..", so
		/// "sub/../../x.xml" under the common folder lands outside it and fails; the trailing
		/// separator stops a root "/data/common" from matching "/data/common2/a.xml", an empty base
		/// means the current directory, and case is ignored.
		/// </summary>
		private static bool IsPathInsideFolder(string sBaseFolder, string sPath)
		{
			string sRoot = System.IO.Path.GetFullPath(string.IsNullOrEmpty(sBaseFolder) ? "." : sBaseFolder);
			string sFull = System.IO.Path.GetFullPath(sPath);
			if (!sRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) &&
				!sRoot.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
				sRoot += System.IO.Path.DirectorySeparatorChar;
			return sFull.StartsWith(sRoot, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Slot 0 receives the path of the file written by ExportToXml in the common folder, slot 1
		/// an MD5 of profile key, token and user key; both stay null on failed authorization or an
		/// exception before assignment.
		/// </summary>
		[WebMethod]
		public string[] ExportProfile (string sToken, string sProfileKey, string sTablesToExport)
		{
			string[] sRes = new string[2];
			try
			{
				if (!InitAndAuthorizeApp(sToken))
					return sRes;

				DornenoProfile dp = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);
				dp.ShownInAdmin = true;
				string tmp = m_App.Config.CommonPath;

				// export profile tables to $COMMON
				tmp = dp.ExportToXml (tmp, sTablesToExport);
				sRes[0] = tmp;
				sRes[1] = DornenoGlobal.MD5(sProfileKey + sToken + m_App.User.UserItemKey);

				// The export is audited only after the file has been written, recording the
				// profile name.
				m_App.Audit.Data.StartAuditTransaction(sProfileKey, "ITEMPROFILE");
				m_App.Audit.Data.AddAuditData("ProfileName", dp.ProfileName, "ExportProfile", sProfileKey);
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sRes;
		}
    
		/// <summary>
		/// The node's first child holds a comma-separated list of added book keys and its second
		/// child the removed keys; there is no try block, so an exception, including one from a
		/// node with fewer than two children, reaches the caller's catch, and the method otherwise
		/// always returns true.
		/// </summary>
		public bool UpdateBookProfiles (DornenoProfile dp, string sItemProfileKey, XmlNode node)
		{
			string sQuery;
			string addedBooks = node.ChildNodes[0].InnerText;
			string removedBooks = node.ChildNodes[1].InnerText;

			// The cache keys are taken from the removed list before spaces and quotes are stripped
			// below.
			var parentKeys = new List<string>();
			if (removedBooks.Length > 0)
			{
				foreach (string s in removedBooks.Split(','))
				{
					parentKeys.Add(s);
				}
			}

			addedBooks = addedBooks.Replace(" ", "").Replace("'","");
			removedBooks = removedBooks.Replace(" ", "").Replace("'","");

			if (addedBooks.Length > 0)
			{
				// The batch size given to GetFilterQueryFromKeyBatch is 1000 on Oracle, which
				// rejects IN lists of more than 1000 expressions, and unbounded on other
				// databases.
				int maxKeyCountPerQuery = m_App.DataConn.DbType == DbProvider.ORACLE ? 1000 : int.MaxValue;
				var cols = new StringCollection();
				foreach (string s in addedBooks.Split(','))
				{
					cols.Add(m_App.DataConn.SqlEncode(s));
				}
				addedBooks = DornenoGlobal.GetFilterQueryFromKeyBatch(cols, maxKeyCountPerQuery, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.IN, "");
				m_App.Audit.Data.AddAuditData("ADDBOOKS", addedBooks.Replace("'", ""), null, null);
				// Added books get this profile as ITEMPROFILE_KEY2 before removed books are
				// cleared, so a key present in both lists ends up NULL.
				sQuery = "UPDATE ITEM SET ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " WHERE " + addedBooks;
				m_App.DataConn.SqlExec(sQuery);
			}
			if (removedBooks.Length > 0)
			{
				int maxKeyCountPerQuery = m_App.DataConn.DbType == DbProvider.ORACLE ? 1000 : int.MaxValue;
				var cols = new StringCollection();
				foreach (string s in removedBooks.Split(','))
				{
					cols.Add(m_App.DataConn.SqlEncode(s));
				}
				removedBooks = DornenoGlobal.GetFilterQueryFromKeyBatch(cols, maxKeyCountPerQuery, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.IN, "");
				m_App.Audit.Data.AddAuditData("REMOVEBOOKS", removedBooks.Replace("'", ""), null, null);
				sQuery = "UPDATE ITEM SET ITEMPROFILE_KEY2=NULL WHERE " + removedBooks;
				m_App.DataConn.SqlExec(sQuery);

				// Cached full paths are dropped only when books were removed.
				QuanoBexGlobal.RemoveCachedBooksWithFullPath(parentKeys, sItemProfileKey, "PROFILEBOOKPATHCACHE");
			}
			return true;
		}
    
		/// <summary>
		/// Each optional element sets one linked profile or the file name macro, and an absent
		/// element leaves its current value unchanged; library and contact links are read only
		/// under the same conditions GetItemProfile uses, and true is returned even after an
		/// exception.
		/// </summary>
		public bool UpdateItemProfiles (DornenoProfile dp, string sItemProfileKey, XmlNode xnode)
		{
			try
			{
				// I. Linked profiles
				XmlNode xn = xnode.SelectSingleNode("ADDRESS_PROFILE");
				if (xn != null)
				{
					dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.ADDRESSPROFILE, xn.InnerText);
				}

				xn = xnode.SelectSingleNode("DOCUMENT_PROFILE");
				if (xn != null)
				{
					dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.DOCUMENTPROFILE, xn.InnerText);
				}

				xn = xnode.SelectSingleNode("FOLDER_PROFILE");
				if (xn != null)
				{
					dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.FOLDERPROFILE, xn.InnerText);
				}

				xn = xnode.SelectSingleNode("DSP_PROFILE");
				if (xn != null)
				{
					dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.DSPPROFILE, xn.InnerText);
				}

				xn = xnode.SelectSingleNode("FILENAME_MACRO");
				if (xn != null)
				{
					dp.FileNamemacro = xn.InnerText;
					m_App.Audit.Data.AddAuditData("FileNameMacro", xn.InnerText, null, null);
				}

				if (m_App.Config.LibraryEnabled)
				{
					xn = xnode.SelectSingleNode("LBCATALOG_PROFILE");
					if (xn != null)
					{
						dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.LIBRARYCATALOGPROFILE, xn.InnerText);
					}
				}

				if (m_App.Config.AllowMultiConBook && m_App.DataConn.ColumnExists("CNTPROFILE_KEY", "ITEMPROFILE", "ITEMPROFILE_KEY"))
				{
					xn = xnode.SelectSingleNode("CONTACT_PROFILE");
					if (xn != null)
					{
						dp.SetLinkedProfileKey(DornenoProfile.LinkedProfileItemType.CONTACTPROFILE, xn.InnerText);
					}
				}
			}

			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return true;
		}


		/// <summary>
		/// A first child named ITEMPROFILE_NAME carries the new name in its own first child; each
		/// child of PROFILE_FIELDS is then saved without checking the result, and false is returned
		/// only when an exception occurs, such as for a node without children.
		/// </summary>
		public bool SaveListItemFields (DornenoProfile profile, string sItemProfileKey, string sProfileLanguage, XmlNode xmlnode)
		{
			try
			{
				if (xmlnode.ChildNodes[0].Name == "ITEMPROFILE_NAME")
				{
					string sProfileName = xmlnode.ChildNodes[0].ChildNodes[0].InnerText;
					sProfileName = DornenoGlobal.RemoveUnsafeSubstringsFromString(sProfileName);
					profile.ProfileName = sProfileName;

					if (String.Compare (profile.ItemType, "WORKFLOWLINKINSTANCE", true) == 0 ||
							String.Compare(profile.ItemType, "ACTIVITY", true) == 0)
					{
						// Delete Profile Info Cache Files because profile data will be changed
						DeleteCacheFiles();
					}
				}

				if (xmlnode.SelectSingleNode("PROFILE_FIELDS") != null)
				{
					foreach (XmlNode xmlItemNode in xmlnode.SelectSingleNode("PROFILE_FIELDS"))
					{
						SaveProfileField(profile, sProfileLanguage, xmlItemNode);
					}
				}
		
				// Renumbering runs after all field changes so the sequences follow the visibility
				// flags just saved.
				ResetSequenceNo(ref profile, "FORM_SEQUENCE");
				ResetSequenceNo(ref profile, "LIST_SEQUENCE");

				return true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// Deletes every file in the temp folder matching *_ACTPROFILES_*.xml; returns true once
		/// listing and deletion finish, while a failing delete stops the loop and returns false.
		/// </summary>
		private bool DeleteCacheFiles()
		{
			bool bRes = false;

			try
			{
				string[] sCacheFiles;
				sCacheFiles = DornenoFSO.GetFiles(m_App.Config.TempPath, "*_ACTPROFILES_*.xml");
				if (sCacheFiles != null &&  sCacheFiles.Length > 0)
				{
					for (int i=0; i<sCacheFiles.Length; i++)
					{
						DornenoFSO.DeleteFile (sCacheFiles[i]);
					}
				}
				bRes = true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return bRes;
		}

		/// <summary>
		/// Numbers the visible fields 1, 2, 3 in the current order of the sort column and sets
		/// hidden fields to 0; fields A shown, B hidden, C shown become 1, 0, 2, and an unknown
		/// column name changes nothing because sColToCheck stays empty.
		/// </summary>
		private void ResetSequenceNo(ref DornenoProfile profile, string sSortColumnName)
		{
			try
			{
				int iSeq = 1;
				string sColToCheck = string.Empty;
				DornenoField dfieldCurrent = null;

				if (String.Compare (sSortColumnName, "FORM_SEQUENCE", true) == 0)
					sColToCheck = "SHOW_IN_FORM";
				else if (String.Compare (sSortColumnName, "LIST_SEQUENCE", true) == 0)
					sColToCheck = "SHOW_IN_LIST";

				// The sorted copy only fixes the order; values are written to each field's own
				// row, so changing sequence numbers cannot reorder the loop.
				DataTable dt = new DataView 
					(profile.ProfileDataTable, null, sSortColumnName, DataViewRowState.CurrentRows).ToTable();

				for (int i=0; i<dt.Rows.Count; i++)
				{
					dfieldCurrent = profile[DornenoGlobal.ConvertNullAndTrim(dt.Rows[i]["FIELD"]), true];

					if (dfieldCurrent != null && sColToCheck.Length > 0)
					{
						if (DornenoGlobal.ConvertNullToBool(
							dfieldCurrent.ItemFieldRow[sColToCheck, DataRowVersion.Current]))
						{
							dfieldCurrent.ItemFieldRow[sSortColumnName] = iSeq.ToString();
							iSeq++;
						}
						else
						{
							dfieldCurrent.ItemFieldRow[sSortColumnName] = "0";
						}
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Applies one field row from the client; returns false only on an exception, and a row
		/// whose field cannot be found or created is skipped but still returns true.
		/// </summary>
		private bool SaveProfileField(DornenoProfile profile, string sProfileLanguage, XmlNode rowNode)
		{
			try
			{
				string sKey = string.Empty, sData = string.Empty, sTableKey = string.Empty;
				int iTableLevel = -1;
				bool bHostWfLink = false;

				XmlNode xnode = rowNode.SelectSingleNode("ITEMFIELD_KEY");
				if (xnode != null)
					sKey = xnode.InnerText;

				xnode = rowNode.SelectSingleNode("FIELD");
				if (xnode != null)
					sData = xnode.InnerText.TrimEnd();

				DornenoField df = null;

				if (sKey.StartsWith ("AUTOGENERATED") && (sData.Length > 0))
				{
					bool bShowInForm, bShowInList;

					bShowInForm = false;
					bShowInList = false;

					if ((xnode = rowNode.SelectSingleNode("SHOW_IN_FORM")) != null)
						bShowInForm = xnode.InnerText == "1";

					if ((xnode = rowNode.SelectSingleNode("SHOW_IN_LIST")) != null)
						bShowInList = xnode.InnerText == "1";

					if ((bShowInForm || bShowInList || (String.Compare (sData, "ITEM_APPLIES_TO") == 0)))
					{
						if ((df = profile[sData, true]) == null)
						{
							profile.AddField (sData);
							df = profile[sData, true];
						}
					}
				}
				else
				{
					df = profile[sData, true];
				}

				if (df != null)
				{
					// Children are applied in document order; the two _DESC elements only collect
					// values for the TABLE_LEVEL decision after the loop.
					foreach (XmlNode node in rowNode.ChildNodes)
					{
						switch (node.Name)
						{
							case "DESCRIPTION":
								// if desc is empty, application might replace it with orginal name in other language
								if (node.InnerText.Length == 0)
									node.InnerText = " "; 

								df.SetDescription(node.InnerText, sProfileLanguage, m_App);
								break;

							case "TABLE_KEY_DESC":
								// UNINITIALIZED keeps the stored table key, except that
								// ITEM_APPLIES_TO without a table key defaults to APPLIES_TO.
								if (String.Compare (node.InnerText, "UNINITIALIZED", true) == 0)
								{
									sTableKey = DornenoGlobal.ConvertNullAndTrim(df.ItemFieldRow["TABLE_KEY"]);
									if (sTableKey.Length == 0 && String.Compare (sData, "ITEM_APPLIES_TO", true) == 0)
									{
										sTableKey = "APPLIES_TO";
										df.ItemFieldRow["TABLE_KEY"] = sTableKey;
									}
								}
								else
								{
									sTableKey = node.InnerText;
									df.ItemFieldRow["TABLE_KEY"] = sTableKey;
								}
								break;

							case "TABLE_LEVEL_DESC":
								if (String.Compare (node.InnerText, "UNINITIALIZED", true) == 0)
								{
									iTableLevel = DornenoGlobal.ConvertNullToInt32(df.ItemFieldRow["TABLE_LEVEL"]);
								}
								else
								{
									iTableLevel = Convert.ToInt32 (DornenoGlobal.ConvertStrToNum(node.InnerText));
								}
								break;

							case "DEFAULTVALUE":
								{
									// For workflow link instance profiles the first default value
									// that differs from the stored one, ignoring case and
									// surrounding spaces, clears the WFLINKEDMACRO global memo;
									// the flag limits this to once per field row.
									if (!bHostWfLink && string.Compare (profile.ItemType, "WORKFLOWLINKINSTANCE", true) == 0 &&
										string.Compare (DornenoGlobal.ConvertNullAndTrim(df.ItemFieldRow[node.Name]), node.InnerText.Trim(), true) != 0)
									{
										bHostWfLink = true;
										m_App.Config.SetGlobalMemo("WFLINKEDMACRO", string.Empty, false);
									}

									df.ItemFieldRow[node.Name] = node.InnerText.Trim();
									break;
								}
							case "INFO":
							case "ITEMFIELD_KEY":
							case "FIELD":
							case "RowState":
								break;

							// Any other element is written to the profile column of the same name
							// when one exists, as trimmed text for string columns and as a whole
							// number otherwise.
							default:
								DataColumn dcol;
								dcol = profile.ProfileDataTable.Columns[node.Name];
								if (dcol != null)
								{
									if (dcol.DataType == typeof(string))
									{
										df.ItemFieldRow[node.Name] = node.InnerText.Trim();
									}
									else
									{
										df.ItemFieldRow[node.Name] = Convert.ToInt32 (DornenoGlobal.ConvertStrToNum(node.InnerText.Trim()));
									}
								}
								break;
						}
					}

					// TABLE_LEVEL is kept only when the table key is set, the level is at least 1
					// and the TEXT column of that level is non-empty for the key, so level 2
					// queries TEXT2; a row without TABLE_LEVEL_DESC keeps level -1 and always
					// clears TABLE_LEVEL.
					if (sTableKey.Length > 0 && iTableLevel >= 1)
					{
						if (m_App.Item.QueryField("TEXT" + iTableLevel.ToString(), sTableKey).Length > 0)
						{
							df.ItemFieldRow["TABLE_LEVEL"] = iTableLevel;
						}
						else
						{
							df.ItemFieldRow["TABLE_LEVEL"] = "";
						}
					}
					else
					{
						df.ItemFieldRow["TABLE_LEVEL"] = "";
					}
				}

				return true;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// Authorization runs outside the try, so an exception there reaches the client; afterwards
		/// the result of the profile delete is returned, or false on an exception.
		/// </summary>
		[WebMethod]
		public bool DeleteItemProfile (string sToken, string sItemProfileKey, string sProfileType)
		{
			bool bRes = false;

			if (!InitAndAuthorizeApp(sToken))
				return bRes;
				
			try
			{
				m_App.Audit.Data.StartAuditTransaction(sItemProfileKey, "ITEMPROFILE");
				DornenoProfile dp = new DornenoProfile(m_App, sItemProfileKey, DornenoProfile.ProfileType.ITEMPROFILE);

				// hack for upgrades
				dp.ItemType = sProfileType;
				bRes = dp.DeleteItemProfile("");
				
				// Cache files are removed only after the delete, and only for workflow link
				// instance and activity types.
				if (String.Compare (sProfileType, "WORKFLOWLINKINSTANCE", true) == 0 ||
						String.Compare(sProfileType, "ACTIVITY", true) == 0)
				{
					// Delete Profile Info Cache Files because profile data will be changed
					DeleteCacheFiles();
				}
				
				m_App.Audit.Data.CommitAuditTransaction(null);
			}			
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return bRes;
		}
	}
}
