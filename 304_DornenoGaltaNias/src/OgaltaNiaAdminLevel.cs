/*
 * Stores and reads per-node allow/deny rights for an admin level item as ITEMREL rows, where
 * PARENT_KEY is the level, CHILD_KEY is the node and SEQUENCE is 1 or 0. Reads and writes share
 * the application's in-memory cache under the key "level_node", so every write refreshes that
 * entry before touching the database. Granting a right with tree adjustment first grants it on the
 * node's parent and denies it on undefined siblings; in the shown code this happens only for user
 * nodes. The class also deletes levels (except the two built-in ones), lists linked users and
 * seeds default rights for new nodes.
 */
using System;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public class OGaltaNiaAdminLevel : OGaltaNia, IGaltaNiaAdminLevel
	{
		private string m_sName = string.Empty;

		public OGaltaNiaAdminLevel() : base()
		{
		}

		public OGaltaNiaAdminLevel(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaAdminLevel(string sItemKey, App app) : base (sItemKey, app)
		{
		}


		public string Name
		{
			get
			{
				// The value is loaded lazily from TEXT1, so while TEXT1 is empty the row is read
				// again on every get.
				if (m_sName.Length == 0)
				{
					m_sName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow[ "TEXT1" ]);
				}
				return m_sName;
			}
			set	
			{
				// Comparing against the Name property, not the field, forces the lazy load first,
				// so the row is written only when the value really changes.
				if (string.Compare(Name, value) != 0)
				{
					m_sName = value;
					ItemDataRow[ "TEXT1" ] = m_sName;
				}
			}
		}

		/// <summary>
		/// Gets the parent node key
		/// </summary>
		private string GetParentNodeKey( string sCurrentNodeKey, GaltaNiaAdminLevel.AdminNodeType nodeType )
		{
			//init
			string sParentNodeKey = string.Empty;

			try
			{
				//processing, for now only the users nodes have real parents
				if ( nodeType == GaltaNiaAdminLevel.AdminNodeType.Users )
				{
					// Only user nodes have a parent lookup; every other node type returns an empty
					// key, which turns tree adjustment into a no-op for them.
					sParentNodeKey = this.Application.Item.QueryField( "IT_ADMINCONT_KEY", sCurrentNodeKey );
					if ( sParentNodeKey.Length == 0 )
					{
						// A user with no admin container is placed under the "_USERS" node.
						sParentNodeKey = "_USERS";
					}
				}
			}

			catch ( Exception ex )
			{
				// report and forget 
				System.Diagnostics.Trace.Write( ex );
			}

			//return
			return sParentNodeKey;
		}

		/// <summary>
		/// Gets all the sibling nodes
		/// </summary>
		/// <returns>DataTable with the sibling nodes</returns>
		private DataTable GetSiblingNodes( string sCurrentNodeKey, GaltaNiaAdminLevel.AdminNodeType nodeType )
		{
			//init
			DataTable dtResultUsers;

			// Created before the try, so callers get an empty table rather than null for non-user
			// nodes or when loading fails.
			dtResultUsers = new DataTable();

			try
			{
				//processing, for now only the users nodes have parents
				if ( nodeType == GaltaNiaAdminLevel.AdminNodeType.Users )
				{
					// Create the GaltaNia
					OGaltaNiaContainer itmUsermenu = new OGaltaNiaContainer( "USERMENU", this.Application );
					// The result is the first table of the user menu container's data set, so the
					// siblings are all users in it, whichever node was passed.
					itmUsermenu.SetItemFromParent( "USRINFO" );

					if ( itmUsermenu.ContainerDataSet != null && itmUsermenu.ContainerDataSet.Tables.Count > 0 )
						dtResultUsers = itmUsermenu.ContainerDataSet.Tables[0];
				}
			}

			catch ( Exception ex )
			{
				// report and forget 
				System.Diagnostics.Trace.Write( ex );
			}

			//return
			return dtResultUsers;
		}

		private void AdjustTreeAdminLevels( string sAdminNodeKey, string sAdminLevelKey, GaltaNiaAdminLevel.AdminNodeType nodeType )
		{
			//init
			string sParentNodeKey = string.Empty;
			string sIDFieldName = string.Empty;

			try
			{
				// get the admin level for the parent
				sParentNodeKey = GetParentNodeKey( sAdminNodeKey, nodeType );

				// the key field of the sibling nodes
				switch ( nodeType )
				{
					case GaltaNiaAdminLevel.AdminNodeType.ItemProfiles:
						// The column that holds each sibling's key depends on the node type;
						// unknown types fall back to ITEM_KEY.
						sIDFieldName = "ITEMPROFILE_KEY";
						break;
					case GaltaNiaAdminLevel.AdminNodeType.Users:
						sIDFieldName = "USER_KEY";
						break;
					case GaltaNiaAdminLevel.AdminNodeType.UserProfiles:
						sIDFieldName = "USERPROFILE_KEY";
						break;
					default:
						sIDFieldName = "ITEM_KEY";
						break;
				}

				//processing
				if ( sParentNodeKey.Length > 0 && string.Compare( sParentNodeKey, sAdminNodeKey ) != 0 )
				{
					// The recursion stops when the parent is empty or equals the node itself; for
					// example "_USERS" with no container resolves to "_USERS" again, so the climb
					// ends there.
					GaltaNiaAdminLevel.AdminRightResult adminRightResult = GetAdminLevelRight( sParentNodeKey, sAdminLevelKey );
					// what to do if for a certain admin level the parent is still not set
					if ( adminRightResult == GaltaNiaAdminLevel.AdminRightResult.Deny || 
						 adminRightResult == GaltaNiaAdminLevel.AdminRightResult.NotDefined )
					{
						// Passing true for tree adjustment repeats this step upward, so every
						// ancestor is granted before this node's own right is written.
						SetAdminLevelRight( sParentNodeKey, sAdminLevelKey, true, nodeType, true );

						// get siblings
						DataTable dtSiblings = GetSiblingNodes( sAdminNodeKey, nodeType );
						if ( dtSiblings != null )
						{
							// traverse...
							for (int i = 0; i < dtSiblings.Rows.Count; i++)
							{
								// set
								string sSiblingNodeKey = DornenoGlobal.ConvertNullAndTrim( dtSiblings.Rows[i][sIDFieldName] );
								// if sibling has not been defined yet
								if ( GetAdminLevelRight( sSiblingNodeKey, sAdminLevelKey ) == GaltaNiaAdminLevel.AdminRightResult.NotDefined )
								{
									// Siblings that already have a right keep it; only undefined
									// ones get an explicit Deny, without further tree adjustment.
									SetAdminLevelRight( sSiblingNodeKey, sAdminLevelKey, false, nodeType, false );
								}
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				// report and forget 
				System.Diagnostics.Trace.Write( ex );
			}

		}
	
		/// <summary>
		/// Method GetAdminLevelRight
		/// Gets the deny/allow admin level for a specified admin node
		/// </summary>
		/// <param name="sAdminNodeKey">The key of the admin node</param>
		/// <param name="sAdminLevelKey">The key of the admin level</param>
		/// <returns>A GaltaNiaAdminLevel.AdminRightResult with the result</returns>
		public GaltaNiaAdminLevel.AdminRightResult GetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey )
		{
            // Reads through the cache by default.
            return GetAdminLevelRight(sAdminNodeKey, sAdminLevelKey, true);
		}

        public GaltaNiaAdminLevel.AdminRightResult GetAdminLevelRight(string sAdminNodeKey, string sAdminLevelKey, bool bUseCache)
        {
			try
			{
				// A null key makes Trim throw; the catch below then turns this into Deny.
				sAdminLevelKey    = sAdminLevelKey.Trim();
				sAdminNodeKey     = sAdminNodeKey.Trim();

				if ( sAdminNodeKey.Length == 0 || sAdminLevelKey.Length == 0 )
				{
					return GaltaNiaAdminLevel.AdminRightResult.Deny;
				}

				// The super admin level is allowed on every node without a database or cache
				// lookup.
				if ( string.Compare( sAdminLevelKey, "SUPERADMINLEVEL" ) == 0 )
				{
					return GaltaNiaAdminLevel.AdminRightResult.Allow;
				}

				// The root aliases map to the same node keys that SetAdminLevelRight uses, so both
				// sides read and write the same row and cache entry.
				if( string.Compare ( sAdminNodeKey, "_USERSROOT" ) == 0 )
				{
					sAdminNodeKey = "_USERS";
				}
				if( string.Compare ( sAdminNodeKey, "_EMAILROOT" ) == 0 )
				{
					sAdminNodeKey = "_EMAIL";
				}

				string sSQL, sResult;
                // Same "level_node" format as in SetAdminLevelRight; both must agree or writes
                // would not refresh reads.
                string cacheKey = sAdminLevelKey + "_" + sAdminNodeKey;
                bool bCacheContainsKey = this.Application.Cache.InMemoryCache.Contains(cacheKey  );

				// Passing false for bUseCache forces a database read and overwrites any cached
				// entry with the fresh result.
				if( !bCacheContainsKey || !bUseCache )
				{
					// Query string for ITEMREL
					sSQL = "SELECT SEQUENCE FROM ITEMREL WHERE " +
						"PARENT_KEY = " + Application.DataConn.SqlEncode( sAdminLevelKey ) + " AND " +
						"CHILD_KEY = " + Application.DataConn.SqlEncode( sAdminNodeKey ) + " AND " +
						"CHILD_TYPE = 'ADMINLEVELRIGHT' AND " +
						"ITEMREL_DELETED IS NULL";

					sResult = Application.DataConn.SqlFirstString( sSQL, Index.AdminLevelRight1 );

                    if (bCacheContainsKey)
                    {
                        Application.Cache.InMemoryCache.Remove(cacheKey);
                    }

					// An empty result is cached too, so a NotDefined answer is not queried again
					// until the entry is removed or replaced.
					Application.Cache.InMemoryCache.Add(cacheKey, sResult);

				}
				else
				{
					sResult = DornenoGlobal.ConvertNullAndTrim(Application.Cache.InMemoryCache[sAdminLevelKey + "_" + sAdminNodeKey]);
				}

				if ( sResult.Length == 0 )
				{
					return GaltaNiaAdminLevel.AdminRightResult.NotDefined;
				}

				// Any numeric SEQUENCE of 1 allows and anything else denies; for example "1" gives
				// Allow and "0" gives Deny.
				return Convert.ToInt32( DornenoGlobal.ConvertStrToNum( sResult ) ) == 1 ? GaltaNiaAdminLevel.AdminRightResult.Allow : GaltaNiaAdminLevel.AdminRightResult.Deny;
			}
			catch ( Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( ex );
			}

			// Reached only after an exception.
			return GaltaNiaAdminLevel.AdminRightResult.Deny;
		}

 
		public void SetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess )
		{
			// Writes without node type and without tree adjustment.
			this.SetAdminLevelRight( sAdminNodeKey, sAdminLevelKey, bAllowAccess, GaltaNiaAdminLevel.AdminNodeType.None, false );
		}
		public void SetAdminLevelRight( string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess, GaltaNiaAdminLevel.AdminNodeType nodeType )
		{
			this.SetAdminLevelRight( sAdminNodeKey, sAdminLevelKey, bAllowAccess, nodeType, false );
		}

        public void SetAdminLevelRight(string sAdminNodeKey, string sAdminLevelKey, bool bAllowAccess, GaltaNiaAdminLevel.AdminNodeType nodeType, bool bAdjustTreeRights)
        {
            try
            {
                if (string.Compare(sAdminNodeKey, "_USERSROOT") == 0)
                {
                    sAdminNodeKey = "_USERS";
                }
                if (string.Compare(sAdminNodeKey, "_EMAILROOT") == 0)
                {
                    sAdminNodeKey = "_EMAIL";
                }

                // Tree adjustment runs only when granting and never for ADMINROOTNODE, and it runs
                // before this node's own write so ancestors are stored first.
                if (bAdjustTreeRights && bAllowAccess && 
                    string.Compare(sAdminNodeKey, "ADMINROOTNODE") != 0)
                {
                    AdjustTreeAdminLevels(sAdminNodeKey, sAdminLevelKey, nodeType);
                }

                // Remove cached access (if there)
                if (this.Application.Cache.InMemoryCache.Contains(sAdminLevelKey + "_" + sAdminNodeKey))
                {
                    this.Application.Cache.InMemoryCache.Remove(sAdminLevelKey + "_" + sAdminNodeKey);
                }

                // Add access
                this.Application.Cache.InMemoryCache.Add(sAdminLevelKey + "_" + sAdminNodeKey, bAllowAccess ? "1" : "0");

                string sSQL = "SELECT ITEMREL_KEY FROM ITEMREL WHERE " +
                    "CHILD_KEY = " + Application.DataConn.SqlEncode(sAdminNodeKey) + " AND " +
                    "PARENT_KEY = " + Application.DataConn.SqlEncode(sAdminLevelKey) + " AND " +
                    "PARENT_TYPE = 'ADMINLEVEL' AND " +
                    "CHILD_TYPE = 'ADMINLEVELRIGHT' AND " +
                    "ITEMREL_DELETED IS NULL";

                // An existing row is updated in place; otherwise a new one is inserted, so each
                // level and node pair keeps one live row.
                string sItemRelKey = Application.DataConn.SqlFirstString(sSQL, Index.AdminLevelRight2);

                if (sItemRelKey.Length > 0)
                {
                    sSQL = "UPDATE ITEMREL SET SEQUENCE = " + (bAllowAccess ? "1" : "0") +
                        " WHERE ITEMREL_KEY = " + Application.DataConn.SqlEncode(sItemRelKey);

                    Application.DataConn.SqlExec(sSQL);
                }
                else
                {
                    // The new row gets a fresh key, is marked non-primary and uses the
                    // BADMINLEVELRIGHT relation type.
                    sItemRelKey = DornenoGlobal.DornenoGetUID();

                    sSQL = "INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, PARENT_TYPE, CHILD_TYPE, SEQUENCE, PRIMARY_REL," +
                        "RELTYPE_KEY) VALUES (" +
                        Application.DataConn.SqlEncode(sItemRelKey) + ", " +
                        Application.DataConn.SqlEncode(sAdminLevelKey) + ", " +
                        Application.DataConn.SqlEncode(sAdminNodeKey) + ", " +
                        "'ADMINLEVEL', 'ADMINLEVELRIGHT', " +
                        (bAllowAccess ? "1" : "0") + ", '0','BADMINLEVELRIGHT')";

                    Application.DataConn.SqlExec(sSQL);
                }

                // Every successful write is audited with the node type name, which is "None" for
                // the short overloads.
                Application.Audit.Data.AddAdminLevelAudit(sAdminLevelKey, sAdminNodeKey, nodeType.ToString(), bAllowAccess);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                try
                {
                    // Drop the cached value so the next read goes to the database
                    if (this.Application.Cache.InMemoryCache.Contains(sAdminLevelKey + "_" + sAdminNodeKey))
                    {
                        // Dropping the entry sends the next GetAdminLevelRight call to the
                        // database instead of serving a value that may not have been saved.
                        this.Application.Cache.InMemoryCache.Remove(sAdminLevelKey + "_" + sAdminNodeKey);
                    }
                }
                catch (Exception exCache)
                {
                    System.Diagnostics.Trace.WriteLine(exCache);
                }
            }
        }

		public string[] GetLinkedUsers()
		{
			string			sSQL = "";
			string			sData = string.Empty;
			string []		sRet = null;
			
			try 
			{
				// Selects live USRINFO items linked to this level through USERADMINLEVEL relations
				// whose BOL1 flag is 1.
				sSQL = "SELECT ITEM_KEY FROM ITEM, ITEMREL WHERE ITEM.ITEM_KEY = ITEMREL.CHILD_KEY AND PARENT_KEY= " + Application.DataConn.SqlEncode(ItemKey) + " AND CHILD_TYPE='USRINFO' AND RELTYPE_KEY='USERADMINLEVEL' AND BOL1 = 1 AND ITEMREL_DELETED IS NULL AND ITEM_DELETED IS NULL ";

				DataSet dataSet = new DataSet("ITEM");
				Application.DataConn.SqlQuery(sSQL, dataSet, "ITEM");
				if (dataSet.Tables.Count >0 && dataSet.Tables[0].Rows.Count>0)
				{

					foreach(DataRow itemDataRow in dataSet.Tables[0].Rows)
					{

						if(sData.Length > 0 )
							sData += "|";
                        // Keys are joined with "|" and split afterwards; for example keys A and B
                        // give "A|B" and then { "A", "B" }.
                        sData += DornenoGlobal.ConvertNullAndTrim(itemDataRow["ITEM_KEY"]);			
					}
				}
				
				if(sData.Length > 0 )
					sRet = sData.Split('|');
			}
			catch( Exception ex ) 
			{ 
				System.Diagnostics.Trace.Write( ex ); 
			} 

			// Null, not an empty array, when no user matches or the query fails.
			return sRet;
		}

		public override void DeleteItem()
		{
			try
			{
				// The pipe delimiters make this an exact whole-key match; "ADMINLEVEL" alone is
				// not found because "|ADMINLEVEL|" is not part of the list, so only the two
				// built-in levels are kept.
				if ("|STANDARDADMINLEVEL|SUPERADMINLEVEL|".IndexOf( "|" + this.ItemKey + "|" ) < 0 )
				{
					base.DeleteItem();
				}
			}
			catch( Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( ex );
			}
		}

		public void SetDefaultAdminLevelRights( string sAdminNodeKey )
		{
			try 
			{
				// Defaults are written only when admin levels are restricted in the configuration.
				if ( sAdminNodeKey != null && sAdminNodeKey.Length > 0 && 
					this.Application.Config.RestrictAdminLevels == true )
				{
					string sCacheKey = "DEFAULTADMINLEVELRIGHTS";
					string [] sAdminLevels = null;

					if ( this.Application.Cache.InMemoryCache.Contains(sCacheKey) == false )
					{
						// Every admin level under the container except the super admin level,
						// which GetAdminLevelRight already allows everywhere.
						string sSQL = "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = 'ADMINLEVELCONTAINER' AND CHILD_KEY <> 'SUPERADMINLEVEL' AND CHILD_TYPE = 'ADMINLEVEL' AND " +
							"ITEMREL_DELETED IS NULL";

						DataSet dataSet = new DataSet("ITEM");
                        Application.DataConn.SqlQuery(sSQL, dataSet, "ITEMREL", Index.AdminLevelRight1);

						if ( dataSet.Tables.Count > 0 && dataSet.Tables[ 0 ].Rows.Count > 0 )
						{
							sAdminLevels = new string[ dataSet.Tables[ 0 ].Rows.Count ];
							int idx = 0;
							foreach ( DataRow dataRow in dataSet.Tables[ 0 ].Rows )
							{

								sAdminLevels[idx] = DornenoGlobal.ConvertNullAndTrim(dataRow["CHILD_KEY"]);
								idx ++;
							}

							// Only a non-empty list is cached, so with no levels the query runs on
							// every call.
							this.Application.Cache.InMemoryCache.Add(sCacheKey,sAdminLevels);
						}
					}
					else
					{
						sAdminLevels = (string [])this.Application.Cache.InMemoryCache[sCacheKey];
					}

					if ( sAdminLevels != null && sAdminLevels.Length > 0 )
					{
						string sUserAdminLevel = this.Application.User.AdminLevel;
						bool bAllow = false;
						foreach ( string sAdminLevel in sAdminLevels )
						{
							// Only the current user's own level is granted (case-insensitive); for
							// example with levels A and B and user level "b", A is denied and B
							// allowed.
							bAllow = string.Compare( sAdminLevel, sUserAdminLevel, true ) == 0;
							// The short overload is used, so no tree adjustment runs and the audit
							// records node type None.
							this.SetAdminLevelRight( sAdminNodeKey, sAdminLevel, bAllow );
						}
					}
				}
			} 
			catch( Exception ex ) 
			{ 
				System.Diagnostics.Trace.WriteLine( ex ); 
			} 

		}
		public void ResetDefaultAdminLevels()
		{
			try 
			{
				string sCacheKey = "DEFAULTADMINLEVELRIGHTS";

				if ( this.Application.Cache.InMemoryCache.Contains(sCacheKey) == true )
				{
					// Removing the cached level list makes the next SetDefaultAdminLevelRights
					// call query the levels again, for example after one is added or deleted.
					this.Application.Cache.InMemoryCache.Remove(sCacheKey);
				}
			} 
			catch( Exception ex ) 
			{ 
				System.Diagnostics.Trace.WriteLine( ex ); 
			} 
		}

	}
}
