/*
 * Manages a book: a CONTAINER item whose ITEMTYPE_KEY2 names the kind of item it holds. It creates
 * books, copying rights and the word list from the parent, and deletes them under guard, cascading
 * to children, favorites, exclusive document books and book data. It copies books with their
 * rights and sub books, and keeps property flags as bits in NUM1. Hierarchical books store their
 * ancestor keys in DEPARTMENT, and sub book status, titles, profile keys, default books and
 * sequence numbers read that path or its root. Child book lists come back as DataViews whose
 * ITEMRIGHTS column CalculateRightsForContainers fills before return. Books mapped in the ZTC data
 * set are locked, and many lookups are cached lazily in fields or the application caches.
 */
namespace Dorneno.GaltaNias
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.Caching;
    using System.Xml;
    using Dorneno.DornenoApp;
    using Dorneno.DornenoApp.Db;
    using Dorneno.EvdaBex;
    using Dorneno.EvdaBex.Ztc;
    using Dorneno.GaltaNia;

    public class OGaltaNiaContainer : OGaltaNia, IGaltaNiaContainer, IGaltaNia
    {
        /// <summary>
        /// Keys starting with any of these prefixes are treated as user-owned books. Matching in
        /// IsSpecialContainer is effectively case-insensitive because the key is upper-cased before
        /// the StartsWith test, and these literals are already upper case.
        /// </summary>
        private static readonly string[] s_asSpecialContainerPrefixes = { OGaltaNiaFavorite.BOOKPREFIX, "AB_", "RECENTCONTAINER-" };
        private static readonly string[] s_asAdminMenus = { "BEHEERMENU", "USERMENU" };

        /// <summary>A user's own book (favorites, action books, recent items), whose rights follow from its owner.</summary>
        public static bool IsSpecialContainer(string sContainerKey, App app)
        {
            // Null becomes empty and surrounding blanks are trimmed before upper-casing, so "
            // ab_42" matches the "AB_" prefix. An empty key matches no prefix and returns false.
            string sKey = DornenoGlobal.ConvertNullAndTrim(sContainerKey).ToUpperInvariant();
            return Array.Exists(s_asSpecialContainerPrefixes, sPrefix => sKey.StartsWith(sPrefix));
        }

        /// <summary>The administrators' menu books (BEHEERMENU, USERMENU).</summary>
        public static bool IsAdminMenu(string sContainerKey)
        {
            // Matches the whole normalized key, not a prefix: " usermenu " counts as an admin menu
            // after trim and upper-casing, while "USERMENU2" does not.
            return Array.IndexOf(s_asAdminMenus, DornenoGlobal.ConvertNullAndTrim(sContainerKey).ToUpperInvariant()) >= 0;
        }

        /// <summary>
        /// Sentinel for the lazily read default-book fields. It separates "never looked up" from
        /// "looked up and nothing linked", which is stored as an empty string, so a missing link
        /// costs one query per instance rather than one per read.
        /// </summary>
        private const string NOTQUERIED = "<NOTQUERIED>";

        public OGaltaNiaContainer()
        {
        }

        public OGaltaNiaContainer(string sItemKey)
            : this(sItemKey, null)
        {
        }

        public OGaltaNiaContainer(string sItemKey, Dorneno.DornenoApp.App app) : base(sItemKey, app)
        {
        }

        public virtual void DeleteItem()
        {
            // The deletion stamp comes from the current time in the connection's SQL date form.
            // DeleteItem(string) passes this single stamp down to every child, favorite and book
            // data item it removes, so the whole cascade carries the same deletion time.
            string sTimeStamp = Application.DataConn.DateToSql(DateTime.Now, true);
            DeleteItem( sTimeStamp );
        }

        #region Protected & Private Members

        /// <summary>
        /// When true, ItemProfileKey resolves to the default container profile instead of the
        /// book's own ITEMPROFILE_KEY2. ItemProfileKey itself can switch this on when
        /// DisplayContext names this book's parent.
        /// </summary>
        private bool m_bUseRootContainerProfile;
        /// <summary>
        /// Cached result of FullBookName; empty means not yet built. Reset clears it.
        /// </summary>
        private string m_sFullBookName = string.Empty;
        /// <summary>
        /// Exclusive document books linked to this folder book, keyed by item key.
        /// ExclusiveDocumentBooks fills it and also shares it through the expiring cache.
        /// </summary>
        private Hashtable m_hsExclusiveDocumentBooks;
        private IGaltaNiaContainer m_diRootExclusiveDocumentBook;
        /// <summary>
        /// The default-book fields start at NOTQUERIED and their getters replace that with the
        /// first linked key, or with empty when no link exists.
        /// </summary>
        private string m_sDefAnsBook = NOTQUERIED;
        private string m_sDefMailBook = NOTQUERIED;
        private string m_sDefDeliveryBook = NOTQUERIED;
        private string m_sDefContactBook = NOTQUERIED;
        /// <summary>
        /// -1 marks "not computed". MinSequence fills m_iMinSequence once, while MaxSequence
        /// overwrites m_iMaxSequence on every read.
        /// </summary>
        private int m_iMinSequence = -1;
        private int m_iMaxSequence = -1;
        private IGaltaNiaContainer m_dicMetaDataBook;
        private bool m_bUseMetaDataContainerProfile;
        private IGaltaNiaBookData m_diBookData;
        /// <summary>
        /// Comma-separated, SQL-encoded keys of this book and all its sub books, ready for an IN
        /// list. SubHierarchicalBookKeys builds it once and an empty value means not yet built.
        /// </summary>
        private string m_sSubHierarchicalBookKeys = string.Empty;
        /// <summary>
        /// Tri-state caches for the partner checks: -1 means not determined, 0 means no and 1 means
        /// yes. They stay at -1 when the metadata XML holds no matching node, so the check runs
        /// again on the next read.
        /// </summary>
        private int m_iIsDirectingPartner = -1;
        private int m_iIsContractingPartner = -1;
        private string m_sDefAddressBook = NOTQUERIED;
        /// <summary>
        /// Tri-state cache (-1 unknown, 0 or 1) used by SetFormFieldProperties for whether the
        /// parent is a placeholder or has child containers. It is filled once and written into each
        /// field's READONLY flag.
        /// </summary>
        private int m_iPlaceHolderOrContainerChildren = -1;
        /// <summary>
        /// Key of the hierarchical book this metadata book is attached to, filled once by
        /// HierarchicalRootBookKeyOfMetaData.
        /// </summary>
        private string m_sHierarchicalRootBookKeyOfMetaData;
        private ZtcInfo m_ZtcInfo;

        #endregion

        public override bool Locked()
        {
            // A book counts as locked when it is tied to the ZTC mapping. Any exception is traced
            // and the book is then reported as unlocked.
            try
            {
                Item itm = this.Application.Item;
                // With no Item object, or when mapping locks are not respected, no book is locked
                // and the rest of the checks are skipped.
                if( itm == null || !itm.RespectMappingDataSetLocks() )
                {
                    return false;
                }
                // A DisplayContext flag lets the ZTC synchronisation edit books that would
                // otherwise be locked.
                if( DornenoGlobal.ConvertNullToBool( DisplayContext[ "SkipLockCheckForZTCSync" ] ) == true )
                {
                    return false;
                }
                string type = this.ItemType2;
                // The three configured ZTC root books are locked regardless of their type. The
                // comparison ignores case.
                if ( string.Compare( Application.Config.ZtcRootBookKey, this.ItemKey, true ) == 0 ||
                    string.Compare( Application.Config.ZtcRootExclusiveDocumentBookKey, this.ItemKey, true ) == 0 ||
                    string.Compare( Application.Config.ZTCDecisionListRootBook, this.ItemKey, true ) == 0 )
                {
                    return true;
                }
                // Each ITEMTYPE_KEY2 is checked against its own mapping table: FOLDER against
                // casetype, DOCUMENT against document, and BOOKDATA against rootcase through its
                // rootmetadatabook column. Other types are never locked.
                switch (type)
                {
                    case "FOLDER":
                        return itm.MappedInZtcDataSet( "casetype", "itemkey", this.ItemKey , this, true );
                    case "DOCUMENT":
                        return itm.MappedInZtcDataSet( "document", "itemkey", this.ItemKey, this, true );
                    case "TABLECON":
                        // A TABLECON book is locked if its key appears in any of three tables. The
                        // status and result checks pass null for the item and false as the last
                        // argument, unlike the tables check.
                        if( itm.MappedInZtcDataSet( "tables", "itemkey", this.ItemKey, null, true ) ||
                            itm.MappedInZtcDataSet( "Statustable", "itemkey", this.ItemKey, null, false ) ||
                            itm.MappedInZtcDataSet( "Resulttable", "itemkey", this.ItemKey, null, false ) )
                        {
                            return true;
                        }
                        // Leaving the switch here falls through to the final return false, so a
                        // TABLECON book found in none of the three tables is unlocked.
                        break;
                    case "BOOKDATA":
                        return itm.MappedInZtcDataSet( "rootcase", "rootmetadatabook", this.ItemKey, this, true );
                    default:
                        return false;
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return false;
        }

        public override void Commit()
        {
            // For a locked book, edits to the mark, name, the two rights flags and the profile key
            // are rolled back before saving, so those mapped values survive while other column
            // changes are still committed.
            if ( Locked() )
            {
                this.RevertIfChanged( DornenoDataSet.ColumnMark );
                this.RevertIfChanged( DornenoDataSet.ColumnText1 );
                this.RevertIfChanged( DornenoDataSet.ColumnBol7 );
                this.RevertIfChanged( DornenoDataSet.ColumnBol8 );
                this.RevertIfChanged( DornenoDataSet.ColumnItemProfileKey2 );
            }
            base.Commit();
        }

        public override void Reset()
        {
            // The base state is cleared first, then this class's lazily cached lookups are cleared
            // so the next reads query again for the reloaded book.
            base.Reset();
            MetaDataItem = null;
            m_sFullBookName = string.Empty;
            m_sDefAnsBook = NOTQUERIED;
            m_sDefDeliveryBook = NOTQUERIED;
            m_sDefContactBook = NOTQUERIED;
            m_iMinSequence = -1;
            m_iMaxSequence = -1;
            m_diExclusiveParentFolderBook = null;
        }

        public virtual bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName )
        {
            // All NewItem overloads end in NewContainer, which sets the child type, name, optional
            // short path and book type on the new row, then commits it and runs the follow-up
            // steps.
            return NewContainer( sParentKey, sChildItemType, sItemKey, sBookName, string.Empty, App.BTBookType.Undefined );
        }

        public virtual bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName, string sShortPath )
        {
            return NewContainer( sParentKey, sChildItemType, sItemKey, sBookName, sShortPath, App.BTBookType.Undefined );
        }

        public virtual bool NewItem( string sParentKey, string sChildItemType, string sItemKey, string sBookName, Dorneno.DornenoApp.App.BTBookType btType )
        {
            return NewContainer( sParentKey, sChildItemType, sItemKey, sBookName, string.Empty, btType );
        }
        /// <summary>
        /// Creates an unnamed book with a freshly generated key. Its child type is taken from the
        /// parent book through GetBookChildItemType rather than from the arguments.
        /// </summary>
        public override bool NewItem(string sParentKey, string sItemType)
        {
            string sItemKey = DornenoGlobal.DornenoGetUID();
            string bookChildItemType = Application.Item.GetBookChildItemType( sParentKey );
            return NewContainer( sParentKey, bookChildItemType, sItemKey, string.Empty, string.Empty, App.BTBookType.Undefined );
        }

        private bool NewContainer( string sParentKey, string sChildItemType, string sItemKey, string sBookName, string sShortPath, Dorneno.DornenoApp.App.BTBookType btType )
        {
            // Returns only what the base NewItem reported. A failure in any later step is traced
            // and does not change the result.
            bool bNewContainer = false;

            try
            {
                // The base NewItem creates the CONTAINER row under sParentKey. All column
                // assignments below edit that new row before the single Commit.
                bNewContainer = this.NewItem( sParentKey, GaltaNiaTypes.ContainerItemType, sItemKey,
                                        true );
                // The child type is stored upper-cased with trailing blanks cut, so "document "
                // becomes "DOCUMENT". It must be set before Commit because later steps read
                // ItemType2.
                ItemDataRow[ DornenoDataSet.ColumnItemType2 ] = sChildItemType.ToUpper().TrimEnd();
                ItemDataRow[ DornenoDataSet.ColumnText1 ] = sBookName.TrimEnd();
                // Undefined leaves NUM2 as the base row has it, so only an explicit book type is
                // written.
                if ( btType != App.BTBookType.Undefined )
                {
                    ItemDataRow[ DornenoDataSet.ColumnNum2 ] = btType;
                }
                // A short path is optional. When given, it is cleaned and cut to 8 characters by
                // CorrectShortPath before being stored in TEXT2.
                if ( sShortPath.Length > 0 )
                {
                    sShortPath = CorrectShortPath( sShortPath );
                    ItemDataRow[ DornenoDataSet.ColumnText2 ] = sShortPath.TrimEnd();
                }
                // The parent's word list key is copied into the new row before Commit, so it is
                // saved together with the other new values.
                SetWordListKey( sParentKey, sChildItemType );
                Commit();
                // This needs the committed parent link: it decides from the parent whether the new
                // book becomes a hierarchical sub book, and it commits again itself.
                UpdateHierarchicalBookProperties();
                CopyRightsFromParent();
                // The book cache for this item type is dropped and the container list is rebuilt,
                // so the new book shows up in lists right away. The lock table row is inserted
                // last.
                Application.Cache.CacheReset( DornenoCache.BookCache, string.Empty,
                                         Application.Cache.CacheDependsItemType( this.ItemKey ) );
                Application.Item.GetAllContainersWithChildContainers( true );
                Application.Lock.InsertItemIntoLockTable( sItemKey, sChildItemType, false );
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bNewContainer;
        }

        private void CopyRightsFromParent()
        {
            try
            {
                // Nothing is inherited when the parent key equals the CONTAINER item-type constant
                // (case-insensitive), since there is no parent book whose flags could be read.
                if ( string.Compare( this.ParentItem, GaltaNiaTypes.ContainerItemType, true ) != 0 )
                {
                    //first parent group rights
                    string sParentGroupRights = "SELECT " + DornenoDataSet.ColumnBol7 + " FROM " + DornenoDataSet.ItemTableName +
                        " WHERE " + DornenoDataSet.ColumnItemDeleted + " IS NULL AND " + DornenoDataSet.ColumnItemKey +
                        " = " + Application.DataConn.SqlEncode( this.ParentItem );
                    // When the parent has BOL7 set, its rights are copied down to this new book
                    // through DornenoRights and the flag is set here too. The query skips deleted
                    // parents.
                    if ( DornenoGlobal.ConvertNullToBool( Application.DataConn.SqlFirstString( sParentGroupRights, DornenoApp.Db.Index.PK_ITEM ) ) )
                    {
                        new EvdaBex.DornenoRights( this.Application ).CopyRightsToSubBooks( this.ParentItem, this.ItemKey );
                        this.ItemDataRow[ DornenoDataSet.ColumnBol7 ] = "1";
                    }

                    //parent open tab rights
                    sParentGroupRights = "SELECT " + DornenoDataSet.ColumnBol8 + " FROM " + DornenoDataSet.ItemTableName +
                        " WHERE " + DornenoDataSet.ColumnItemDeleted + " IS NULL AND " + DornenoDataSet.ColumnItemKey +
                        " = " + Application.DataConn.SqlEncode( this.ParentItem );
                    // BOL8 is only mirrored from the parent. No rights rows are copied for it.
                    if ( DornenoGlobal.ConvertNullToBool( Application.DataConn.SqlFirstString( sParentGroupRights, DornenoApp.Db.Index.PK_ITEM ) ) )
                    {
                        this.ItemDataRow[ DornenoDataSet.ColumnBol8 ] = "1";
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
        }

        public override string ItemProfileKey
        {
            get
            {
                // The key is resolved once per instance and kept until Reset. The branches below
                // are tried in order and the first that applies wins.
                if ( m_sItemProfileKey.Length == 0 )
                {
                    // When the display context says the listing is for this book's parent, the
                    // root-container profile is used. The flag stays set on the instance
                    // afterwards.
                    if ( this.DisplayContext[ "ParentKey" ] != null &&
                        string.Compare( this.DisplayContext[ "ParentKey" ] as string, this.ParentItem ) == 0 )
                    {
                        this.UseRootContainerProfile = true;
                    }

                    // Address books listed as ZTC mail or letter books always use the fixed
                    // CONTACTDEF profile.
                    if( ( BookListType == DornenoApp.App.BookListTypes.ZTCMailBooks || BookListType == App.BookListTypes.ZTCLetterBooks ) &&
                        string.Compare(ItemType2, "ADDRESS") == 0 )
                    {
                        m_sItemProfileKey = "CONTACTDEF";
                    }
                    else if ( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                    {
                        // A hierarchical sub book gets a pipe-separated list of the profiles of
                        // its ancestors followed by its own profile.
                        this.m_sItemProfileKey = GetItemProfileKeysForHierarchicalSubBook();
                    }

                    else if ( this.IsEmptyPlaceHolderBook || UseRootContainerProfile ||
                             this.UseMetaDataContainerProfile )
                    {
                        // Empty placeholders and root-profile books fall back to the default
                        // profile for the item type. With the metadata flag on and a metadata book
                        // found, that book's profile key replaces it.
                        this.m_sItemProfileKey = Application.Item.DefaultProfile( this.ItemType, this.ItemKey );
                        if ( UseMetaDataContainerProfile && MetaDataBook != null )
                        {
                            m_sItemProfileKey = MetaDataBook.ItemProfileKey;
                        }
                    }
                    else if ( this.ItemDataRow != null )
                    {
                        // An ordinary book uses its own ITEMPROFILE_KEY2. This menu key is forced
                        // to empty so that it always resolves through the fallbacks below.
                        this.m_sItemProfileKey =
                            DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] );
                        if ( string.Compare( this.ItemKey, "HTMLMAILTEMPLATEMENU" ) == 0 )
                        {
                            this.m_sItemProfileKey = string.Empty;
                        }
                        // Fallback chain for an empty key: first the default profile for the
                        // book's child type, then the parent's ITEMPROFILE_KEY2 read by SQL, then
                        // ItemParentProfileKey.
                        if ( this.m_sItemProfileKey.Length == 0 &&
                            string.Compare( this.ItemType, GaltaNiaTypes.ContainerItemType, true ) == 0 )
                        {
                            this.m_sItemProfileKey = Application.Item.DefaultProfile( this.ItemType2, this.ItemKey );
                        }
                        if ( this.m_sItemProfileKey.Length == 0 )
                        {
                            string sSql = "SELECT " + DornenoDataSet.ColumnItemProfileKey2 + " FROM " + DornenoDataSet.ItemTableName +
                                " WHERE " + DornenoDataSet.ColumnItemKey + " = " + Application.DataConn.SqlEncode( this.ParentItem );
                            this.m_sItemProfileKey = Application.DataConn.SqlFirstString( sSql );
                            if ( this.m_sItemProfileKey.Length == 0 )
                            {
                                this.m_sItemProfileKey = this.ItemParentProfileKey;
                            }
                        }
                    }
                }
                return this.m_sItemProfileKey;
            }
        }

        private string CorrectShortPath( string sSubDirName )
        {
            // Example: "Tender documents" loses whatever StripIlligalDirChars removes and is then
            // cut to its first 8 characters, giving "Tender d" if the space is kept. Strings of 8
            // characters or fewer are only cleaned.
            sSubDirName = DornenoGlobal.StripIlligalDirChars( sSubDirName );
            if ( sSubDirName.Length > 8 )
            {
                sSubDirName = sSubDirName.Substring( 0, 8 );
            }
            return sSubDirName;
        }

        public void SetChildItemProfile( string sItemProfileKey )
        {
            // An empty key is ignored, as is a row without the ITEMPROFILE_KEY2 column. Otherwise
            // the key is saved at once by its own Commit.
            if ( sItemProfileKey.Length > 0 && this.ItemDataRow.Table.Columns.Contains( DornenoDataSet.ColumnItemProfileKey2 ) )
            {
                this.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = sItemProfileKey.TrimEnd();
                Commit();
            }
        }

        public virtual void DeleteItem( string sTimeStamp )
        {
            // Locked books are never deleted. The attempt is only traced and the caller gets no
            // error.
            if ( Locked() )
            {
                System.Diagnostics.Trace.WriteLine( "Ztc itemContainer " + ItemKey + " can not be deleted" );  
                return;
            }
            // DORNENO-96874 - The process that deletes books should be as close as possible to the LantaLia. For example, the user could delete books which could lead to data/mapping issues in the ZTC Hierarchy
            const string TABLECON = "TABLECON";
            bool isTableCon = String.Compare(this.ItemType2, TABLECON, true) == 0 ? true : false;
            bool IsWebApp = String.Compare(this.Application.AppId, "MIDETEC",true) == 0 ? true : false;
            // The existence check comes after the lock check, so a locked key is traced even when
            // the item does not exist.
            if ( !this.Exists )
            {
                return;
            }
            // Deletion happens only inside the background delete-book application, or for TABLECON
            // books when running in the web application named here. Every other caller ends in the
            // traced exception below and nothing is removed.
            if ( String.Compare( Application.AppId, DornenoApplication.BackgroundAppId_DeleteBook, true ) == 0 ||
                ((IsWebApp) && (isTableCon)) )
            {
                // PrimaryRelatedItems returns the child keys as a quoted list. Two characters are
                // cut from each end and "','" becomes "|", so "('k1','k2')" would turn into
                // "k1|k2" and then into the keys k1 and k2.
                string sSql = PrimaryRelatedItems( this.ItemType2 );
                if ( 0 < sSql.Length )
                {
                    sSql = sSql.Substring( 2, sSql.Length - 4 ).Replace( "','", "|" );
                    string[] arrKeys = sSql.Split( '|' );
                    // Each child is opened through the wrapper for its type, so that its own
                    // DeleteItem cascade runs with the shared time stamp.
                    switch ( this.ItemType2 )
                    {
                        case GaltaNiaTypes.DocumentItemType:
                            for ( int i = 0; i < arrKeys.Length; i++ )
                            {
                                var doc = new OGaltaNiaDocument( arrKeys[ i ], this.Application );
                                doc.DeleteItem(sTimeStamp);
                            }
                            break;
                        case GaltaNiaTypes.AddressItemType:
                            for ( int i = 0; i < arrKeys.Length; i++ )
                            {
                                var addr = GaltaNia.GetIGaltaNiaFromKey( arrKeys[ i ], this.Application, "ADDRESS" ) as IGaltaNiaAddress;
                                addr.DeleteItem(sTimeStamp);
                            }
                            break;
                        case GaltaNiaTypes.FolderItemType:
                            for ( int i = 0; i < arrKeys.Length; i++ )
                            {
                                var folder = new OGaltaNiaFolder( arrKeys[ i ], this.Application );
                                folder.DeleteItem(sTimeStamp);
                            }
                            break;
                        default:
                            for ( int i = 0; i < arrKeys.Length; i++ )
                            {
                                var itm = GaltaNia.GetIGaltaNiaFromKey( arrKeys[ i ], this.Application );
                                itm.DeleteItem(sTimeStamp);
                            }
                            break;
                    }
                }

                // delete favorites
                string strSql = "SELECT ITEM_KEY FROM ITEM WHERE MARK = " + Application.DataConn.SqlEncode(ItemKey) + " AND ITEM_DELETED IS NULL" +
                    " AND ITEMTYPE_KEY = 'FAVORITES'";
                DataSet facDataSet = new DataSet();
                Application.DataConn.SqlQuery(strSql, facDataSet, "ITEM", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE);
                if (facDataSet != null && facDataSet.Tables.Count > 0 && facDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in facDataSet.Tables[0].Rows)
                    {
                        var facFolder = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);
                        var itm = GaltaNia.GetIGaltaNiaFromKey(facFolder, this.Application);
                        itm.DeleteItem(sTimeStamp);
                    }

                    // After favorites were removed, the favorites cache is reset and
                    // LASTADDEDFAVKEY is cleared in every USER_VAR row that has it, so no user
                    // keeps a pointer to a deleted favorite.
                    Application.Cache.CacheReset( DornenoCache.BookFavoritesCache, string.Empty, string.Empty);
                    strSql = "UPDATE USER_VAR SET SESSION_VALUE=" + Application.DataConn.SqlEncode(string.Empty) + " WHERE SESSION_VARIABLE='LASTADDEDFAVKEY'";
                    Application.DataConn.SqlExec(strSql);
                }


                // Child books are deleted recursively through this same method, so every level of
                // the tree passes its own lock and permission checks.
                sSql = PrimaryRelatedItems( GaltaNiaTypes.ContainerItemType );
                if ( 0 < sSql.Length )
                {
                    sSql = sSql.Substring( 2, sSql.Length - 4 ).Replace( "','", "|" );
                    string[] arrKeys = sSql.Split( '|' );
                    for (int i = 0; i < arrKeys.Length; i++)
                    {
                        var cont = new OGaltaNiaContainer( arrKeys[ i ], this.Application );
                        cont.DeleteItem(sTimeStamp);
                    }

                }

                // Only for a soft-deleted folder book that has exclusive document books: each of
                // them is examined before the folder itself goes.
                if ( String.Compare( this.ItemType2, GaltaNiaTypes.FolderItemType, true ) == 0 &&
                    String.Compare( this.ItemType, GaltaNiaTypes.ContainerItemType, true ) == 0 &&
                    CheckBookProperty( App.BookProperty.SoftDeleted ) &&
                    this.ExclusiveDocumentBooks != null )
                {
                    foreach ( string sKey in ExclusiveDocumentBooks.Keys )
                    {
                        IGaltaNiaContainer diBookData = this.ExclusiveDocumentBooks[ sKey ] as IGaltaNiaContainer;
                        string sName = diBookData.Title;
                        // An exclusive book is deleted only when it holds no documents and its
                        // FOLDEREXCLDOCBOOK link points back to exactly one container, which must
                        // be this folder. The "is string[]" test rules out a null result before
                        // Length is read.
                        if( Application.Item.CountChildren( sKey, GaltaNiaTypes.DocumentItemType , false ) == 0 &&
                            diBookData.GetRelItemKeys( GaltaNiaTypes.ContainerItemType, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, false ) is string[] &&
                            diBookData.GetRelItemKeys( GaltaNiaTypes.ContainerItemType, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, false ).Length == 1 &&
                            string.Compare( diBookData.GetRelItemKeys( GaltaNiaTypes.ContainerItemType, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, false )[0], this.ItemKey ) == 0 )
                        {
                            diBookData.DeleteItem();
                        }
                        // Runs for every exclusive book, whether or not it was deleted above: any
                        // other empty book with the same name under the root exclusive book is
                        // removed as well.
                        DeleteExclusiveDocumentBooksWithName( sName );
                    }
                }
                if (MetaDataItem != null && MetaDataItem.Exists)
                {
                    // The linked book data item is removed before the book itself, using the same
                    // stamp.
                    MetaDataItem.DeleteItem(sTimeStamp);
                }
                // The book row itself goes last, after all its dependents are gone.
                base.DeleteItem( sTimeStamp );
            }
            else
            {
                try
                {
                    // Throwing and catching at once records the message with a stack trace. The
                    // caller sees no exception and the book stays.
                    throw new Exception( "GaltaNiaContainer.DeleteItem called from a process that is not allowed to delete books. Only the background service is allowed" );
                }
                catch ( Exception ex )
                {
                    Trace.Write( ex );
                }
            }
        }
        
        private void DeleteExclusiveDocumentBooksWithName( string sBookName )
        {
            // The helper returns a pipe-joined key list. Empty entries are dropped, so an empty
            // result deletes nothing.
            string[] bookKeys = GetAllExclusiveDocumentBookKeysWithName( sBookName ).Split( SpecialChar.PIP_CHAR, StringSplitOptions.RemoveEmptyEntries );
            foreach ( string sBookKey in bookKeys )
            {
                OGaltaNiaContainer itemContainer = new OGaltaNiaContainer( sBookKey, Application );
                // A same-named book is removed only when it holds no documents, no folder links to
                // it as an exclusive book, and it is itself flagged as an exclusive document book.
                if ( Application.Item.CountChildren( sBookKey, "DOCUMENT", false ) == 0 &&
                    itemContainer.GetRelItemKeys( "CONTAINER", "FOLDEXCLDOCBOOK", false ) == null &&
                    itemContainer.IsExclusiveDocumentBook )
                {
                    // The shared root exclusive document book is never deleted here, even when it
                    // matches the name.
                    if ( string.Compare( itemContainer.ItemKey, this.RootExclusiveDocumentBook.ItemKey, true ) != 0 )
                    {
                        System.Diagnostics.Trace.WriteLine( "Exclusive Document book named " + sBookName + " (ITEM_KEY : " + itemContainer.ItemKey + ") is deleted while performing " + Title + " Casetpye Delete." +
                            "Reason : There were no active parent casetype linked with the Document book." );
                        itemContainer.DeleteItem();
                    }
                }
            }
        }

        private string GetAllExclusiveDocumentBookKeysWithName( string sBookName )
        {
            DornenoStringList listBookKeys = new DornenoStringList( false, false, SpecialChar.PIP_CHAR );
            String sBookKeysValue = String.Empty;
            string strSql = "";
            try
            {
                // Looks for live document books with the given name directly under the root
                // exclusive document book. If RootExclusiveDocumentBook is null, the resulting
                // exception is caught and an empty list is returned.
                strSql = "SELECT ITEM_KEY FROM ITEM WHERE TEXT1 = " + Application.DataConn.SqlEncode( sBookName ) + " AND ITEMTYPE_KEY = " +
                                "'CONTAINER' AND ITEMTYPE_KEY2 = " + "'DOCUMENT' AND ITEM_DELETED IS NULL AND IT_PARENT_KEY = " +
                                 Application.DataConn.SqlEncode( RootExclusiveDocumentBook.ItemKey );
                DataSet dss = new DataSet();
                Application.DataConn.SqlQuery( strSql, dss, "ITEM", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE );
                if ( dss.Tables.Count > 0 )
                {
                    for ( int i = 0; i < dss.Tables[ "ITEM" ].Rows.Count; i++ )
                    {
                        listBookKeys.AddStringToList( DornenoGlobal.ConvertNullAndTrim( dss.Tables[ "ITEM" ].Rows[ i ][ 0 ] ) );
                    }
                }
                // The keys are joined by the list's pipe separator, for example "k1|k2".
                sBookKeysValue = DornenoGlobal.ConvertNullAndTrim( listBookKeys );
            }
            catch ( Exception )
            {
                sBookKeysValue = String.Empty;
            }

            return sBookKeysValue;
        }

        /// <summary>
        /// Counts child books recursively. Example: two child books, one of which has three sub
        /// books of its own, gives 2 + 3 = 5.
        /// </summary>
        public int CountChildContainers()
        {
            int iCount = 0;
            // A book that does not exist counts 0 and no query is run.
            if ( !Exists )
            {
                return 0;
            }
            string sSql = PrimaryRelatedItems( GaltaNiaTypes.ContainerItemType );
            if ( 0 < sSql.Length )
            {
                sSql = sSql.Substring( 2, sSql.Length - 4 ).Replace( "','", "|" );
                string[] arrKeys = sSql.Split( '|' );
                iCount = arrKeys.Length;
                for (int i = 0; i < arrKeys.Length; i++)
                {
                    var cont = new OGaltaNiaContainer( arrKeys[ i ], this.Application );
                    iCount += cont.CountChildContainers();
                }
            }
            return iCount;
        }

        /// <summary>
        /// Counts only the direct children of the book's own child type. Unlike
        /// CountChildContainers it does not recurse.
        /// </summary>
        public int CountChilden()
        {
            int iCount = 0;
            if ( !Exists )
            {
                return 0;
            }
            string sSql = PrimaryRelatedItems( this.ItemType2 );
            if ( 0 < sSql.Length )
            {
                sSql = sSql.Substring( 2, sSql.Length - 4 ).Replace( "','", "|" );
                string[] arrKeys = sSql.Split( '|' );
                iCount = arrKeys.Length;
            }
            return iCount;
        }

        public string ContainerXml
        {
            get { return this.ChildXml; }
        }

        public DataSet ContainerDataSet
        {
            get { return this.ItemDataSet; }
        }
        /// <summary>
        /// The form profile is built once per instance from ItemProfileKey. SetMainItem runs on
        /// every read, because RelItemType, the first linked key or the display context may have
        /// changed since.
        /// </summary>
        public override EvdaBex.DornenoProfile FormFields
        {
            get
            {
                if ( !Exists )
                {
                    return null;
                }
                if ( m_FormFields == null )
                {
                    string sProfileKey = ItemProfileKey;
                    m_FormFields = new EvdaBex.DornenoProfile( Application, sProfileKey, EvdaBex.DornenoProfile.ProfileType.Form );
                    SetMainItem( m_FormFields );
                    m_FormFields.Load();
                }
                else
                {
                    SetMainItem( m_FormFields );
                }

                // When the table level changed since the profile was loaded, its fields are
                // adjusted to the current level and row instead of being reloaded.
                if ( TableLevel != m_FormFields.TableLevel )
                {
                    m_FormFields.UpdateTableLevelFields( TableLevel, ItemDataRow );
                }
                return m_FormFields;
            }
        }

        /// <summary>
        /// Same lazy pattern as FormFields, for the list profile.
        /// </summary>
        public override EvdaBex.DornenoProfile ListFields
        {
            get
            {
                if ( !Exists )
                {
                    return null;
                }

                if ( m_ListFields == null )
                {
                    string sProfileKey = ItemProfileKey;
                    m_ListFields = new EvdaBex.DornenoProfile( Application, sProfileKey,
                                                             EvdaBex.DornenoProfile.ProfileType.List );
                    SetMainItem( m_ListFields );
                    m_ListFields.Load();
                }
                else
                {
                    SetMainItem( m_ListFields );
                }

                if ( TableLevel != m_ListFields.TableLevel )
                {
                    m_ListFields.UpdateTableLevelFields( TableLevel, ItemDataRow );
                }
                return m_ListFields;
            }
        }

        #region Group Support

        private string GetItemProfileKeysForHierarchicalSubBook()
        {
            // Returns empty when the book is not a hierarchical sub book or its path is empty.
            // Errors are traced and return whatever was collected so far.
            string keys = string.Empty;
            try
            {
                if ( this.CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                {
                    DornenoStringList strlKeys = new DornenoStringList( false, true, SpecialChar.PIP_CHAR );
                    string sParentKeys = this.HierarchyPath;
                    if ( sParentKeys.Length > 0 )
                    {
                        string[] arrParents = sParentKeys.Split( SpecialChar.PIP_CHAR );
                        // Example: path "A|B" where A has profile P1, B has none, and this book's
                        // own profile is P3 gives "P1|P3". Empty profiles are skipped and the
                        // book's own profile is added last.
                        for ( int i = 0; i < arrParents.Length; i++ )
                        {
                            keys = Application.Item.GetItemProfile2( arrParents[ i ] );
                            if ( keys.Length > 0 )
                            {
                                strlKeys.AddStringToList( keys );
                            }
                        }
                        strlKeys.AddStringToList( DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] ) );
                        keys = strlKeys.ToString();
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }

            return keys;
        }

        public bool CheckBookProperty( App.BookProperty bpValue )
        {
            bool bValue = false;
            try
            {
                // Flags apply only to real CONTAINER items with a key, and never to user-owned or
                // admin menu books, which always read as false.
                if ( this.ItemKey.Length > 0 && String.Compare( this.ItemType, "CONTAINER" ) == 0 &&
                    !OGaltaNiaContainer.IsSpecialContainer( ItemKey, Application ) && !OGaltaNiaContainer.IsAdminMenu( ItemKey ) )
                {
                    App.BookProperty bp = this.BookProperties;
                    // Every bit of bpValue must be set: with flags 1 and 4 set (5), checking 4
                    // gives true, while checking 6 gives false because bit 2 is missing.
                    bValue = ( bp & bpValue ) == bpValue;
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bValue;
        }

        public string HierarchyPath
        {
            get
            {
                string sHPath = String.Empty;
                // Only hierarchical sub books have a path. It is read from DEPARTMENT and returned
                // pipe-separated, with the hierarchical root first.
                if ( this.CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                {
                    sHPath = DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnDepartment ] );

                    try
                    {
                        // When the path is empty outside the admin app, the row's NUM1 is written
                        // into the in-memory BookProperties entry, so later BookProperties reads
                        // use the stored row value.
                        if ( sHPath.Length == 0 && !Application.IsAdminApp )
                        {
                            Application.Cache.InMemoryCache[ ItemKey + "_BookProperties" ] = DornenoGlobal.ConvertNullToInt32( ItemDataRow[ DornenoDataSet.ColumnNum1 ] );
                        }
                        // An older storage form concatenates 32-character keys without separators.
                        // For example, a 64-character value becomes two 32-character keys joined
                        // by "|". Lengths that are not a multiple of 32 are left as they are.
                        if ( sHPath.Length > 32 && sHPath.IndexOf( SpecialChar.PIP_CHAR ) < 0 && sHPath.Length % 32 == 0 )
                        {
                            int iCount = sHPath.Length / 32;
                            string[] key = new string[ iCount ];
                            for ( int i = 0; i < iCount; i++ )
                            {
                                key[ i ] = sHPath.Substring( i * 32, 32 );
                            }
                            sHPath = string.Join( "|", key );
                        }
                    }
                    catch ( Exception ex )
                    {
                        Trace.Write( ex );
                    }
                }
                return sHPath;
            }
        }

        public string HierarchicalRootBookKey
        {
            get
            {
                string sTopParent = string.Empty;
                // A hierarchical book that is not a sub book is its own root. A sub book's root is
                // the first key of its path. Any other book returns empty.
                if ( CheckBookProperty( App.BookProperty.HierarchicalBook ) && !CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                {
                    sTopParent = this.ItemKey;
                }
                else if ( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                {
                    string[] arrKeys = this.HierarchyPath.Split( SpecialChar.PIP_CHAR );
                    if ( arrKeys != null )
                    {
                        sTopParent = arrKeys[ 0 ];
                    }
                }
                return sTopParent;
            }
        }

        public string HierarchyFieldDescription
        {
            get
            {
                string sHDesc = string.Empty;
                try
                {
                    // The equality test means a book whose NUM1 holds only the HierarchicalBook
                    // flag reads its own TEXT4. A book with any other combination reads TEXT4 of
                    // its hierarchical root, loaded from the expiring cache.
                    if ( this.BookProperties == App.BookProperty.HierarchicalBook )
                    {
                        sHDesc = DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnText4 ] );
                    }
                    else
                    {
                        IGaltaNia itemRoot = GaltaNia.GetIGaltaNiaFromExpiringCache( this.HierarchicalRootBookKey,
                                                                              this.Application, this.ItemType );
                        if ( itemRoot != null && itemRoot.Exists )
                        {
                            sHDesc = DornenoGlobal.ConvertNullAndTrim( itemRoot.ItemDataRow[ DornenoDataSet.ColumnText4 ] );
                        }
                    }
                    // With no description on the book or its root, the standard string resource
                    // for the sub book header is used.
                    if ( sHDesc.Length == 0 )
                    {
                        sHDesc = this.Application.LoadString( DornenoAppStrings.HIERARCHICALSUBBOOKHEADER );
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return sHDesc;
            }
        }

        public override App.BookProperty BookProperties
        {
            get
            {
                // Outside the admin app the flags come from the in-memory cache keyed by item key
                // plus "_BookProperties". The admin app bypasses the cache on read and always
                // reads the row.
                object btProperties =  this.Application.IsAdminApp
                                          ? null
                                          : this.Application.Cache.InMemoryCache[ this.ItemKey + "_BookProperties" ];
                if ( btProperties == null )
                {
                    // On a cache miss the row's NUM1 is used, or 0 when there is no row, and the
                    // result is cached, except in the admin app.
                    if ( this.ItemDataRow != null )
                    {
                        btProperties = DornenoGlobal.ConvertNullToInt32( this.ItemDataRow[ DornenoDataSet.ColumnNum1 ] );
                    }
                    else
                    {
                        btProperties = 0;
                    }
                    if ( !Application.IsAdminApp )
                    {
                        Application.Cache.InMemoryCache[ ItemKey + "_BookProperties" ] = btProperties;
                    }
                }
                return ( App.BookProperty ) DornenoGlobal.ConvertNullToInt32( btProperties );
            }
            set
            {
                // The setter updates the row without committing and writes the cache
                // unconditionally, so readers outside the admin app see the new flags before the
                // row is saved.
                this.ItemDataRow[ DornenoDataSet.ColumnNum1 ] = ( int ) value;
                this.Application.Cache.InMemoryCache[ ItemKey + "_BookProperties" ] = value;
            }
        }

        public bool IsHierarchicalBook
        {
            get
            {
                // Either the root flag or the sub book flag counts, so a root and all of its sub
                // books are hierarchical.
                return ( CheckBookProperty( App.BookProperty.HierarchicalBook ) || CheckBookProperty( App.BookProperty.HierarchicalSubBook ) );
            }
        }
        public bool ZTCSharedCaseType
        {
            get
            {
                // Shared case types are hierarchical books that also carry the ZTCShared flag.
                return ( this.IsHierarchicalBook && this.CheckBookProperty( App.BookProperty.ZTCShared ) );
            }

        }
        public bool IsDirectingPartner
        {
            get
            {
                // Only shared folder books are checked. The CustomerId attribute of
                // /xmldata/CaseType in the book data XML is compared with the configured ZTC
                // customer id, and the answer is cached as 1 or 0.
                if ( m_iIsDirectingPartner < 0 && ZTCSharedCaseType && string.Compare( ItemType2, GaltaNiaTypes.FolderItemType ) == 0 ) //shared & folder 
                {
                    string xmlData = this.MetaDataItem.XmlData;
                    if ( !string.IsNullOrEmpty( xmlData ) )
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml( xmlData );
                        XmlNode xCaseType = xDoc.SelectSingleNode( "/xmldata/CaseType" );
                        if ( xCaseType != null )
                        {
                            Guid caseTypeCustomerId = new Guid( DornenoGlobal.GetAttributeValue( ref xCaseType, "CustomerId" ) );
                            m_iIsDirectingPartner = ( ( caseTypeCustomerId == Guid.Parse( this.Application.Config.ZtcCustomerId ) ) ? 1 : 0 );
                        }
                    }
                }
                return m_iIsDirectingPartner > 0;
            }
        }

        public bool IsContractingPartner
        {
            get
            {
                // Each partner under CasetypePartnerCustomers is compared with the configured
                // customer id. The loop stops at the first match with 1 cached, and ends with 0
                // when no partner matches.
                if ( m_iIsContractingPartner < 0 && ZTCSharedCaseType && string.Compare( ItemType2, GaltaNiaTypes.FolderItemType ) == 0 ) //shared & folder 
                {
                    string xmlData = this.MetaDataItem.XmlData;
                    if ( !string.IsNullOrEmpty( xmlData ) )
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml( xmlData );
                        XmlNode xCaseType = xDoc.SelectSingleNode( "/xmldata/CaseType/CasetypePartnerCustomers" );
                        if ( xCaseType != null )
                        {
                            foreach ( XmlNode xNode in xCaseType.ChildNodes )
                            {
                                XmlNode xPartner = xNode;
                                Guid partnerCustomerId = new Guid( DornenoGlobal.GetAttributeValue( ref xPartner, "PartnerCustomerId" ) );
                                m_iIsContractingPartner = ( ( partnerCustomerId == Guid.Parse( this.Application.Config.ZtcCustomerId ) ) ? 1 : 0 );
                                if ( m_iIsContractingPartner == 1 )
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                return m_iIsContractingPartner > 0;
            }
        }

        public string HierarchicalSubBookSelected
        {
            get
            {
                string sDefault = string.Empty;
                if ( this.IsHierarchicalBook )
                {
                    // The selected sub book is stored per user as an application status keyed by
                    // the hierarchical root, so every book in one hierarchy shares the same
                    // selection.
                    sDefault = this.Application.User.GetAppStatus( this.HierarchicalRootBookKey,
                                                                  ( int ) DornenoApp.User.StatusFieldLengths.Application,
                                                                  DornenoApp.User.ApplicationStatus.HierarchicalSubBook,
                                                                  string.Empty );
                }
                return sDefault;
            }
        }

        public bool SetAllChildrenAsHierarchicalSubBook( out string sBooksMadeHidden )
        {
            bool bSetChildren = false;
            sBooksMadeHidden = string.Empty;
            try
            {
                // Works on the full sub book tree as XML. The result is true once that XML was
                // loaded, even if there were no children to mark. sBooksMadeHidden collects,
                // pipe-separated, the titles of books placed too deep.
                string bookXml = GetSubBooksAsXml();
                if ( bookXml.Length > 0 )
                {
                    XmlDocument xDocSubBooks = new XmlDocument();
                    xDocSubBooks.LoadXml( bookXml );
                    if ( xDocSubBooks.DocumentElement.ChildNodes.Count > 0 )
                    {
                        SetChildrenAsHierarchicalSubBooks( xDocSubBooks.DocumentElement, this.ItemKey, ref sBooksMadeHidden );
                    }
                    bSetChildren = true;
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bSetChildren;
        }

        private bool SetChildrenAsHierarchicalSubBooks( XmlNode xBookNode, string sHierarchicalPath, ref string sBooksMadeHidden )
        {
            bool bSetChildren = false;

            try
            {
                if ( xBookNode != null )
                {
                    if ( xBookNode.ChildNodes.Count > 0 )
                    {
                        string sBookMadeHidden;
                        string sSubBookKey;
                        foreach ( XmlNode xChildNode in xBookNode.ChildNodes )
                        {
                            sSubBookKey = DornenoGlobal.GetAttributeValueFromNode( xChildNode, @"ITEM_KEY", string.Empty );
                            if ( sSubBookKey.Length > 0 )
                            {
                                // Children are handled before their parent, each with the path
                                // extended by the parent's key. Example: under root R, child A
                                // with grandchild B gives B the path "R|A" and A the path "R".
                                if ( xChildNode.ChildNodes.Count > 0 )
                                {
                                    SetChildrenAsHierarchicalSubBooks( xChildNode, sHierarchicalPath + SpecialChar.PIPE_DELIM + sSubBookKey, ref sBooksMadeHidden );
                                }

                                SetChildAsHierarchicalSubBook( sSubBookKey, sHierarchicalPath, out sBookMadeHidden );
                                if ( sBookMadeHidden.Length > 0 )
                                {
                                    DornenoGlobal.AddStringToList( ref sBooksMadeHidden, sBookMadeHidden, SpecialChar.PIP );
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }

            return bSetChildren;
        }

        public bool SetChildAsHierarchicalSubBook( string sChildBookKey, string sHierarchicalPath, out string sBookMadeHidden )
        {
            bool bSetChild = false;
            sBookMadeHidden = string.Empty;
            try
            {
                // An empty key or an empty path changes nothing and returns false.
                if ( sChildBookKey.Length > 0 && sHierarchicalPath.Length > 0 )
                {
                    IGaltaNiaContainer diContainer = new OGaltaNiaContainer( sChildBookKey, this.Application );
                    bSetChild = SetChildAsHierarchicalSubBook( diContainer, sHierarchicalPath, out sBookMadeHidden );

                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bSetChild;
        }

        private bool SetChildAsHierarchicalSubBook( IGaltaNiaContainer diContainer, string sHierarchicalPath, out string sBookMadeHidden )
        {
            bool bDone = false;
            sBookMadeHidden = string.Empty;
            try
            {
                int iProps = 0;
                iProps = DornenoGlobal.ConvertNullToInt32( diContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] );
                // The level is the number of keys in the path. Up to 7 keys the book becomes a sub
                // book. Example: a path of 8 keys makes the book hidden instead.
                int hierarchyLevel = sHierarchicalPath.Split( SpecialChar.PIPE_CHAR ).Length;
                if ( hierarchyLevel <= 7 )
                {
                    // OR keeps the book's other flags. The path goes into DEPARTMENT, where
                    // HierarchyPath reads it back.
                    iProps |= ( int ) App.BookProperty.HierarchicalSubBook;
                    diContainer.ItemDataRow[ DornenoDataSet.ColumnDepartment ] = sHierarchicalPath;

                    #region DORNENO-14609 if itemprofilekey of child is equal to "itemprofile of bookname" then make it blank
                    string sItemProfileKey2 = DornenoGlobal.ConvertNullAndTrim( diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] );
                    string sProfileTable = this.Application.Item.DefaultProfile( diContainer );
                    // When the child's own profile equals the default profile for its type, it is
                    // cleared, so ItemProfileKey falls back to the hierarchy's profiles instead of
                    // pinning the default.
                    if ( string.Compare( sItemProfileKey2, sProfileTable, true ) == 0 )
                    {
                        diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = string.Empty;
                    }
                    #endregion


                    #region bol7/bol8
                    //initialize allow subfolders and 'I"m member of this' new by default
                    //if the parent is hierarchical books
                    diContainer.ItemDataRow[ DornenoDataSet.ColumnBol7 ] = 1;
                    // Sub books start with both rights flags on (BOL7 and BOL8), as set on the
                    // line above.
                    diContainer.ItemDataRow[ DornenoDataSet.ColumnBol8 ] = 1;
                    #endregion
                }
                else
                {
                    //make hidden if deeper than the maximum number of hierarchy levels
                    iProps |= ( int ) App.BookProperty.Hidden;
                    // A book that is too deep only gets the Hidden flag. It is not made a sub book
                    // and its title is reported back to the caller.
                    sBookMadeHidden = diContainer.Title;
                }
                diContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] = iProps;
                // Both branches save the flags here.
                diContainer.Commit();
                bDone = true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bDone;
        }

        public void ResetHierarchicalSubBooks()
        {
            try
            {
                string bookXml = GetSubBooksAsXml();
                if ( bookXml.Length > 0 )
                {
                    // One container object is reused for every book in the tree by switching its
                    // ItemKey, which avoids building a new wrapper per node.
                    OGaltaNiaContainer cont = new OGaltaNiaContainer();
                    cont.Application = this.Application;

                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml( bookXml );
                    if ( xDoc.DocumentElement.ChildNodes.Count > 0 )
                    {
                        // "//BOOK" selects BOOK elements at every depth, so the whole subtree is
                        // reset and not just the direct children.
                        XmlNodeList xSubs = xDoc.DocumentElement.SelectNodes( @"//BOOK" );
                        if ( xSubs != null && xSubs.Count > 0 )
                        {
                            foreach ( XmlNode xSub in xSubs )
                            {
                                string itemKey = DornenoGlobal.GetAttributeValueFromNode( xSub, @"ITEM_KEY", string.Empty );
                                if ( itemKey.Length > 0 )
                                {
                                    cont.ItemKey = itemKey;
                                    ResetHierarchicalSubBook( cont );
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
        }

        private void ResetHierarchicalSubBook( IGaltaNiaContainer diContainer )
        {
            try
            {
                // Only books currently flagged as sub books are touched, and other books are left
                // unsaved.
                if ( diContainer != null && diContainer.CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                {
                    int iProps = DornenoGlobal.ConvertNullToInt32( diContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] );
                    // Clears only the sub book bit. Example: flags 7 with that bit worth 2 become
                    // 5. The path in DEPARTMENT is cleared and the row committed.
                    iProps &= ~( int ) App.BookProperty.HierarchicalSubBook;
                    diContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] = iProps;
                    diContainer.ItemDataRow[ DornenoDataSet.ColumnDepartment ] = DBNull.Value;
                    diContainer.Commit();
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
        }

        private string GetSubBooksAsXml()
        {
            string sBookXml = string.Empty;
            try
            {
                StringBuilder sbBookXml = new StringBuilder();
                this.Application.Item.GetBooksAsXML( this.ItemKey, this.Application.User.UserName, "",
                                                    ref sbBookXml, Dorneno.DornenoApp.Item.BooksXmlStyle.AllBooks, false );
                sBookXml = sbBookXml.ToString();
                if ( sBookXml.Length > 0 )
                {
                    // The XML from GetBooksAsXML is wrapped in a BOOKS root when it lacks one, so
                    // LoadXml gets a single root element. An empty result stays empty and callers
                    // skip it.
                    if ( !sBookXml.StartsWith( @"<BOOKS>" ) )
                    {
                        sBookXml = @"<BOOKS>" + sBookXml;
                    }
                    if ( !sBookXml.EndsWith( @"</BOOKS>" ) )
                    {
                        sBookXml += @"</BOOKS>";
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return sBookXml;
        }

        #endregion

        #region Container Support

        /// <summary>
        /// Returns string of the database table fields for the given profile type
        /// </summary>
        /// <param name="ptProfileType"></param>
        /// <param name="sTablePrefix"></param>
        /// <param name="sItemType"></param>
        /// <returns></returns>
        public override string SqlFieldList( EvdaBex.DornenoProfile.ProfileType ptProfileType, string sTablePrefix,
                                            string sItemType )
        {
            // The list is built on the first call and then returned from m_sSqlFieldList on later
            // calls.
            if ( m_sSqlFieldList.Length == 0 )
            {
                DornenoStringList fieldList = new DornenoStringList( false, true, ',' );
                if ( ptProfileType.Equals( EvdaBex.DornenoProfile.ProfileType.Form ) )
                {
                    this.FormFields.AddFieldsToSqlFieldList( fieldList, sTablePrefix );
                }
                else
                {
                    this.ListFields.AddFieldsToSqlFieldList( fieldList, sTablePrefix );
                }
                // The prefix becomes "T." form only after the profile fields were added, so the
                // item key and the default fields get the dotted prefix.
                if ( sTablePrefix.Length > 0 )
                {
                    sTablePrefix += ".";
                }
                fieldList.AddStringToList( sTablePrefix + DornenoDataSet.ColumnItemKey );
                this.AddDefaultFields( fieldList, this.ChildType, sTablePrefix );
                m_sSqlFieldList = fieldList.ToString();
                m_sSqlFieldList = m_sSqlFieldList.Replace( "DDFUNCTION", "DFUNCTION" );
            }
            return m_sSqlFieldList;
        }

        /// <summary>
        /// Select child containers which belong to this container.
        /// </summary>
        /// <returns></returns>
        public DataView GetRelContainers( DataView dvAllContainers )
        {
            // Filters an already loaded list of containers to this book's direct children, sorted
            // by name. Rights are written into the underlying rows, which belong to the table of
            // dvAllContainers.
            DataView dvSelected = new DataView( dvAllContainers.Table,
                                               DornenoDataSet.ColumnItParentKey + " = " + Application.DataConn.SqlEncode( ItemKey ),
                                               DornenoDataSet.ColumnText1, DataViewRowState.CurrentRows );
            this.CalculateRightsForContainers( dvSelected );
            return dvSelected;
        }

        public DataView GetAllRelContainers( string sChildType )
        {
            return GetAllRelContainers( sChildType, false );
        }

        public DataView GetAllRelContainers( string sChildType, bool bIncludeDeleted )
        {
            string sSql = "";
            DataSet dsAllContainers = new DataSet();
            // Loads every CONTAINER of the given child type in the database, ordered by parent
            // key, so GetRelContainers(DataView) can filter it per parent.
            sSql = "SELECT IT_PARENT_KEY, ITEM_KEY, TEXT1, BOL3, ITEMPROFILE_KEY2, NUM1," +
                " ITEM_TIMESTAMP, ITEM_DELETED FROM ITEM WHERE ITEMTYPE_KEY = " +
                "'CONTAINER' AND ITEMTYPE_KEY2 = " + Application.DataConn.SqlEncode( sChildType );
            sSql += bIncludeDeleted ? "" : " AND ITEM_DELETED IS NULL ";
            sSql = sSql + " ORDER BY " + this.Application.DataConn.UpperWhenNeeded( DornenoDataSet.ColumnItParentKey );
            Application.DataConn.SqlQuery( sSql, dsAllContainers, "RELITEMS", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE );
            if ( dsAllContainers.Tables.Count > 0 )
            {
                // An empty ITEMRIGHTS column is added so that CalculateRightsForContainers has a
                // place to write. Null is returned only when the query produced no table.
                dsAllContainers.Tables[ 0 ].Columns.Add( DornenoDataSet.ColumnItemRights, typeof( string ) );
                return new DataView( dsAllContainers.Tables[ 0 ], "", DornenoDataSet.ColumnItParentKey, DataViewRowState.CurrentRows );
            }
            return null;
        }

        public void GetAllExclusiveDocumentProfilesOfHierarchy( ref StringCollection scProfileKeys )
        {
            try
            {
                // Only document books inside a hierarchy take part. The profiles are gathered from
                // one anchor: the owning folder for an exclusive book, the hierarchical root for
                // other sub books, and this book when it is the root.
                if ( String.Compare( this.ItemType2, GaltaNiaTypes.DocumentItemType, true ) == 0 && IsHierarchicalBook )
                {
                    IGaltaNiaContainer diContainer = null;
                    if ( IsExclusiveDocumentBook )
                    {
                        diContainer = ExclusiveParentFolderBook;
                    }
                    else if ( string.Compare( HierarchicalRootBookKey, this.ItemKey, true ) != 0 )
                    {
                        diContainer = new OGaltaNiaContainer( HierarchicalRootBookKey, Application );
                    }
                    else
                    {
                        diContainer = this;
                    }
                    if ( diContainer != null )
                    {
                        string sISParentCacheKey = diContainer.ItemKey + "_ALLPROFILESOFHIERARCHY";
                        // The collection is cached per anchor key. On a cache hit the caller's
                        // reference is replaced by the cached collection, and on a miss the filled
                        // caller collection becomes the cache entry.
                        if ( this.Application.Cache.InMemoryCache[ sISParentCacheKey ] == null )
                        {
                            // Profile keys are stored SQL-encoded, ready to be used in an IN list.
                            scProfileKeys.Add( Application.DataConn.SqlEncode( DornenoGlobal.ConvertNullAndTrim( diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] ) ) );
                            AddProfilesToCollection( diContainer, ref scProfileKeys );
                            this.Application.Cache.InMemoryCache[ sISParentCacheKey ] = scProfileKeys;
                        }
                        else
                        {
                            scProfileKeys = this.Application.Cache.InMemoryCache[ sISParentCacheKey ] as StringCollection;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        private void AddProfilesToCollection( IGaltaNiaContainer diContainer, ref StringCollection scProfileKeys )
        {
            try
            {
                IGaltaNiaContainer diSubContainer = null;
                DataView dvContainers = null;
                bool bExclusiveFolder = false;
                // A folder with exclusive document books contributes only the profiles of those
                // linked books, with no recursion. Any other book contributes its document child
                // books and recurses into each of them.
                if ( String.Compare( diContainer.ItemType2, GaltaNiaTypes.FolderItemType, true ) == 0 && diContainer.ExclusiveDocumentBooks != null )
                {
                    dvContainers = diContainer.GetRelContainers( DornenoRights.ContainerRelType.FolderExclusiveDocBook, false );
                    bExclusiveFolder = true;
                }
                else
                {
                    // Every level loads all document containers in the database and then filters
                    // them to this book's children.
                    dvContainers = diContainer.GetRelContainers( diContainer.GetAllRelContainers( GaltaNiaTypes.DocumentItemType ) );
                }
                if ( dvContainers != null )
                {
                    foreach ( DataRowView dr in dvContainers )
                    {
                        scProfileKeys.Add( Application.DataConn.SqlEncode( DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnItemProfileKey2 ] ) ) );
                        if ( !bExclusiveFolder )
                        {
                            diSubContainer = new OGaltaNiaContainer( DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnItemKey ] ), Application );
                            if ( diSubContainer != null )
                            {
                                AddProfilesToCollection( diSubContainer, ref scProfileKeys );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        /// <summary>
        /// Adds or subtracts the containers rights for a child item, depending on parent rights: "not the right decision"
        /// (e. g. an answer book should not have the rights to change private books)
        /// </summary>
        private void CalculateRightsForContainers( DataView dvContainers )
        {
            for ( int i = 0; i < dvContainers.Count; i++ )
            {
                DataRow dr = dvContainers[ i ].Row;
                // The result is written as an int into ITEMRIGHTS, so the row carries View plus
                // whichever of Add, Edit and Delete the user holds.
                dr[ DornenoDataSet.ColumnItemRights ] = ( int ) this.CalculateRightForOneContainer( dr, DornenoRights.Rights.AddEditDelete );

                if ( this.Application.Config.IsProfiling )
                {
                    string containerKey = DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnItemKey ] );
                    System.Diagnostics.Trace.WriteLine( "Item rights for " + containerKey + ": " + DornenoGlobal.ConvertNullToInt32( dr[ DornenoDataSet.ColumnItemRights ] ).ToString() );
                }
            }
        }

        /// <summary>
        /// Returns if a user may view this container and edit it if a book type is an answer book
        /// </summary>
        /// <returns></returns>
        private EvdaBex.DornenoRights.Rights CalculateRightForOneContainer( DataRow dr, EvdaBex.DornenoRights.Rights iCheckRights )
        {
            EvdaBex.DornenoRights.Rights containerRight = EvdaBex.DornenoRights.Rights.NoView;
            string childKey = DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnItemKey ] );
            // A row counts as a favorite only when the table has an ITEMTYPE_KEY column holding
            // the favorites type.
            bool isFavorite = dr.Table.Columns.Contains( DornenoDataSet.ColumnItemType ) && String.Compare( DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnItemType ] ), GaltaNiaTypes.FavoritesItemType, true ) == 0;

            if ( OGaltaNiaContainer.IsSpecialContainer( childKey, Application ) )
            {
                // User-owned books get their rights from the rights helper's special-container
                // rule, based only on the key.
                containerRight = ( EvdaBex.DornenoRights.Rights ) Rights.CalculateRightsForSpecialContainer( childKey );
            }
            else
            {
                // Options in DisplayContext tune the rights object: which rights the book list
                // needs, and whether it is built for a hierarchical dropdown, in which case this
                // book is passed as context.
                string sBooksNeededRights = DisplayContext.Contains( "GetBooksNeededRights" ) ? 
                                                    DornenoGlobal.ConvertNullAndTrim( DisplayContext[ "GetBooksNeededRights" ] ) : 
                                                    string.Empty;
                bool bHierarchicalDropdown = DisplayContext.Contains( "HierarchicalDropdown" ) ?
                                                    DornenoGlobal.ConvertNullToBool( DisplayContext[ "HierarchicalDropdown" ] ) :
                                                    false;
                DornenoRights dRights;

                if (isFavorite)
                {
                    // A favorite takes the rights of the book it points to, whose key is in the
                    // MARK column.
                    IGaltaNiaContainer diFolde = GaltaNia.GetIGaltaNiaFromExpiringCache( DornenoGlobal.ConvertNullAndTrim( dr[ DornenoDataSet.ColumnMark ] ), Application, GaltaNiaTypes.ContainerItemType ) as IGaltaNiaContainer;
                    dRights = diFolde.Rights;
                }
                else
                {
                    dRights = new DornenoRights( Application, dr, this.Application.User, sBooksNeededRights, bHierarchicalDropdown, bHierarchicalDropdown ? this : null);
                }

                    if ( dRights.MayView )
                {
                    containerRight = EvdaBex.DornenoRights.Rights.View;
                }
                else
                {
                    containerRight = EvdaBex.DornenoRights.Rights.NoView;
                }
                // Only visible books can gain more rights, and only the bits requested in
                // iCheckRights are checked. Example: requesting AddEditDelete from a user who may
                // view and edit gives View | Edit.
                if ( containerRight == EvdaBex.DornenoRights.Rights.View )
                {
                    if ( ( ( int ) iCheckRights & ( int ) EvdaBex.DornenoRights.Rights.Add ) == ( int ) EvdaBex.DornenoRights.Rights.Add && dRights.MayAdd)
                    {
                        containerRight |= EvdaBex.DornenoRights.Rights.Add;
                    }
                    if ( ( ( int ) iCheckRights & ( int ) EvdaBex.DornenoRights.Rights.Edit ) == ( int ) EvdaBex.DornenoRights.Rights.Edit && dRights.MayEdit)
                    {
                        containerRight |= EvdaBex.DornenoRights.Rights.Edit;
                    }
                    if ( ( ( int ) iCheckRights & ( int ) EvdaBex.DornenoRights.Rights.Delete ) == ( int ) EvdaBex.DornenoRights.Rights.Delete && dRights.MayDelete)
                    {
                        containerRight |= EvdaBex.DornenoRights.Rights.Delete;
                    }
                }
                // When only exclusive-document folders are wanted, a folder without a root
                // exclusive document book keeps View but loses Add, Edit and Delete. A folder that
                // has one and is editable also gains Add and Delete.
                if ( DornenoGlobal.ConvertNullToBool( DisplayContext[ "OnlyExclusiveDocumentFolderBooks" ] ) &&
                    string.Compare( DornenoGlobal.ConvertNullAndTrim( dr[ "ITEMTYPE_KEY2" ] ), "FOLDER", true ) == 0 )
                {
                    if ( ( GaltaNia.GetIGaltaNiaFromExpiringCache( childKey, Application, GaltaNiaTypes.ContainerItemType ) as IGaltaNiaContainer ).RootExclusiveDocumentBook == null )
                    {
                        containerRight &= ~EvdaBex.DornenoRights.Rights.AddEditDelete;
                    }
                    else if ( ( ( int ) containerRight & ( int ) EvdaBex.DornenoRights.Rights.Edit ) == ( int ) EvdaBex.DornenoRights.Rights.Edit )
                    {
                        containerRight |= ( EvdaBex.DornenoRights.Rights.Delete | EvdaBex.DornenoRights.Rights.Add );
                    }
                }
            }
            return containerRight;
        }

        /// <summary>
        /// Returns if this container has any accessible children.
        /// </summary>
        /// <param name="dvContainers"></param>
        /// <returns>True when there are accessible children</returns>
        public bool ContainersAreAccessible( DataView dvContainers )
        {
            // Only View is required here.
            return ContainersAreAccessible( dvContainers, EvdaBex.DornenoRights.Rights.View );
        }

        /// <summary>
        /// Returns if this container has any accessible children.
        /// </summary>
        /// <param name="dvContainers"></param>
        /// <param name="eNeededRight"></param>
        /// <returns>True when there are accessible children</returns>
        public bool ContainersAreAccessible( DataView dvContainers, EvdaBex.DornenoRights.Rights eNeededRight )
        {
            try
            {
                if ( dvContainers != null )
                {
                    for ( int i = 0; i < dvContainers.Count; i++ )
                    {
                        App.BookProperty containerProperties = this.Application.Item.GetBookPropertiesFromContainerDataRowView( dvContainers[ i ] );
                        // A row counts only when it is not hidden, not limited to users of roles,
                        // and the computed rights include every bit of eNeededRight. The first
                        // such row returns true.
                        if ( ( ( int ) containerProperties & ( int ) App.BookProperty.Hidden ) != ( int ) App.BookProperty.Hidden &&
                             ( ( int ) containerProperties & ( int ) App.BookProperty.UsersOfRolesOnlyAccess ) != ( int ) App.BookProperty.UsersOfRolesOnlyAccess && eNeededRight == ( eNeededRight & this.CalculateRightForOneContainer(
                                        dvContainers[ i ].Row, eNeededRight ) ) )
                        {
                            return true;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return false;
        }

        public DataView GetAbRootChildren()
        {
            try
            {
                StringCollection scUserNames = new StringCollection();

                #region Query the user table

                // The current user plus every user they act for as delegate; each contributes
                // their own action book root.
                scUserNames.Add( Application.User.UserName );
                foreach ( string sUserName in Application.User.GetDelegateForUsers().Split( SpecialChar.PIP_CHAR ) )
                {
                    scUserNames.Add( sUserName );
                }

                StringCollection scAbRootBookKeys = new StringCollection();
                StringCollection scUserItemKeys = new StringCollection();

                // The roles of delegated users are queried only for administrators, and only when
                // the configuration allows it. Otherwise only the current user's roles are
                // queried.
                bool bIsAdminAndIgnoresDelegatedUserRoles = Application.User.IsAdminUser() && Application.Config.AllowAdminAccessDelegatedUserRoles;
                foreach ( string sUserName in scUserNames )
                {
                    DornenoUser user = new EvdaBex.DornenoUser( Application, sUserName );
                    scAbRootBookKeys.Add( Application.DataConn.SqlEncode( user.ActBookKey() ) );
                    //to enhance performance, only admin can use the roles of delegated users
                    if ( bIsAdminAndIgnoresDelegatedUserRoles || string.Compare( user.UserItemKey, Application.User.UserItemKey ) == 0 )
                    {
                        scUserItemKeys.Add( Application.DataConn.SqlEncode( user.UserItemKey ) );
                    }
                }
                #endregion

                #region Queries the roles of users and its delegated users
                int batchSize = int.MaxValue;
                string nullsFirst = string.Empty;
                // Oracle gets key batches of 1000 and NULLS FIRST in the ordering. Other databases
                // use one unbounded batch and their default null ordering.
                if ( Application.DataConn.DbType == DbProvider.Oracle )
                {
                    batchSize = 1000;
                    nullsFirst = " NULLS FIRST";
                }
                scAbRootBookKeys = GetUserRolesAndDelegatedUsersRoles( scAbRootBookKeys, scUserItemKeys, batchSize );
                #endregion

                DataView dvChildBooks = GetMetaDataForAbRootBooks( scAbRootBookKeys, batchSize, nullsFirst );
                this.CalculateRightsForContainers( dvChildBooks );
                return dvChildBooks;
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return null;
        }

        public StringCollection GetUserRolesAndDelegatedUsersRoles( StringCollection scAbRootBookKeys, StringCollection scUserItemKeys, int iBatchSize )
        {
            try
            {
                #region Remove the none type of accessing roles

                // Entries equal to the literal NULL are dropped so that they don't end up in the
                // role filter.
                scUserItemKeys.Remove( "NULL" );

                #endregion

                #region Get the BookKey from USRROLE
                // Each role the users belong to yields its SUBJECT1. That value is turned into the
                // role's action book key through UserRole.GetActionBookKey.
                string pSql = "SELECT I.SUBJECT1 FROM ITEMREL R, ITEM I WHERE " +
                    "R.PARENT_TYPE='USRROLE'" + DornenoGlobal.GetFilterQueryFromKeyBatch( scUserItemKeys, iBatchSize, "R.CHILD_KEY", DornenoGlobal.FilterQueryOperator.In, " AND " ) +
                     " AND R.ITEMREL_DELETED IS NULL AND R.PARENT_KEY=I.ITEM_KEY AND I.ITEM_DELETED IS NULL";
                DornenoApp.SqlCommandParam roleCommand = new DornenoApp.SqlCommandParam();
                roleCommand.Sql = pSql;
                roleCommand.IndexHint = Index.IX_ITEMREL_REL;
                roleCommand.TableAlias = "R";
                using ( IDataReader drRoleBookKeys = Application.ReadOnlyDataConn.SqlQueryDataReader( roleCommand ) )
                {
                    if ( drRoleBookKeys != null )
                    {
                        while ( drRoleBookKeys.Read() )
                        {
                            string sNextAbRootBookKey = DornenoGlobal.ConvertNullAndTrim( drRoleBookKeys[ 0 ] );
                            if ( sNextAbRootBookKey.Length > 0 )
                            {
                                string sEncodedRoleBookKey = this.Application.DataConn.SqlEncode( this.Application.UserRole.GetActionBookKey( sNextAbRootBookKey ) );
                                // Keys are compared in their encoded form, so a role book already
                                // in the list is not added twice.
                                if ( !scAbRootBookKeys.Contains( sEncodedRoleBookKey ) )
                                {
                                    scAbRootBookKeys.Add( sEncodedRoleBookKey );
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return scAbRootBookKeys;
        }

        private DataView GetMetaDataForAbRootBooks( StringCollection scAbRootBookKeys, int iBatchSize, string sNullsFirst )
        {
            // Reads the listed root books, ordered by NUM1 and then by name.
            string sSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, ITEMTYPE_KEY2, ITEMPROFILE_KEY2, NUM1 FROM ITEM WHERE " +
                            "ITEM_DELETED IS NULL" + DornenoGlobal.GetFilterQueryFromKeyBatch( scAbRootBookKeys, iBatchSize, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.In, " AND " ) +
                            " ORDER BY NUM1" + sNullsFirst + ", " + this.Application.DataConn.UpperWhenNeeded( DornenoDataSet.ColumnText1 );
            // The table is built by hand from the reader's column names and types, plus an
            // ITEMRIGHTS column. A null reader leaves an empty view with no columns.
            DataView dvChildBooks = new DataView( new DataTable( "RELITEMS" ) );
            DornenoApp.SqlCommandParam bookCommand = new DornenoApp.SqlCommandParam();
            bookCommand.Sql = sSql;
            bookCommand.IndexHint = Index.PK_ITEM;
            using ( IDataReader drChildItemsMetaData = this.Application.ReadOnlyDataConn.SqlQueryDataReader( bookCommand ) )
            {
                try
                {
                    if ( drChildItemsMetaData != null )
                    {
                        for ( int i = 0; i < drChildItemsMetaData.FieldCount; i++ )
                        {
                            DataColumn dcCol = new DataColumn( drChildItemsMetaData.GetName( i ), drChildItemsMetaData.GetFieldType( i ) );
                            dvChildBooks.Table.Columns.Add( dcCol );
                        }
                        dvChildBooks.Table.Columns.Add( DornenoDataSet.ColumnItemRights );
                        while ( drChildItemsMetaData.Read() )
                        {
                            DataRowView drNew = dvChildBooks.AddNew();
                            for ( int i = 0; i < drChildItemsMetaData.FieldCount; i++ )
                            {
                                drNew[ i ] = drChildItemsMetaData.GetValue( drChildItemsMetaData.GetOrdinal( drChildItemsMetaData.GetName( i ) ) );
                            }
                            drNew.EndEdit();
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
            }
            return dvChildBooks;
        }

        public DataView GetEmailContainers()
        {
            string strSql = String.Empty;
            DataSet dsEmailContainer = new DataSet();
            try
            {
                // Finds the email books linked to the current user through USREMAIL that use the
                // email address profile.
                strSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, ITEMPROFILE_KEY2, NUM1 FROM ITEM, ITEMREL WHERE " +
                     "PARENT_KEY = " + Application.DataConn.SqlEncode( Application.User.UserItemKey ) +
                     " AND CHILD_TYPE = " + "'CONTAINER' AND " +
                     " RELTYPE_KEY='USREMAIL'" +
                     " AND ITEMREL_DELETED IS NULL" +
                     " AND ITEM_KEY=CHILD_KEY " +
                     " AND ITEMTYPE_KEY='CONTAINER' " +
                     " AND ITEMPROFILE_KEY='" + GaltaNiaTypes.EMAILADDRESSPROFILE + "'";
                Application.DataConn.SqlQuery( strSql, dsEmailContainer, "RELITEMS", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE );
                if ( dsEmailContainer.Tables.Count > 0 )
                {
                    dsEmailContainer.Tables[ 0 ].Columns.Add( DornenoDataSet.ColumnItemRights, typeof( String ) );
                    DataView dvEmailContainers = new DataView( dsEmailContainer.Tables[ 0 ] );
                    CalculateRightsForContainers( dvEmailContainers );
                    return dvEmailContainers;
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }

            return null;
        }

        public DataView GetMainRootNodeBooks( string sItemType )
        {
            string strSql = string.Empty;
            DataSet dsMainRootBooks = new DataSet();
            try
            {
                string cacheKey = "MAINROOTNODEBOOK_" + sItemType.ToUpper() + "_"+ Application.User.UserName.ToUpper();
                
                // Cached for 60 minutes per item type and user, with the rights already
                // calculated, so rights changes show up only after the entry expires.
                DataView dvMainRootBooks = Application.Cache.ExpiringCache[cacheKey] as DataView;
                if (dvMainRootBooks == null)
                {
                    strSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, ITEMPROFILE_KEY2, NUM1, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, IT_SEQUENCE " +
                        "FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL AND IT_PARENT_KEY IS NOT NULL AND ITEMTYPE_KEY2 = " +
                         Application.DataConn.SqlEncode(sItemType) + " AND NUM1 IS NOT NULL AND " + Application.DataConn.SqlBit("NUM1", 8192) + "<>0 ORDER BY TEXT1 ASC";
                    Application.DataConn.SqlQuery(strSql, dsMainRootBooks, "ITEMS", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE2);
                    if (dsMainRootBooks.Tables.Count > 0)
                    {
                        dsMainRootBooks.Tables[0].Columns.Add(DornenoDataSet.ColumnItemRights, typeof(string));
                        dvMainRootBooks = new DataView(dsMainRootBooks.Tables[0]);

                        //To ectract the ztc root book, if the records are not available in the dataset dvMainRootBooks
                        if (dvMainRootBooks.Table.Rows.Count == 0 && String.Compare(sItemType, GaltaNiaTypes.FolderItemType, true) == 0)
                        {
                            string ztcRootbookKey = Application.Config.ZtcRootBookKey;
                            if (ztcRootbookKey.Length > 0)
                            {
                                strSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, ITEMPROFILE_KEY2, NUM1, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, IT_SEQUENCE " +
                                     "FROM ITEM WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(ztcRootbookKey) + " ORDER BY TEXT1 ASC";
                                Application.DataConn.SqlQuery(strSql, dsMainRootBooks, "ITEMS");

                                if (dsMainRootBooks.Tables.Count > 0)
                                {
                                    DataView ztcRootbook = new DataView(dsMainRootBooks.Tables[0]);
                                    dvMainRootBooks.Table.Merge(ztcRootbook.Table);
                                }
                            }
                        }
                        this.CalculateRightsForContainers(dvMainRootBooks);
                        Application.Cache.ExpiringCache.Insert(cacheKey, dvMainRootBooks, null, DateTime.Now.AddMinutes(60),  System.Web.Caching.Cache.NoSlidingExpiration);
                    }
                }
                return dvMainRootBooks;
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return null;
        }

        public DataView GetRelContainers( string sRelItemType )
        {
            return GetRelContainers( sRelItemType, true );
        }

        public DataView GetRelContainers( string sRelItemType, bool bCalculateRights )
        {
            string strSql = "";
            DataSet dsRelContainers = new DataSet();
            // Two modes: for the exclusive-document relation, the linked books are read by key;
            // otherwise the direct children of this book with the given item type are read.
            bool bExclusiveFolderBook = String.Compare( sRelItemType, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, true ) == 0;
            strSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, BOL4, ITEMPROFILE_KEY2, NUM1," +
                    " ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, IT_SEQUENCE, MARK FROM ITEM";
            if ( bExclusiveFolderBook )
            {
                System.Text.StringBuilder sbChildKeys = new System.Text.StringBuilder();
                int count=0;
                string[] relItemKeys = GetRelItemKeys( GaltaNiaTypes.ContainerItemType, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, true );
                if ( relItemKeys == null || relItemKeys.Length == 0)
                {
                    return null;
                }
                foreach ( string sKey in relItemKeys )
                {
                    if (sbChildKeys.Length > 0)
                    {
                        sbChildKeys.Append(",");
                    }
                    // At most 1000 keys go into the IN list. Any further linked books are left out
                    // of the result.
                    sbChildKeys.Append(this.Application.DataConn.SqlEncode(sKey));
                    //stop targeting containers via intemkey when more than 1000 records have been detected
                    count++;
                    if (count >= 1000)
                    {
                        break;
                    }
                }
                strSql = strSql +
                    " WHERE ITEM_KEY IN (" + sbChildKeys.ToString() + ") AND ITEMPROFILE_KEY2 IS NOT NULL AND ITEM_DELETED IS NULL";
                // Soft-deleted books are excluded only when the connection can express a bit test;
                // an empty expression skips that filter.
                string softDeleteBitColumn = Application.DataConn.SqlBit(DornenoDataSet.ColumnNum1, ( int )Dorneno.DornenoApp.App.BookProperty.SoftDeleted );
                if(softDeleteBitColumn.Length > 0)
                {
                    strSql = strSql + " AND (NUM1 IS NULL OR " + softDeleteBitColumn + "=0)";
                }
            }
            else
            {
                strSql = strSql +
                    " WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode( this.ItemKey ) +
                    " AND ITEMTYPE_KEY = " + Application.DataConn.SqlEncode( sRelItemType ) + " AND ITEM_DELETED IS NULL";

                //OA-5119 to restrict the docs listed under Answerbook based on Metadatabook(Document methodology)
                string sItemFilterCondition = DornenoGlobal.ConvertNullAndTrim( this.DisplayContext[ "ItemFilterCondition" ] );
                // The ItemFilterCondition from the display context is appended as raw SQL, so it
                // must already be valid and encoded.
                if ( sItemFilterCondition.Length > 0 )
                {
                    strSql = strSql + " AND " + sItemFilterCondition;
                }

                // don't consider not synced folder that are not yet available
                // for not new book state check that the database configured use dummy books
                // BOL10 is the mapping database column to PROCESS_STATE
                if ( Application.DataConn.DbType != DbProvider.Sqlserver && ! Application.Config.UseDummyContainers )
                {
                    strSql = strSql + " AND BOL10 IS NULL";
                }
                // The system menu never lists the PDF document template book.
                if ( String.Compare( ItemKey, GaltaNiaTypes.ItemKey.SYSTEMMENU, true ) == 0 )
                {
                    strSql += " AND "+DornenoDataSet.ColumnItemKey + " != '" + GaltaNiaTypes.ItemKey.PDFDOCUMENTTEMPLATE + "'";
                }

                object excludeBookProperties = DisplayContext[ "ExcludeBookProperties" ];
                if ( excludeBookProperties != null )
                {
                    App.BookProperty bpropsexclude = ( App.BookProperty ) excludeBookProperties;
                    // -1 and 0 mean "exclude nothing". Any other flag set hides the books carrying
                    // those bits, while books with NUM1 null stay.
                    if( ( int ) bpropsexclude != -1 && ( int ) bpropsexclude != 0 )
                    {
                        string softDeleteBitColumn = Application.DataConn.SqlBit( DornenoDataSet.ColumnNum1, ( int ) bpropsexclude );
                        if ( softDeleteBitColumn.Length > 0 )
                        {
                            strSql = strSql + " AND (NUM1 IS NULL OR " + softDeleteBitColumn + "=0)";
                        }
                    }
                }
            }
            // Ordered by name, and within the same name by newest timestamp first.
            strSql += string.Format(" ORDER BY {0} ASC, {1} DESC", this.Application.DataConn.UpperWhenNeeded(DornenoDataSet.ColumnText1), this.Application.DataConn.UpperWhenNeeded(DornenoDataSet.ColumnItemTimestamp));
            Application.DataConn.SqlQuery( strSql, dsRelContainers, "RELITEMS", bExclusiveFolderBook ? DornenoApp.Db.Index.PK_ITEM : DornenoApp.Db.Index.IX_ITEM_ITEMTYPE_DELETED );
            if ( dsRelContainers.Tables.Count > 0 )
            {
                if ( bCalculateRights )
                {
                    dsRelContainers.Tables[ 0 ].Columns.Add( DornenoDataSet.ColumnItemRights, typeof( string ) );
                    DataView dvRelContainers = new DataView( dsRelContainers.Tables[ 0 ] );
                    CalculateRightsForContainers( dvRelContainers );
                    return dvRelContainers;
                }
                else
                {
                    return new DataView( dsRelContainers.Tables[ 0 ] );
                }
            }
            return null;
        }

        public DataSet GetRelItems( string sItemType )
        {
            bool bUseExistingXmlCache = false;
            DataSet dsRelItems = new DataSet();
            string sCacheTimestamp = this.Timestamp;
            string sCachePath = Path.Combine( this.Application.Config.TempPath, this.ItemKey + ".xml" );
            // A file in the temp folder named after the item key acts as a cache. It is trusted
            // only when its last write time, formatted to seconds, equals the book's timestamp,
            // and an unreadable file falls back to the query.
            if ( File.Exists( sCachePath ) )
            {
                if (
                    ( new DornenoDate( System.IO.File.GetLastWriteTime( sCachePath ) ).yyyymmddhhmmss().Equals(
                         sCacheTimestamp ) ) )
                {
                    try
                    {
                        DataTable dtItem = dsRelItems.Tables.Add( "ITEM" );
                        dtItem.Columns.Add( "DISPLAYMEMBER" );
                        dtItem.Columns.Add( "VALUEMEMBER" );
                        dtItem.BeginLoadData();
                        dsRelItems.ReadXml( sCachePath, XmlReadMode.IgnoreSchema );
                        dtItem.EndLoadData();
                        bUseExistingXmlCache = true;
                    }
                    catch
                    {
                        bUseExistingXmlCache = false;
                    }
                }
            }

            if ( !bUseExistingXmlCache )
            {
                string sSql = "SELECT ITEM_KEY AS VALUEMEMBER ";
                // The display text is built with the concatenation syntax of each database: CONCAT
                // on SQL Server, || on Oracle and + otherwise. Types other than address and folder
                // get only VALUEMEMBER.
                switch ( Application.DataConn.DbType )
                {
                    case DbProvider.Sqlserver:
                        if ( sItemType.Equals( GaltaNiaTypes.AddressItemType ) )
                        {
                            sSql += ", CONCAT(COMPANY, ' (', MAILADDRESS, ', ', CITY, ')') AS DISPLAYMEMBER ";
                        }
                        else if ( sItemType.Equals( GaltaNiaTypes.FolderItemType ) )
                        {
                            sSql += ", CONCAT(MARK, ' ', SUBJECT1) AS DISPLAYMEMBER ";
                        }
                        break;
                    case DbProvider.Oracle:
                        if ( sItemType.Equals( GaltaNiaTypes.AddressItemType ) )
                        {
                            sSql += ", (COMPANY || ' (' || MAILADDRESS || ', ' || CITY || ')') AS DISPLAYMEMBER ";
                        }
                        else if ( sItemType.Equals( GaltaNiaTypes.FolderItemType ) )
                        {
                            sSql += ", (MARK || ' ' || SUBJECT1) AS DISPLAYMEMBER ";
                        }
                        break;
                    default:
                        if ( sItemType.Equals( GaltaNiaTypes.AddressItemType ) )
                        {
                            sSql += ", (COMPANY + ' (' + MAILADDRESS + ', ' + CITY + ')') AS DISPLAYMEMBER ";
                        }
                        else if ( sItemType.Equals( GaltaNiaTypes.FolderItemType ) )
                        {
                            sSql += ", (MARK + ' ' + SUBJECT1) AS DISPLAYMEMBER ";
                        }
                        break;
                }
                sSql = sSql + "FROM ITEM WHERE IT_PARENT_KEY = " + Application.DataConn.SqlEncode( this.ItemKey ) +
                       " AND ITEMTYPE_KEY = " + Application.DataConn.SqlEncode( sItemType ) +
                       " AND ITEM_DELETED IS NULL";
                if ( sItemType.Equals( GaltaNiaTypes.AddressItemType ) )
                {
                    sSql += " ORDER BY COMPANY";
                }
                else if ( sItemType.Equals( GaltaNiaTypes.FolderItemType ) )
                {
                    sSql += " ORDER BY MARK";
                }
                Application.DataConn.SqlQuery( sSql, dsRelItems, "ITEM" );
                // The file's write time is set to the book's timestamp, so the check above accepts
                // it until the book's timestamp changes.
                dsRelItems.WriteXml( sCachePath, XmlWriteMode.IgnoreSchema );
                DornenoDate ddTimestamp = new DornenoDate( sCacheTimestamp );
                DateTime dtWritetime = ddTimestamp.Value;
                System.IO.File.SetLastWriteTime( sCachePath, dtWritetime );
            }
            return dsRelItems;
        }

        #endregion

        #region Item Profile Support

        /// <summary>
        /// Returns new or updates formula to existing link
        /// </summary>
        /// <param name="sFieldKey"></param>
        /// <param name="sFormula1"></param>
        /// <param name="sSeparator"></param>
        /// <param name="sFormula2"></param>
        /// <returns></returns>
        public bool LinkBookFormula( string sFieldKey, string sFormula1, string sSeparator, string sFormula2 )
        {
            // A book without a key cannot own formulas, so the call returns false.
            if ( this.ItemKey == null || this.ItemKey.Length == 0 )
            {
                return false;
            }
            try
            {
                string sFieldName = string.Empty;
                string strSql = "SELECT FIELD FROM ITEMFIELD WHERE ITEMFIELD_KEY = " + this.Application.DataConn.SqlEncode( sFieldKey );
                sFieldName = Application.DataConn.SqlFirstString( strSql );
                //manage auditing
                Application.Audit.Data.AddAuditData( "FIELD|FORMULA1|SEPARATOR|FORMULA2", sFieldName + SpecialChar.PIP +
                                                   sFormula1 + SpecialChar.PIP + sSeparator + SpecialChar.PIP + sFormula2, "LinkFormula", null );
                string sUpdateField = string.Empty;

                // DORNENO-56412 - If the parameter "UNINITIALIZED" make no changes to the particular field
                if ( String.Compare( sFormula1, DornenoDataSet.Uninitialized, true ) != 0 )
                {
                    sUpdateField = sUpdateField + " FORMULA1 = " + this.Application.DataConn.SqlEncode( sFormula1 );
                }

                if ( String.Compare( sFormula2, DornenoDataSet.Uninitialized, true ) != 0 )
                {
                    if ( String.Compare( sUpdateField, "", true ) != 0 )
                    {
                        sUpdateField = sUpdateField + ",";
                    }
                    sUpdateField = sUpdateField + " FORMULA2 = " + this.Application.DataConn.SqlEncode( sFormula2 );
                }

                if ( String.Compare( sSeparator, DornenoDataSet.Uninitialized, true ) != 0 )
                {
                    if ( String.Compare( sUpdateField, "", true ) != 0 )
                    {
                        sUpdateField = sUpdateField + ",";
                    }
                    sUpdateField = sUpdateField + " SEPARATOR_VALUE = " + this.Application.DataConn.SqlEncode( sSeparator );
                }

                strSql = "UPDATE BOOK_FIELD_FORMULA SET " + sUpdateField +
                    " WHERE BOOK_KEY=" + this.Application.DataConn.SqlEncode( this.ItemKey ) +
                    " AND FIELD_KEY = " + Application.DataConn.SqlEncode( sFieldName );

                // When the update touched no row, the link does not exist yet and it is inserted
                // with a new key, containing only the values that were not Uninitialized.
                if ( DornenoGlobal.ConvertNullToInt32( Application.DataConn.SqlExec( strSql ) ) == 0 )
                {
                    string sBookFieldKey = DornenoGlobal.DornenoGetUID();
                    string sFields = string.Empty;
                    string sValues = string.Empty;

                    sFields = " BOOK_FIELD_FORMULA_KEY, BOOK_KEY, FIELD_KEY ";
                    sValues = this.Application.DataConn.SqlEncode( sBookFieldKey ) + "," +
                            this.Application.DataConn.SqlEncode( this.ItemKey ) + "," +
                            Application.DataConn.SqlEncode( sFieldName );

                    if ( String.Compare( sFormula1, DornenoDataSet.Uninitialized, true ) != 0 )
                    {
                        sFields = sFields + ", FORMULA1 ";
                        sValues = sValues + "," + this.Application.DataConn.SqlEncode( sFormula1 );
                    }

                    if ( String.Compare( sFormula2, DornenoDataSet.Uninitialized, true ) != 0 )
                    {
                        sFields = sFields + ", FORMULA2 ";
                        sValues = sValues + "," + this.Application.DataConn.SqlEncode( sFormula2 );
                    }

                    if ( String.Compare( sSeparator, DornenoDataSet.Uninitialized, true ) != 0 )
                    {
                        sFields = sFields + ", SEPARATOR_VALUE ";
                        sValues = sValues + "," + this.Application.DataConn.SqlEncode( sSeparator );
                    }

                    strSql = "INSERT INTO BOOK_FIELD_FORMULA (" + sFields + ") VALUES (" + sValues + ")";
                    Application.DataConn.SqlExec( strSql );
                }
                return true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return false;
        }

        /// <summary>
        /// deletes formula in BOOK_FIELD_FORMULA for this book
        /// </summary>
        /// <param name="sFieldKey">key of the field record with field and formula</param>
        /// <returns>success</returns>
        public bool UnLinkBookFormula( string sFieldKey )
        {
            if ( this.ItemKey == null || this.ItemKey.Length == 0 )
            {
                return false;
            }
            try
            {
                string sFieldName = string.Empty;
                string strSql = "SELECT FIELD FROM ITEMFIELD WHERE ITEMFIELD_KEY = " + this.Application.DataConn.SqlEncode( sFieldKey );
                sFieldName = Application.DataConn.SqlFirstString( strSql );
                //manage auditing
                Application.Audit.Data.AddAuditData( "FIELD", sFieldName, "UNLINKFORMAULA", sFieldKey );
                strSql = "DELETE FROM BOOK_FIELD_FORMULA WHERE BOOK_KEY=" + Application.DataConn.SqlEncode( ItemKey ) +
                    " AND FIELD_KEY = " + Application.DataConn.SqlEncode( sFieldName );
                Application.DataConn.SqlExec( strSql );
                return true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return false;
        }

        #endregion

        public int GetMaximumSequenceNumber()
        {
            // Both of these accessors read the lock table through MaxSequence.
            return this.MaxSequence;
        }

        public int GetNextHighestSequenceNumber()
        {
            return this.MaxSequence;
        }

        public bool SetNewSequenceNumber( int iPrevSequenceNumber, int iNewSequenceNumber )
        {
            bool bSetted = false;
            if ( ItemKey == null || ItemKey == "" )
            {
                return bSetted;
            }
            try
            {
                Application.Audit.Data.AddAuditData( "OLDSEQUENCE|NEWSEQUENCE",
                                                   iPrevSequenceNumber.ToString() + SpecialChar.PIP +
                                                   iNewSequenceNumber.ToString(), "SETSEQUENCE", null );
                string sRelFilter = " PARENT_KEY = " + Application.DataConn.SqlEncode( this.ItemKey );
                // In a hierarchy the whole tree of sub books shares one numbering, so relations of
                // every book in SubHierarchicalBookKeys are renumbered, not only this one's.
                if ( IsHierarchicalBook && SubHierarchicalBookKeys.Length > 0 )
                {
                    //SubHierarchicalBookKeys includes this.ItemKey too
                    sRelFilter = " PARENT_KEY IN (" + SubHierarchicalBookKeys + ") ";
                }
                // Step one moves the primary, live relations from the old number to the new one.
                // The result is true if any relation changed.
                string sSql = "UPDATE " + DornenoDataSet.ItemRelTableName +
                    " SET " + DornenoDataSet.ColumnRelSequence + "=" + Application.DataConn.SqlEncode( (object)iNewSequenceNumber ) +
                    " WHERE " + sRelFilter +
                    " AND " + DornenoDataSet.ColumnRelSequence + "=" + Application.DataConn.SqlEncode( (object)iPrevSequenceNumber ) +
                    " AND " + DornenoDataSet.ColumnRelPrimaryRel + "='1'" + " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NULL";
                int iSetted = Application.DataConn.SqlExec( sSql );
                if ( iSetted > 0 )
                {
                    bSetted = true;
                }
                // Step two moves the lock table's maximum for this book, but only if it still
                // equals the old number.
                sSql = "UPDATE " + DornenoDataSet.DornenoLockTableName + " SET " + DornenoDataSet.ColumnXMaxsequence + " = " +
                    Application.DataConn.SqlEncode( (object)iNewSequenceNumber ) + " WHERE " + DornenoDataSet.ColumnXItemKey +
                    " = " + Application.DataConn.SqlEncode( ItemKey ) + " AND " + DornenoDataSet.ColumnXMaxsequence +
                    "=" + Application.DataConn.SqlEncode( (object)iPrevSequenceNumber );
                iSetted = Application.DataConn.SqlExec( sSql );

                sSql = string.Empty;
                // Step three copies the new number onto the child items themselves and refreshes
                // their timestamp. SQL Server gets an explicit key list read first, while other
                // databases use a subquery over ITEMREL.
                if ( Application.DataConn.DbType == DbProvider.Sqlserver )
                {
                    //let all books have the same sequence number as the book
                    DataSet dsData = new DataSet();
                    sSql = "SELECT CHILD_KEY FROM ITEMREL WHERE " + sRelFilter +
                       " AND " + DornenoDataSet.ColumnRelSequence + "=" + Application.DataConn.SqlEncode( (object)iNewSequenceNumber ) +
                       " AND " + DornenoDataSet.ColumnRelPrimaryRel + "='1'" + " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NULL ";
                    Application.DataConn.SqlQuery( sSql, dsData, "BOOKCHILDKEYS", DornenoApp.Db.Index.IX_ITEM_ITEMTYPE );
                    sSql = string.Empty;
                    if ( dsData.Tables.Count > 0 && dsData.Tables[ 0 ].Rows.Count > 0 )
                    {
                        sSql = "UPDATE " + DornenoDataSet.ItemTableName + " SET " + DornenoDataSet.ColumnItSequence + "=" +
                               Application.DataConn.SqlEncode( (object)iNewSequenceNumber ) + ", " +
                            DornenoDataSet.ColumnItemTimestamp + "='" + DateTime.Now.ToString( "yyyyMMddHHmmss" ) + "' ";
                        sSql = sSql + " WHERE " + sRelFilter.Replace( "PARENT_KEY", DornenoDataSet.ColumnItParentKey );
                        sSql = sSql + " AND " + DornenoDataSet.ColumnItemKey + " IN (";
                        string sItemKey = string.Empty;
                        for ( int i = 0; i < dsData.Tables[ 0 ].Rows.Count; i++ )
                        {
                            sItemKey = DornenoGlobal.ConvertNullAndTrim( dsData.Tables[ 0 ].Rows[ i ][ DornenoDataSet.ColumnChildKey ] );
                            if ( i > 0 )
                            {
                                sSql = sSql + ", ";
                            }
                            sSql = sSql + Application.DataConn.SqlEncode( sItemKey );
                        }
                        sSql = sSql + ")";
                    }
                }
                else
                {
                    //let all books have the same sequence number as the book
                    sSql = "UPDATE " + DornenoDataSet.ItemTableName + " SET " + DornenoDataSet.ColumnItSequence + "=" +
                        Application.DataConn.SqlEncode( ( object ) iNewSequenceNumber );
                    sSql = sSql + ", " + DornenoDataSet.ColumnItemTimestamp + "='" + DateTime.Now.ToString( "yyyyMMddHHmmss" ) + "' " + " WHERE " +
                            sRelFilter.Replace( "PARENT_KEY", DornenoDataSet.ColumnItParentKey );
                    sSql = sSql + " AND " + DornenoDataSet.ColumnItemKey + " IN (SELECT " + DornenoDataSet.ColumnChildKey + " FROM " + DornenoDataSet.ItemRelTableName +
                        " WHERE " + sRelFilter + " AND " + DornenoDataSet.ColumnRelSequence + "= " + Application.DataConn.SqlEncode( (object)iNewSequenceNumber ) + " AND " + DornenoDataSet.ColumnRelPrimaryRel + "='1'" +
                      " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NULL)";
                }
                // The result also becomes true when any item was updated in step three.
                iSetted = 0;
                if ( sSql.Length > 0 )
                {
                    iSetted = Application.DataConn.SqlExec( sSql );
                }
                if ( iSetted > 0 )
                {
                    bSetted = true;
                }
            }
            catch ( Exception ex )
            {
                bSetted = false;
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bSetted;
        }

        private string SubHierarchicalBookKeys
        {
            get
            {
                try
                {
                    if ( m_sSubHierarchicalBookKeys.Length == 0 )
                    {
                        //start with this book
                        m_sSubHierarchicalBookKeys = Application.DataConn.SqlEncode( ItemKey );

                        StringBuilder sb = new StringBuilder();

                        Application.Item.GetBooksAsText( ItemKey, Application.User.UserName, string.Empty, false,
                                                        ref sb );
                        // GetBooksAsText returns one line per book. Each line with a pipe and more
                        // than two non-empty fields contributes its second field as the key.
                        string[] arrLines = sb.ToString().Split( SpecialChar.CR_CHAR );
                        string[] arrFields = null;
                        foreach ( string sLine in arrLines )
                        {
                            if ( sLine.IndexOf( SpecialChar.PIP_CHAR ) > -1 )
                            {
                                arrFields = sLine.Split( SpecialChar.PIP_CHAR, StringSplitOptions.RemoveEmptyEntries );
                                if ( arrFields != null && arrFields.Length > 2 )
                                {
                                    DornenoGlobal.AddStringToList( ref m_sSubHierarchicalBookKeys,
                                                               Application.DataConn.SqlEncode( arrFields[ 1 ] ),
                                                               SpecialChar.COMMA );
                                }
                            }
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sSubHierarchicalBookKeys;
            }
        }

        public string Title
        {
            get
            {
                string sTitle = string.Empty;
                try
                {
                    if ( Exists )
                    {
                        sTitle = DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnText1 ] );
                        // A book with a string key takes its title from that string, unless its
                        // parent is the DSPITEM root.
                        if ( this.StringKey.Length > 0 && String.Compare( this.ParentItem, DornenoDataSet.ItemKey.DSPITEM ) != 0 )
                        {
                            sTitle = new DornenoString( this.Application, this.StringKey ).ToString(); 
                            // For role action books under "AB_ROOT_", the title is capitalised and
                            // followed by the parent book's name, or by the full name of the user
                            // whose key follows the prefix, as in "Approvals (full name)".
                            if ( this.ParentItem.StartsWith( "AB_ROOT_" ) )
                            {
                                sTitle = sTitle.FirstUpper();
                                string sHierAbook;
                                if ( ( DornenoGlobal.ConvertNullToInt32( this.ItemDataRow[ DornenoDataSet.ColumnNum1 ] ) & (int)App.BookProperty.HierarchicalBookUserRole ) == (int)App.BookProperty.HierarchicalBookUserRole )
                                {
                                    sHierAbook = Application.Item.BookName( this.ParentItem ); 
                                }
                                else
                                {
                                    sHierAbook = Application.Item.GetFullNameFromUserName( this.Application.User.FromUserKey18( this.ParentItem.Substring( "AB_ROOT_".Length ) ) );
                                }
                                // show the full name behind the role name
                                if ( sHierAbook.Length > 0 )
                                {
                                    sTitle = sTitle + " (" + sHierAbook + ")";
                                }
                            }
                        }
                        // If this book is a hierarchical book, do not show hierarchical path in DORNENO5 admin
                        if ( !this.Application.IsAdminApp && CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                        {
                            OGaltaNiaContainer odFullItem = new OGaltaNiaContainer( this.ParentItem, this.Application );
                            sTitle = odFullItem.Title + @"\" + sTitle;
                        }
                    }
                }
                catch
                {
                }
                return sTitle;
            }
        }

        public string WordListKey
        {
            get
            {
                if ( this.ItemDataRow == null )
                {
                    return string.Empty;
                }
                // The word list key is stored in the SALUTATION column. Without a loaded row it
                // reads as empty.
                return DornenoGlobal.ConvertNullAndTrim( this.ItemDataRow[ DornenoDataSet.ColumnSalutation ] );
            }
            set
            {
                this.ItemDataRow[ DornenoDataSet.ColumnSalutation ] = value;
            }
        }

        /// <summary>
        /// Imparts the property WordListKey of the parent book to this book
        /// </summary>
        private void SetWordListKey( string sParentKey, string sChildItemType )
        {
            try
            {
                string wordListKey = string.Empty;
                // A parent key equal to the child type means there is no parent book to inherit
                // from. A blank parent value leaves the field untouched, and the row is committed
                // by the caller.
                if ( sParentKey != sChildItemType )
                {
                    string strSql = "SELECT " + DornenoDataSet.ColumnSalutation + " FROM " + DornenoDataSet.ItemTableName +
                     " WHERE " + DornenoDataSet.ColumnItemKey + "=" + this.Application.DataConn.SqlEncode( sParentKey );
                    wordListKey = Application.DataConn.SqlFirstString( strSql );
                }
                if ( wordListKey.Trim().Length > 0 )
                {
                    WordListKey = wordListKey;
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
        }

        public bool CopyContainer( string sDestinationContainerKey )
        {
            bool bCopied = false;
            try
            {
                OGaltaNiaContainer odNew = this.CopyContainerInternal( sDestinationContainerKey );
                if ( odNew != null )
                {
                    // A copy placed next to the original gets a "Copy Of " prefix on its name. The
                    // container list is rebuilt after the commit.
                    if ( String.Compare( sDestinationContainerKey, this.ParentItem, true ) == 0 )
                    {
                        odNew.ItemDataRow[ DornenoDataSet.ColumnText1 ] = "Copy Of " +
                                                                         DornenoGlobal.ConvertNullAndTrim(
                                                                             ItemDataRow[ DornenoDataSet.ColumnText1 ] );
                    }
                    odNew.Commit();
                    this.Application.Item.GetAllContainersWithChildContainers( true );
                    bCopied = true;
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bCopied;
        }

        public bool CopyContainer()
        {
            bool bCopied = false;
            try
            {
                // Reports the result of the copy next to the original.
                bCopied = this.CopyContainer( this.ParentItem );
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bCopied;
        }

        private OGaltaNiaContainer CopyContainerInternal()
        {
            return this.CopyContainerInternal( string.Empty );
        }

        private OGaltaNiaContainer CopyContainerInternal( string sParentItemKey )
        {
            OGaltaNiaContainer odNew = null;
            try
            {
                odNew = new OGaltaNiaContainer();
                odNew.Application = this.Application;
                // With no destination, the copy goes next to the original under the same parent.
                if ( DornenoGlobal.ConvertNullAndTrim( sParentItemKey ).Length == 0 )
                {
                    sParentItemKey = this.ParentItem;
                }
                // The new book is created through the NewItem overload matching its type. Document
                // books pass an empty short path, and library catalogs pass the default book type.
                switch ( this.ItemType2 )
                {
                    case DornenoDataSet.ItemType2.DOCUMENT:
                        odNew.NewItem( sParentItemKey, this.ItemType2, DornenoGlobal.DornenoGetUID(),
                                      DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnText1 ] ), "" );
                        break;
                    case DornenoDataSet.ItemType2.FOLDER:
                    case DornenoDataSet.ItemType2.ADDRESS:
                    case DornenoDataSet.ItemType2.CONTACT:
                    case DornenoDataSet.ItemType2.DSPITEM:
                        odNew.NewItem( sParentItemKey, this.ItemType2, DornenoGlobal.DornenoGetUID(),
                                      DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnText1 ] ) );
                        break;
                    case DornenoDataSet.ItemType2.LIBRARYCATALOG:
                        odNew.NewItem( sParentItemKey, this.ItemType2, DornenoGlobal.DornenoGetUID(),
                                      DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnText1 ] ),
                                      default( App.BTBookType ) );
                        break;
                }
                if ( ItemDataRow != null && odNew.ItemDataRow != null )
                {
                    foreach ( DataColumn col in ItemDataRow.Table.Columns )
                    {
                        try
                        {
                            // Keys, sequences, description, parent and full text id are not
                            // copied, so the copy keeps its own identity and position.
                            switch ( col.ColumnName.ToUpper() )
                            {
                                case DornenoDataSet.ColumnSEQUENCE:
                                case DornenoDataSet.ColumnItSequence:
                                case DornenoDataSet.ColumnItemKey:
                                case DornenoDataSet.ColumnDescription:
                                case DornenoDataSet.ColumnItParentKey:
                                case DornenoDataSet.ColumnItemFullTextId:
                                    break;
                                default:
                                    #region DORNENO-32783
                                    // When the new book already became a hierarchical sub book
                                    // during creation, its NUM1 flags and DEPARTMENT path are kept
                                    // instead of being overwritten by the original's values.
                                    if ("|NUM1|DEPARTMENT|".IndexOf("|" + col.ColumnName.ToUpper() + "|") < 0 ||
                                        !odNew.CheckBookProperty(App.BookProperty.HierarchicalSubBook))
                                    {
                                        odNew.ItemDataRow[col.ColumnName] = ItemDataRow[col.ColumnName];
                                    }
                                    #endregion
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                odNew.Commit();
                #region DORNENO-32783 reset certain props for hierarchical cloned book
                // A copy that still carries the sub book flag under a parent that is not
                // hierarchical loses that status.
                if (odNew.CheckBookProperty(App.BookProperty.HierarchicalSubBook) && sParentItemKey.Length > 0)
                {
                    IGaltaNiaContainer parent = GaltaNia.GetIGaltaNiaFromKey(sParentItemKey,
                         Application, GaltaNiaTypes.ContainerItemType) as IGaltaNiaContainer;
                    if (parent != null && !parent.IsHierarchicalBook)
                    {
                        ResetHierarchicalSubBook(odNew);
                    }
                }
                #endregion

                #region rights
                // Every rights row of the original is inserted again for the copy under a new key.
                // Empty columns are left out of the insert.
                string strSql = "SELECT DISTINCT ITEMRIGHT_KEY, USERPROFILE_KEY, USER_KEY FROM " + DornenoDataSet.ItemProfileUserTableName +
                    " WHERE ITEM_KEY=" + Application.DataConn.SqlEncode( ItemKey );
                DataSet rightsDataSet = new DataSet();
                Application.DataConn.SqlQuery( strSql, rightsDataSet, "RIGHTS", DornenoApp.Db.Index.IX_ITEMPROFILE_USER_ITEM );

                if ( rightsDataSet != null && rightsDataSet.Tables.Count > 0 )
                {
                    string fields = string.Empty;
                    string values = string.Empty;
                    foreach ( DataRow dr in rightsDataSet.Tables[ 0 ].Rows )
                    {
                        fields = DornenoDataSet.ColumnItemProfileUserKey + ", " + DornenoDataSet.ColumnItemKey;
                        values = "'" + DornenoGlobal.DornenoGetUID() + "'," + Application.DataConn.SqlEncode( odNew.ItemKey );
                        foreach ( DataColumn dc in rightsDataSet.Tables[ 0 ].Columns )
                        {
                            if ( DornenoGlobal.ConvertNullAndTrim( dr[ dc.ColumnName ] ).Length > 0 )
                            {
                                fields = fields + ", " + dc.ColumnName;
                                values = values + ", " + Application.DataConn.SqlEncode( DornenoGlobal.ConvertNullAndTrim( dr[ dc.ColumnName ] ) );
                            }
                        }
                        strSql = "INSERT INTO " + DornenoDataSet.ItemProfileUserTableName + " (" + fields + ") VALUES (" + values + ")";
                        Application.DataConn.SqlExec( strSql );
                    }
                }
                #endregion

                #region children
                if ( HasChildren( ItemType ) )
                {
                    DataView dvAllContainers = GetRelContainers( ItemType );
                    if ( dvAllContainers != null && dvAllContainers.Count > 0 )
                    {
                        OGaltaNiaContainer nextODContainer = null;
                        string sNextItemKey = string.Empty;
                        for ( int i = 0; i < dvAllContainers.Count; i++ )
                        {
                            sNextItemKey = DornenoGlobal.ConvertNullAndTrim( dvAllContainers[ i ][ DornenoDataSet.ColumnItemKey ] );
                            // A child whose key equals the destination is skipped, so copying a
                            // book into one of its own children does not copy the destination into
                            // itself.
                            if ( String.Compare( sNextItemKey, sParentItemKey, true ) != 0 )
                            {
                                //only copy child, not itself
                                OGaltaNiaContainer nextGroup = new OGaltaNiaContainer( sNextItemKey, this.Application );
                                // Each child is copied recursively under the new book, and the
                                // parent key is set once more and committed.
                                nextODContainer = nextGroup.CopyContainerInternal( odNew.ItemKey );
                                if ( nextODContainer != null && nextODContainer.ItemDataRow != null )
                                {
                                    nextODContainer.ItemDataRow[ DornenoDataSet.ColumnItParentKey ] = odNew.ItemKey;
                                    nextODContainer.Commit();
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return odNew;
        }

        public bool IsLargeBook
        {
            get
            {
                bool bLarge = false;
                try
                {
                    // Activity and workflow books are large only when their key starts with the
                    // active action book prefix.
                    if ( "|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                    {
                        bLarge = ItemKey.StartsWith( GaltaNiaTypes.ItemKey.AbActiveBookStart );
                    }
                    else if ( Filter.UseExternalSearchEngine )
                    {
                        bLarge = false;
                    }
                    else if ( ItemDataRow != null )
                    {
                        // Other books use BOL3, except hierarchical document and folder books and
                        // TABLECON books, which are never large.
                        bLarge = DornenoGlobal.ConvertNullToBool( ItemDataRow[ DornenoDataSet.ColumnBol3 ] );
                        // 66916: Also use the XMAXSEQUENCE table for for document type books DORNENO-85509
                        if ( "|DOCUMENT|FOLDER|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 && this.IsHierarchicalBook ||
                            "|TABLECON|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                        {
                            bLarge = false;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return bLarge;
            }
        }

        /// <summary>
        /// Gets a value indicating whether in browse mode this book should use the strict
        /// filter condition (from the BOOK ITEM column BOL4) as filter when ITEM.ITEM_STATE=2
        /// </summary>
        public override bool UseStrictFilterCondition
        {
            get
            {
                // Needs BOL4 set and a child type that is in the pipe-separated MainItemTypes
                // list.
                return ( ItemDataRow != null && ( DornenoGlobal.ConvertNullToBool( ItemDataRow[ DornenoDataSet.ColumnBol4 ] ) &&
                                                 ( Application.MainItemTypes.IndexOf( "|" + this.ItemType2 + "|" ) >= 0 ) ) );
            }
        }

        public string FullBookName
        {
            get
            {
                if ( m_sFullBookName.Length == 0 )
                {
                    // Built from the parent's chain, so the result is the path of the folder
                    // holding this book and does not include this book's own name.
                    m_sFullBookName = GetFullBookNameInternal( ParentItem );
                }
                return m_sFullBookName;
            }
        }

        private string GetFullBookNameInternal( string sBookKey )
        {
            string sFullBookName = string.Empty;
            string sFolderSeparator = @"\";
            try
            {
                if ( sBookKey.Length > 0 )
                {
                    // Each book's full name is cached in memory under its key. Example: root
                    // "Cases" with child "Permits" gives "Cases\Permits" for the child.
                    object oValue = Application.Cache.InMemoryCache[ sBookKey + "_FullBookName" ];
                    if ( oValue == null )
                    {
                        // The recursion stops at a root container, whose full name is just its own
                        // name.
                        if ( !Application.Item.IsRootContainer( sBookKey ) )
                        {
                            sFullBookName = GetFullBookNameInternal( Application.Item.GetItemParent( sBookKey ) );
                        }
                        if ( sFullBookName.Length > 0 )
                        {
                            sFullBookName += sFolderSeparator;
                        }
                        sFullBookName += Application.Item.BookName( sBookKey );
                        Application.Cache.InMemoryCache[ sBookKey + "_FullBookName" ] = sFullBookName;
                    }
                    else
                    {
                        sFullBookName = DornenoGlobal.ConvertNullAndTrim( oValue );
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return sFullBookName;
        }

        public string DefaultAnswerBook
        {
            get
            {
                try
                {
                    // The first book linked through CONTAINERDEFAULTANSWER is used.
                    if ( String.Compare( m_sDefAnsBook, NOTQUERIED ) == 0 && ItemKey.Length > 0 )
                    {
                        string[] linkedItemKeys = GetRelItemKeys( "CONTAINER", "CONTAINERDEFAULTANSWER", true );
                        m_sDefAnsBook = string.Empty;
                        if ( linkedItemKeys != null && linkedItemKeys.Length > 0 ) //DORNENO-102022
                        {
                            m_sDefAnsBook = linkedItemKeys[ 0 ];
                        }

                        // A folder sub book takes its hierarchical root's default answer book
                        // whenever the root has one, even when it has its own link.
                        if( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) && String.Compare( this.ItemType2, GaltaNiaTypes.FolderItemType, true ) == 0 && !string.IsNullOrWhiteSpace( this.HierarchicalRootBookKey ) )
                        {
                            IGaltaNiaContainer rootBook = new OGaltaNiaContainer( HierarchicalRootBookKey, this.Application );
                            if ( rootBook != null && !string.IsNullOrEmpty( rootBook.DefaultAnswerBook ) )
                            {
                                m_sDefAnsBook = rootBook.DefaultAnswerBook;
                            }
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sDefAnsBook;
            }
            set
            {
                if ( this.ItemKey.Length > 0 )
                {
                    // The old link is removed before the new one is added. Setting an empty value
                    // only unlinks.
                    if ( this.DefaultAnswerBook.Length > 0 )
                    {
                        this.UnlinkItemByKey( m_sDefAnsBook, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultAnswer, false );
                        m_sDefAnsBook = string.Empty;
                    }
                    if ( value != null && value.Length > 0 )
                    {
                        this.LinkItemByKey( value, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultAnswer, false );
                        m_sDefAnsBook = value;
                    }
                }
            }
        }

        public string DefaultMailBook
        {
            get
            {
                try
                {
                    if ( String.Compare( m_sDefMailBook, NOTQUERIED ) == 0 && ItemKey.Length > 0 )
                    {
                        string[] linkedItemKeys = GetRelItemKeys( "CONTAINER", "CONTAINERDEFAULTMAILBOOK", true );
                        m_sDefMailBook = string.Empty;
                        if ( linkedItemKeys != null && linkedItemKeys.Length > 0 ) //DORNENO-102022
                        {
                            m_sDefMailBook = linkedItemKeys[ 0 ];
                        }

                        // A sub book without its own mail book inherits the root's mail book. The
                        // root itself never looks at itself.
                        if ( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) && !string.IsNullOrWhiteSpace( this.HierarchicalRootBookKey ) && m_sDefMailBook == string.Empty && HierarchicalRootBookKey != ItemKey )
                        {
                            IGaltaNiaContainer rootBook = new OGaltaNiaContainer( HierarchicalRootBookKey, this.Application );
                            if ( rootBook != null && !string.IsNullOrEmpty( rootBook.DefaultMailBook ) )
                            {
                                m_sDefMailBook = rootBook.DefaultMailBook;
                            }
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sDefMailBook;
            }
            set
            {
                if ( this.ItemKey.Length > 0 )
                {
                    // The current link is removed only when the new value differs from it.
                    if ( this.DefaultMailBook.Length > 0 && DefaultMailBook != value )
                    {
                        this.UnlinkItemByKey( m_sDefMailBook, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultMailbook, false );
                    }
                    if ( value != null && value.Length > 0 )
                    {
                        this.LinkItemByKey( value, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultMailbook, false );
                        m_sDefMailBook = value;
                    }
                }
            }
        }

        public string DefaultDeliveryBook
        {
            get
            {
                try
                {
                    // Only library catalog books have a delivery book, and only when the library
                    // is enabled.
                    if ( String.Compare( m_sDefDeliveryBook, NOTQUERIED ) == 0 && Application.Config.LibraryEnabled && ItemKey.Length > 0 &&
                        String.Compare( ItemType2, GaltaNiaTypes.LibraryCatalogItemType, true ) == 0 )
                    {
                        string[] linkedItemKeys = GetRelItemKeys( "CONTAINER", "CONTAINERDEFAULTDELIVERY", true );
                        m_sDefDeliveryBook = string.Empty;
                        if ( linkedItemKeys != null && linkedItemKeys.Length > 0 ) //DORNENO-102022
                        {
                            m_sDefDeliveryBook = linkedItemKeys[ 0 ];
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sDefDeliveryBook;
            }
            set
            {
                if ( this.ItemKey.Length > 0 && Application.Config.LibraryEnabled && String.Compare( ItemType2, GaltaNiaTypes.LibraryCatalogItemType, true ) == 0 )
                {
                    if ( this.DefaultDeliveryBook.Length > 0 )
                    {
                        this.UnlinkItemByKey( m_sDefDeliveryBook, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultDelivery, false );
                    }
                    if ( value != null && value.Length > 0 )
                    {
                        this.LinkItemByKey( value, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultDelivery, false );
                        m_sDefDeliveryBook = value;
                    }
                }
            }
        }

        public string DefaultLbCatalogBook
        {
            get
            {
                string sDefLbCatalogBook = string.Empty;
                if ( Application.Config.LibraryEnabled && ItemKey.Length > 0 && String.Compare( ItemType2, GaltaNiaTypes.LibraryCatalogItemType, true ) == 0 )
                {
                    // The catalog book is kept in TEXT6 of the row. The setter changes the row
                    // without committing.
                    sDefLbCatalogBook = DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnText6 ] );
                }
                return sDefLbCatalogBook;
            }
            set
            {
                if ( Application.Config.LibraryEnabled && ItemKey.Length > 0 && String.Compare( ItemType2, GaltaNiaTypes.LibraryCatalogItemType, true ) == 0 )
                {
                    ItemDataRow[ DornenoDataSet.ColumnText6 ] = DornenoGlobal.ConvertNullAndTrim( value );
                }
            }
        }

        public string DefaultContactBook
        {
            get
            {
                try
                {
                    if ( String.Compare( m_sDefContactBook, NOTQUERIED ) == 0 && ItemKey.Length > 0 && String.Compare( ItemType2, GaltaNiaTypes.AddressItemType, true ) == 0 )
                    {
                        string[] linkedItemKeys = GetRelItemKeys( "CONTAINER", "CONTAINERDEFAULTCONTACT", true );
                        m_sDefContactBook = string.Empty;
                        if ( linkedItemKeys != null && linkedItemKeys.Length > 0 ) //DORNENO-102022
                        {
                            m_sDefContactBook = linkedItemKeys[ 0 ];
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sDefContactBook;
            }
            set
            {
                if ( this.ItemKey.Length > 0 && String.Compare( ItemType2, GaltaNiaTypes.AddressItemType, true ) == 0 )
                {
                    if ( this.DefaultContactBook.Length > 0 )
                    {
                        this.UnlinkItemByKey( m_sDefContactBook, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultContact, false );
                    }
                    if ( value != null && value.Length > 0 )
                    {
                        this.LinkItemByKey( value, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultContact, false );
                        m_sDefContactBook = value;
                    }
                }
            }
        }

        public string DefaultFolderBook
        {
            get
            {
                string sDefFolderBook = string.Empty;
                if ( this.ItemKey.Length > 0 && "|DOCUMENT|FOLDER|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                {
                    // Document and folder books keep their default folder book in TEXT3.
                    sDefFolderBook = DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnText3 ] );
                }
                return sDefFolderBook;
            }
            set
            {
                if ( this.ItemKey.Length > 0 && "|DOCUMENT|FOLDER|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                {
                    ItemDataRow[ DornenoDataSet.ColumnText3 ] = DornenoGlobal.ConvertNullAndTrim( value );
                }
            }
        }

        public string GetSelectionBookForType( string sBookType )
        {
            string sSelectionBook = string.Empty;
            bool bIsPerson;
            string sUserVarBaseName;
            try
            {
                if ( sBookType.Length > 0 )
                {
                    // sBookType may be a pipe list. Only its first entry picks the defaults, while
                    // every entry is an allowed type for the view check. Example:
                    // "FOLDER|DOCUMENT" looks up folder defaults but also accepts a document book.
                    string sAllowedBookTypes = SpecialChar.PIP + sBookType + SpecialChar.PIP;
                    sBookType = sBookType.Split( SpecialChar.PIP_CHAR )[ 0 ];
                    switch ( ItemType2 )
                    {
                        case DornenoDataSet.ItemType2.DOCUMENT:
                            switch ( sBookType )
                            {
                                case DornenoDataSet.ItemType2.FOLDER:
                                    sSelectionBook = DefaultFolderBook;
                                    break;

                                case DornenoDataSet.ItemType2.DOCUMENT:
                                    sSelectionBook = DefaultAnswerBook;
                                    break;
                                case DornenoDataSet.ItemType2.ADDRESS:
                                    sSelectionBook = DefaultAddressBook;
                                    break;
                            }
                            break;

                        case DornenoDataSet.ItemType2.FOLDER:
                            switch ( sBookType )
                            {
                                case DornenoDataSet.ItemType2.FOLDER:
                                    sSelectionBook = DefaultFolderBook;
                                    break;
                                case DornenoDataSet.ItemType2.ADDRESS:
                                    sSelectionBook = DefaultAddressBook;
                                    break;
                            }
                            break;

                        case DornenoDataSet.ItemType2.ADDRESS:
                            if ( String.Compare( sBookType, DornenoDataSet.ItemType2.CONTACT ) == 0 )
                            {
                                sSelectionBook = DefaultContactBook;
                            }
                            break;

                        case DornenoDataSet.ItemType2.LIBRARYCATALOG:
                            switch ( sBookType )
                            {
                                case DornenoDataSet.ItemType2.DOCUMENT:
                                    sSelectionBook = DefaultDeliveryBook;
                                    break;

                                case DornenoDataSet.ItemType2.LIBRARYCATALOG:
                                    sSelectionBook = DefaultLbCatalogBook;
                                    break;
                            }
                            break;
                    }
                    // The book's own default is returned only when the user may view it and its
                    // type is allowed.
                    if ( sSelectionBook.Length > 0 && MayViewContainer( sSelectionBook, sAllowedBookTypes ) )
                    {
                        return sSelectionBook;
                    }

                    // For address and contact types, the user's SELBOOK_ variable is tried next.
                    bIsPerson = ( "|" + DornenoDataSet.ItemType2.ADDRESS + SpecialChar.PIP + DornenoDataSet.ItemType2.CONTACT +
                                          "|" ).IndexOf( SpecialChar.PIP + sBookType + SpecialChar.PIP ) >= 0;
                    if ( bIsPerson )
                    {
                        sSelectionBook = this.Application.User.GetUserVar( "SELBOOK_" + sBookType );
                        if ( sSelectionBook.Length > 0 && MayViewContainer( sSelectionBook, sAllowedBookTypes ) )
                        {
                            return sSelectionBook;
                        }
                    }

                    sUserVarBaseName = "SELMENU_" + sBookType;
                    sSelectionBook = Application.User.GetUserVar( sUserVarBaseName );
                    if ( sSelectionBook.Length > 0 )
                    {
                        // For persons, a SELMENU_ value ending in the mailing code is not used.
                        if ( !bIsPerson || !sSelectionBook.EndsWith( DornenoDataSet.UserVarSelectionMenu.MAILINGCODE ) )
                        {
                            if ( MayViewContainer( sSelectionBook, sAllowedBookTypes ) )
                            {
                                return sSelectionBook;
                            }
                        }
                    }

                    // Next the MENUKEY_ user variable, then the first selection book of the type.
                    // That last result is stored in SELMENU_ for later calls and returned without
                    // a rights check.
                    sSelectionBook = Application.User.GetUserVar( "MENUKEY_" + sBookType );
                    if ( sSelectionBook.Length > 0 && MayViewContainer( sSelectionBook, sAllowedBookTypes ) )
                    {
                        return sSelectionBook;
                    }

                    sSelectionBook = string.Empty;
                    sSelectionBook = Application.Item.GetFirstSelectionBookForType( sBookType );
                    if ( sSelectionBook.Length > 0 )
                    {
                        Application.User.SetUserVar( sUserVarBaseName, sSelectionBook );
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return sSelectionBook;
        }

        private bool MayViewContainer( string sContainerKey, string sAllowedBookTypes )
        {
            EvdaBex.DornenoRights dRights = null;
            try
            {
                if ( sContainerKey.Length > 0 )
                {
                    IGaltaNia diSelection = GaltaNia.GetIGaltaNiaFromKey( sContainerKey, Application,
                                                                            GaltaNiaTypes.ContainerItemType );
                    // The book's type must be in the pipe-wrapped allowed list, for example
                    // "|FOLDER|DOCUMENT|", and the user must be allowed to view it.
                    if ( sAllowedBookTypes.IndexOf( SpecialChar.PIP + diSelection.ItemType2 + SpecialChar.PIP ) >= 0 )
                    {
                        dRights = diSelection.Rights;
                        if ( dRights != null && dRights.MayView )
                        {
                            return true;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return false;
        }

        public override string DefaultTemplateKey
        {
            get
            {
                string sDefTemplateKey = string.Empty;
                if ( String.Compare( ItemType2, GaltaNiaTypes.DocumentItemType ) == 0 )
                {
                    // Document books keep their default template in the URL column. Other books
                    // have none.
                    sDefTemplateKey = DornenoGlobal.ConvertNullAndTrim( ItemDataRow[ DornenoDataSet.ColumnUrl ] );
                }
                return sDefTemplateKey;
            }
        }

        public override bool MoveItem( string sNewParentKey, string sParentType, string sChildType, ref bool bRenumber )
        {
            bool bMoved = false;
            try
            {
                bMoved = base.MoveItem( sNewParentKey, sParentType, sChildType, ref bRenumber );
                if ( bMoved )
                {
                    // After a successful move, sub book status is recomputed under the new parent,
                    // and the root's global maximum is raised if needed.
                    UpdateHierarchicalBookProperties();
                    UpdateMaxSequenceForHierarchicalRootBook();
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return bMoved;
        }

        private void UpdateMaxSequenceForHierarchicalRootBook()
        {
            try
            {
                if ( IsHierarchicalBook )
                {
                    long lMaxSequence = Application.Lock.GetMaxSequence( this.ItemKey, this.ItemType2, String.Empty );
                    long lRootBookMaxSequence = Application.Lock.GetMaxSequence( this.HierarchicalRootBookKey, DornenoDataSet.ItemType2.GLOBALNUM, String.Empty );
                    // The root's maximum is only ever raised. Example: a book at 120 moved under a
                    // root at 100 sets the root to 120, while 90 under 100 changes nothing.
                    if ( lMaxSequence > lRootBookMaxSequence )
                    {
                        Application.Lock.UpdateMaxSequence( this.HierarchicalRootBookKey, DornenoDataSet.ItemType2.GLOBALNUM, lMaxSequence );
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
        }

        public virtual bool PrepareChildItemForLink( string sChildItemKey )
        {
            // Base behaviour allows every link. Derived books override these hooks.
            return true;
        }

        public virtual object[] GetRelatedFields( string sChildItemKey, string[] sSourceFields )
        {
            return null;
        }

        private void UpdateHierarchicalBookProperties()
        {
            try
            {
                bool bHierarchicalSub = false;
                // Under a hierarchical parent, the path is the parent's path plus the parent's
                // key. Example: a parent with path "R" and key A gives "R|A", and a root parent
                // with key R gives "R".
                if ( !this.Application.Item.IsRootContainer( this.ParentItem ) )
                {
                    OGaltaNiaContainer odftParent = new OGaltaNiaContainer( this.ParentItem, Application );
                    if ( odftParent.IsHierarchicalBook )
                    {
                        string sHierarchicalPath = odftParent.HierarchyPath.Length == 0 ? odftParent.ItemKey : odftParent.HierarchyPath + SpecialChar.PIPE_DELIM + odftParent.ItemKey;
                        string sBookMadeHidden = string.Empty;
                        bHierarchicalSub = odftParent.SetChildAsHierarchicalSubBook( this, sHierarchicalPath, out sBookMadeHidden );
                        this.Application.Cache.CacheReset( DornenoCache.BookHierarchicalCache, string.Empty );
                    }
                }
                // A book not made a sub book loses any old sub book status, as when it is moved
                // out of a hierarchy.
                if ( !bHierarchicalSub )
                {
                    ResetHierarchicalSubBook( this );
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.Write( ex );
            }
        }

        /// <summary>
        /// Returns if this container has the property IsPlaceHolderBook
        /// </summary>
        /// <returns></returns>
        public bool IsPlaceHolderBook
        {
            get
            {
                // Hierarchical books are never placeholders, even with the flag set.
                if ( this.IsHierarchicalBook )
                {
                    return false;
                }
                else
                {
                    return CheckBookProperty( App.BookProperty.IsPlaceholderBook );
                }
            }
        }

        /// <summary>
        /// Returns if this container is a container child placeholder and has no children(use rights of parent container)
        /// </summary>
        /// <returns></returns>
        public bool IsEmptyPlaceHolderBook
        {
            get
            {
                // A placeholder counts as empty when it has no children of its own type under its
                // relation type.
                return ( IsPlaceHolderBook && base.CountChildren( ItemType2, RelType ) == 0 );
            }
        }

        public override void SetItemFromRel( string sRelItemType, string sItemRelType, bool bRelItemIsChild,
                                           int iStartRecord, int iMaxRecords,
                                           GaltaNia.ItemIncludeDeletedRecords idrIncludeDeleted )
        {
            // An empty placeholder lists its child books instead of items.
            if ( IsEmptyPlaceHolderBook )
            {
                sRelItemType = GaltaNiaTypes.ContainerItemType;
            }
            base.SetItemFromRel( sRelItemType, sItemRelType, bRelItemIsChild, iStartRecord, iMaxRecords,
                               idrIncludeDeleted );

            #region Remove child folder if no rights
            if ( String.Compare( sRelItemType, GaltaNiaTypes.ContainerItemType, true ) == 0 &&
                 String.Compare( ItemType, GaltaNiaTypes.ContainerItemType ) == 0 &&
                ItemDataSet != null && ItemDataSet.Tables.Count > 0 )
            {
                DataTable dtRelData = ItemDataSet.Tables[ 0 ];
                if ( dtRelData.Rows.Count > 0 )
                {
                    // Rows the user may not view are removed, and i is stepped back so the next
                    // row, now at the same index, is not skipped. FullDataSetCount is kept in
                    // step.
                    for ( int i = 0; i < dtRelData.Rows.Count; i++ )
                    {
                        if ( CalculateRightForOneContainer( dtRelData.Rows[ i ], DornenoRights.Rights.View ) == DornenoRights.Rights.NoView )
                        {
                            dtRelData.Rows.Remove( dtRelData.Rows[ i ] );
                            i--;
                            FullDataSetCount--;
                        }
                    }
                }
            }
            #endregion
        }

        public bool UseRootContainerProfile
        {
            get { return m_bUseRootContainerProfile; }
            set { m_bUseRootContainerProfile = value; }
        }

        public override void SetFormFieldProperties( DataRow drField, string sFieldName )
        {
            switch ( sFieldName )
            {
                case DornenoDataSet.ColumnBol8:
                    // The BOL8 field appears in the form only for books under the table menu.
                    if ( String.Compare( ParentItem, GaltaNiaTypes.ItemKey.TABLEMENU, true ) == 0 )
                    {
                        drField[ "SHOW_IN_FORM" ] = "1";
                    }
                    break;
                case DornenoDataSet.ColumnSequence:
                    drField[ "SHOW_IN_FORM" ] = "1";
                    drField[ "SHOW_IN_LIST" ] = "1";
                    drField[ "FORM_SEQUENCE" ] = "1";
                    drField[ "LIST_SEQUENCE" ] = "1";
                    break;

                case DornenoDataSet.ColumnText2:
                    if ( String.Compare( this.ItemType2, GaltaNiaTypes.DocumentItemType, true ) == 0 ||
                         String.Compare( this.ItemType2, GaltaNiaTypes.LibraryCatalogItemType, true ) == 0 )
                    {
                        drField[ "READONLY" ] = "1";
                    }
                    break;

                case DornenoDataSet.ColumnItemType2:
                    drField[ "READONLY" ] = "1";
                    break;

                default:
                    // Books under a main item type are read-only. Elsewhere, except under the
                    // table menu, fields are read-only when the parent is a placeholder or has
                    // child books.
                    if ( Application.MainItemTypes.IndexOf( this.ParentItem ) > -1 )
                    {
                        drField[ "READONLY" ] = "1";
                    }
                    else
                    {
                        if ( String.Compare( ParentItem, GaltaNiaTypes.ItemKey.TABLEMENU ) != 0 )
                        {
                            if ( m_iPlaceHolderOrContainerChildren < 0 )
                            {
                                IGaltaNiaContainer diParent = GaltaNia.GetIGaltaNiaFromExpiringCache( ParentItem,
                                         this.Application, GaltaNiaTypes.ContainerItemType ) as IGaltaNiaContainer;
                                m_iPlaceHolderOrContainerChildren =
                                    ( diParent.IsPlaceHolderBook || diParent.HasChildren( GaltaNiaTypes.ContainerItemType ) ) ? 1 : 0;
                            }
                            drField[ "READONLY" ] = m_iPlaceHolderOrContainerChildren.ToString();
                        }
                    }
                    break;
            }
        }

        private void SetMainItem( EvdaBex.DornenoProfile dfFields )
        {
            // Without a relation context, only placeholder, ZTC mail or letter, metadata-profile,
            // workflow instance and hierarchical books become the profile's main item. With a
            // relation, the linked item is.
            if ( RelItemType.Length == 0 && FirstLinkedItemKey.Length == 0 && String.Compare( ItemKey, DornenoDataSet.ItemKey.TABLEMENU, true ) != 0 )
            {
                if ( IsPlaceHolderBook ||
                     BookListType == DornenoApp.App.BookListTypes.ZTCMailBooks ||
                    BookListType == DornenoApp.App.BookListTypes.ZTCLetterBooks ||
                    UseMetaDataContainerProfile ||
                     String.Compare( this.ItemType2, "WORKFLOWLINKINSTANCE", true ) == 0 ||
                    this.IsHierarchicalBook )
                {
                    dfFields.SetMainItem( this );
                }
            }
            else
            {
                dfFields.SetMainItem( RelItemType, FirstLinkedItemKey, DisplayContext );
            }

            // The FILEDEF profile on a container always uses the book itself as main item.
            if ( String.Compare( ItemProfileKey, DornenoDataSet.ProfileName.FILEDEF, true ) == 0 &&
                 String.Compare( ItemType, GaltaNiaTypes.ContainerItemType, true ) == 0 )
            {
                dfFields.SetMainItem( this );
            }
        }

        public override int CountChildren( string sChildType, string sRelType )
        {
            // Empty placeholders count child items of the container type.
            if ( IsEmptyPlaceHolderBook )
            {
                sChildType = ItemType; // Fix for SQL parse error.
            }
            return base.CountChildren( sChildType, sRelType );
        }

        /// <summary>
        /// Returns the minimum sequence number for the sub item relations
        /// 1 is recommended and the default value, but also large numbers are possible
        /// </summary>
        /// <returns></returns>
        public int MinSequence
        {
            get
            {
                //perfomance enhancement
                if ( !Exists )
                {
                    return -1;
                }

                #region safe defensive check
                if ( ItemKey.Length == 0 || ItemType2.Length == 0 )
                {
                    return -1;
                }
                #endregion

                #region 
                if ( m_iMinSequence == -1 )
                {
                    // A positive NUM6 is trusted as the stored minimum. Otherwise the smallest
                    // live relation sequence is read, any result below 1 becomes 1, and the value
                    // is saved in NUM6 for later reads.
                    m_iMinSequence = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32( this.ItemDataRow[ DornenoDataSet.ColumnNum6 ] );
                    if ( m_iMinSequence <= 0 )
                    {
                        string sSql = "SELECT MIN(" + DornenoDataSet.ColumnSequence + ") FROM " + DornenoDataSet.ItemRelTableName +
                      " WHERE " + DornenoDataSet.ColumnParent + "=" + Application.DataConn.SqlEncode( ItemKey ) +
                        " AND " + DornenoDataSet.ColumnChildType + "=" + Application.DataConn.SqlEncode( ItemType2 ) +
                        " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NULL";
                        m_iMinSequence = Application.DataConn.SqlFirstNum( sSql, DornenoApp.Db.Index.IX_ITEMREL_CHILDTYPE_SEQUENCE );
                        if ( m_iMinSequence < 1 )
                        {
                            m_iMinSequence = 1;
                        }

                        this.ItemDataRow[DornenoDataSet.ColumnNum6] = Math.Max(m_iMinSequence, 1);
                        Commit();
                    }
               }
                #endregion
                return m_iMinSequence;
            }
        }

        /// <summary>
        /// Returns the maximum sequence number of this book from the lock table
        /// (hierarchical books use the global number of their hierarchy)
        /// </summary>
        /// <returns></returns>
        public int MaxSequence
        {
            get
            {
                //perfomance enhancement
                if ( !Exists )
                {
                    return -1;
                }

                #region safe defensive check
                if ( ItemKey.Length == 0 || ItemType2.Length == 0 )
                {
                    return -1;
                }
                #endregion

                string sItemType2 = this.ItemType2;
                // Hierarchical books read the GLOBALNUM counter from the lock table, which their
                // hierarchy shares. The value is read again on every call.
                if (IsHierarchicalBook)
                {
                    sItemType2 = GaltaNiaTypes.ItemType2.GLOBALNUM;
                }
                m_iMaxSequence = (int)Application.Lock.GetMaxSequence(this.ItemKey, sItemType2, string.Empty);

                return m_iMaxSequence;
            }
        }

        public bool HideUnhideChildContainers( bool bHide )
        {
            return AddRemoveChildContainerBookProperty( App.BookProperty.Hidden, bHide );
        }
        public bool AddRemoveChildContainerBookProperty( App.BookProperty bookProperty, bool bAdd )
        {
            bool bDone = false;
            try
            {
                DataView dvContainers = GetRelContainers( ItemType );
                if ( dvContainers != null && dvContainers.Count > 0 )
                {
                    // One wrapper is reused for every child by switching ItemKey.
                    OGaltaNiaContainer cont = new OGaltaNiaContainer( string.Empty, Application );
                    for ( int i = 0; i < dvContainers.Count; i++ )
                    {
                        cont.ItemKey = DornenoGlobal.ConvertNullAndTrim( dvContainers[ i ][ DornenoDataSet.ColumnItemKey ] );
                        // The decision uses the original row value, so pending edits do not change
                        // it. The bit is added or subtracted arithmetically only when its state
                        // differs. Example: flags 5 and property 2 with add give 7, while property
                        // 4 is already set and stays.
                        int iGroupProps = DornenoGlobal.ConvertNullToInt32( cont.ItemDataRow[ DornenoDataSet.ColumnNum1, DataRowVersion.Original ] );
                        int hideProp = ( int ) bookProperty;
                        if ( bAdd && ( iGroupProps & hideProp ) != hideProp )
                        {
                            cont.ItemDataRow[ DornenoDataSet.ColumnNum1 ] =
                                DornenoGlobal.ConvertNullToInt32( cont.ItemDataRow[ DornenoDataSet.ColumnNum1 ] ) +
                                hideProp;
                        }
                        else if ( !bAdd && ( iGroupProps & hideProp ) == hideProp )
                        {
                            cont.ItemDataRow[ DornenoDataSet.ColumnNum1 ] =
                                DornenoGlobal.ConvertNullToInt32( cont.ItemDataRow[ DornenoDataSet.ColumnNum1 ] ) -
                                hideProp;
                        }
                        cont.Commit();
                        // The change is applied recursively, so the whole subtree is affected.
                        cont.AddRemoveChildContainerBookProperty( bookProperty, bAdd ); ;
                    }
                }
                bDone = true;
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
                bDone = false;
            }

            return bDone;
        }
        public bool MayUseAnswerBook( string sAnswerBookKey )
        {
            bool bMayUse = false;
            try
            {
                if ( sAnswerBookKey != null && sAnswerBookKey.Length > 0 )
                {
                    DornenoRights diRights = new DornenoRights( Application, sAnswerBookKey, string.Empty, Application.User.UserName, string.Empty );
                    // In a hierarchy an answer book must be a container the user may edit.
                    // Otherwise add rights suffice, or view rights when the configuration allows
                    // using answer books with view rights.
                    if ( IsHierarchicalBook )
                    {
                        if ( GaltaNia.GetIGaltaNiaFromExpiringCache( sAnswerBookKey, Application, this.ItemType ) is IGaltaNiaContainer &&
                            diRights != null && diRights.MayEdit )
                        {
                            bMayUse = true;
                        }
                    }
                    else if ( diRights != null )
                    {
                        if ( diRights.MayAdd )
                        {
                            bMayUse = true;
                        }
                        if ( this.Application.Config.AnswerBookUseRights && diRights.MayView )
                        {
                            bMayUse = true;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.Write( ex );
            }
            return bMayUse;
        }

        public IGaltaNiaContainer CreateExclusiveDocumentBook( string sExclusiveDocProfileKey )
        {
            return CreateExclusiveDocumentBook( string.Empty, sExclusiveDocProfileKey );
        }

        public IGaltaNiaContainer CreateExclusiveDocumentBook( string sBookName, string sExclusiveDocProfileKey )
        {
            OGaltaNiaContainer diNewContainer = null;
            try
            {
                // Only folder books get exclusive document books, and only with a profile key. The
                // default name comes from a string resource.
                if ( sExclusiveDocProfileKey.Length > 0 && String.Compare( this.ItemType2, GaltaNiaTypes.FolderItemType ) == 0 )
                {
                    diNewContainer = new OGaltaNiaContainer();
                    diNewContainer.Application = this.Application;
                    if ( sBookName.Length == 0 )
                    {
                        sBookName = Application.GetDornenoString( DornenoAppStrings.STR_EXCLUSIVEDOCS );
                    }
                    string strParent = GaltaNiaTypes.ItemType2.DOCUMENT;
                    // A sub book places its exclusive book under the hierarchy's root exclusive
                    // book. Otherwise it goes under the DOCUMENT type root.
                    if ( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) && RootExclusiveDocumentBook != null )
                    {
                        strParent = RootExclusiveDocumentBook.ItemKey;
                    }
                    diNewContainer.NewItem( strParent, GaltaNiaTypes.ItemType2.DOCUMENT, DornenoGlobal.DornenoGetUID(), sBookName );
                    // The short path is derived from this folder's title, not from the new book's
                    // name.
                    string sShortPath = CorrectShortPath( Title );
                    diNewContainer.ItemDataRow[ DornenoDataSet.ColumnText2 ] = sShortPath.TrimEnd();
                    diNewContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = sExclusiveDocProfileKey;

                    #region book properties
                    // The new book is hidden and flagged as exclusive, and inherits the hierarchy
                    // flag of its folder. A sub book's exclusive book records its parent key as
                    // path.
                    int iBookProperties = ( int ) App.BookProperty.Hidden +
                                         ( int ) App.BookProperty.ExclusiveDocumentBook;
                    //ExclusiveDocBook  also need to specified as being a HierarchicalSubBook
                    //to get the rights inheritance deactivated for notifications
                    if ( CheckBookProperty( App.BookProperty.HierarchicalBook ) )
                    {
                        iBookProperties += ( int ) App.BookProperty.HierarchicalBook;
                    }
                    else if ( CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                    {
                        iBookProperties += ( int ) App.BookProperty.HierarchicalSubBook;
                        diNewContainer.ItemDataRow[ DornenoDataSet.ColumnDepartment ] = strParent;
                    }
                    diNewContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] = iBookProperties;
                    #endregion

                    diNewContainer.Commit();

                    // The link to the folder is created after the commit, and the book is added to
                    // the cached table so later reads see it.
                    LinkItemByKey( diNewContainer.ItemKey, EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook, false, GaltaNiaTypes.ContainerItemType );
                    if ( !ExclusiveDocumentBooks.ContainsKey( diNewContainer.ItemKey ) )
                    {
                        ExclusiveDocumentBooks.Add( diNewContainer.ItemKey, diNewContainer );
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return diNewContainer;
        }

        public IGaltaNiaContainer RootExclusiveDocumentBook
        {
            get
            {
                try
                {
                    // Cached for 5 minutes per folder. The book chosen is whichever entry the
                    // table's enumerator yields first, taken from the folder itself or, for sub
                    // books, from the hierarchical root.
                    string sCacheName = "ROOTEXDOBO_" + ItemKey;
                    if ( this.m_diRootExclusiveDocumentBook == null )
                    {
                        this.m_diRootExclusiveDocumentBook = this.Application.Cache.ExpiringCache.Get( sCacheName ) as IGaltaNiaContainer;
                    }
                    if ( this.m_diRootExclusiveDocumentBook == null && String.Compare( ItemType2, GaltaNiaTypes.FolderItemType ) == 0 )
                    {
                        #region get root book
                        if ( !CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                        {
                            if ( this.ExclusiveDocumentBooks != null && this.ExclusiveDocumentBooks.Count > 0 )
                            {
                                IDictionaryEnumerator enumerator = this.ExclusiveDocumentBooks.GetEnumerator();
                                enumerator.MoveNext();
                                this.m_diRootExclusiveDocumentBook = enumerator.Value as IGaltaNiaContainer;
                            }
                        }
                        else
                        {
                            IGaltaNiaContainer hierarchicalRootBook = GaltaNia.GetIGaltaNiaFromExpiringCache( this.HierarchicalRootBookKey,
                                                                                  this.Application, GaltaNiaTypes.ContainerItemType ) as IGaltaNiaContainer;
                            if ( hierarchicalRootBook.ExclusiveDocumentBooks != null && hierarchicalRootBook.ExclusiveDocumentBooks.Count > 0 )
                            {
                                IDictionaryEnumerator enumerator = hierarchicalRootBook.ExclusiveDocumentBooks.GetEnumerator();
                                enumerator.MoveNext();
                                this.m_diRootExclusiveDocumentBook = enumerator.Value as IGaltaNiaContainer;
                            }
                        }
                        if ( this.m_diRootExclusiveDocumentBook != null )
                        {
                            this.Application.Cache.ExpiringCache.Add( sCacheName, this.m_diRootExclusiveDocumentBook, null, DateTime.Now.AddMinutes( 5 ), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null );
                        }
                        #endregion
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return this.m_diRootExclusiveDocumentBook;
            }
            set { this.m_diRootExclusiveDocumentBook = value; }
        }

        public Hashtable ExclusiveDocumentBooks
        {
            get
            {
                try
                {
                    string sCacheName = "EXDOBO-" + ItemKey;
                    // Cached for 10 minutes per folder and shared across instances. A cache hit
                    // replaces the field on every read.
                    Hashtable exclusiveFoldersHashtable = this.Application.Cache.ExpiringCache.Get( sCacheName ) as Hashtable;
                    if ( exclusiveFoldersHashtable != null )
                    {
                        this.m_hsExclusiveDocumentBooks = exclusiveFoldersHashtable;
                        return this.m_hsExclusiveDocumentBooks;
                    }
                    if ( this.m_hsExclusiveDocumentBooks == null && String.Compare( ItemType2, GaltaNiaTypes.FolderItemType ) == 0 )
                    {
                        #region fill collection
                        this.m_hsExclusiveDocumentBooks = new Hashtable();
                        string[] arrItemKeys = GetRelItemKeys( "CONTAINER", DornenoRights.ContainerRelType.FolderExclusiveDocBook, true );
                        if ( arrItemKeys != null && arrItemKeys.Length > 0 )
                        {
                            IGaltaNiaContainer diContainer = null;
                            foreach ( string sItemKey in arrItemKeys )
                            {
                                try
                                {
                                    diContainer = new OGaltaNiaContainer( sItemKey, Application );
                                    if ( diContainer != null && diContainer.ItemDataRow != null )
                                    {
                                        // Books without a profile key are skipped, except in the
                                        // bulk indexer application.
                                        if ( String.Compare( this.Application.AppId, DornenoApplication.BULKINDEXERAPPID ) == 0 ||
                                            DornenoGlobal.ConvertNullAndTrim( diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] ).Length > 0 )
                                        {
                                            this.m_hsExclusiveDocumentBooks.Add( diContainer.ItemKey, diContainer );
                                        }
                                    }
                                }
                                catch ( Exception ex )
                                {
                                    System.Diagnostics.Trace.WriteLine( ex );
                                }
                            }
                        }
                        #endregion
                        this.Application.Cache.ExpiringCache.Add( sCacheName, this.m_hsExclusiveDocumentBooks, null, DateTime.Now.AddMinutes( 10 ), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null );
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return this.m_hsExclusiveDocumentBooks;
            }
            set { this.m_hsExclusiveDocumentBooks = value; }
        }
        
        public bool IsExclusiveDocumentBook
        {
            get
            {
                return CheckBookProperty( App.BookProperty.ExclusiveDocumentBook );
            }
        }

        public void CreateOrRestoreMetaDataBook( string sProfileKey )
        {
            try
            {
                // "NONE" as profile key removes the metadata book link. Only hierarchical root
                // books have one.
                bool bHasNoMetaDate = String.Compare( sProfileKey, "NONE", true ) == 0;
                //Only Hierarchical Book has this Meta Data Book
                if ( sProfileKey.Length > 0 && CheckBookProperty( App.BookProperty.HierarchicalBook ) )
                {

                    string strSql = string.Empty;
                    bool bMetaDataBookRestored = false;

                    if ( this.MetaDataBook == null && !bHasNoMetaDate )
                    {
                        // A deleted HIERARBOOKDATA link is restored first, then it gets the new
                        // profile key.
                        strSql = "SELECT " + DornenoDataSet.ColumnItRelChildKey + " FROM " + DornenoDataSet.ItemRelTableName +
                    " WHERE " + DornenoDataSet.ColumnParent + "=" + Application.DataConn.SqlEncode( this.ItemKey ) +
                    " AND " + DornenoDataSet.ColumnChildType + " = '" + GaltaNiaTypes.ContainerItemType + "'" + " AND " +
                    DornenoDataSet.ColumnRelType5 + "='" + EvdaBex.DornenoRights.ContainerRelType.HierarchicalBookData + "'" +
                    " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NOT NULL";
                        string hierarchicalBookKey = Application.DataConn.SqlFirstString( strSql, DornenoApp.Db.Index.IX_ITEMREL_CHILDTYPE_SEQUENCE );

                        if ( hierarchicalBookKey.Length > 0 )
                        {
                            strSql = "UPDATE " + DornenoDataSet.ItemRelTableName + " SET " + DornenoDataSet.ColumnItemRelDeleted + 
                                " = NULL WHERE " + DornenoDataSet.ColumnParent + "=" + Application.DataConn.SqlEncode( this.ItemKey ) +
                    " AND " + DornenoDataSet.ColumnChildType + " = '" + GaltaNiaTypes.ContainerItemType + "' AND " +
                                DornenoDataSet.ColumnItRelChildKey + "=" + Application.DataConn.SqlEncode( hierarchicalBookKey ) + " AND " + DornenoDataSet.ColumnRelType5 + "='" +
                                DornenoRights.ContainerRelType.HierarchicalBookData + "' AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NOT NULL";
                            bMetaDataBookRestored = Application.DataConn.SqlExec( strSql, DornenoApp.Db.Index.IX_ITEMREL_CHILDTYPE_SEQUENCE ) > 0;
                            if ( bMetaDataBookRestored )
                            {
                                MetaDataBook.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = sProfileKey;
                                MetaDataBook.Commit();
                                Trace.WriteLine( "Metadata book with item key:" + MetaDataBook.ItemKey +"is restored successfully" );
                            }
                        }
                    }

                    if ( !bMetaDataBookRestored )
                    {
                        if ( MetaDataBook != null && bHasNoMetaDate )
                        {
                            UnlinkItemByKey( MetaDataBook.ItemKey, EvdaBex.DornenoRights.ContainerRelType.HierarchicalBookData, false );
                            m_dicMetaDataBook = null;
                        }
                        else if(!bHasNoMetaDate)
                        {
                            // Without a metadata book, a hidden book data container is created,
                            // linked and cached. An existing one only receives the new profile
                            // key.
                            if ( MetaDataBook == null )
                            {
                                OGaltaNiaContainer diContainer = new OGaltaNiaContainer();
                                diContainer.Application = this.Application;
                                diContainer.NewItem( GaltaNiaTypes.BookDataItemType, GaltaNiaTypes.BookDataItemType, DornenoGlobal.DornenoGetUID(), Title + " - " + Application.LoadString( DornenoAppStrings.METADATA ) );
                                diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = sProfileKey;
                                //Book Properties: hidden and marked as hierarchical book data
                                int iBookProperties = ( int ) Dorneno.DornenoApp.App.BookProperty.Hidden +
                                                      ( int ) Dorneno.DornenoApp.App.BookProperty.HierarchicalBookData;
                                diContainer.ItemDataRow[ DornenoDataSet.ColumnNum1 ] = iBookProperties;
                                diContainer.Commit();

                                LinkItemByKey( diContainer.ItemKey, EvdaBex.DornenoRights.ContainerRelType.HierarchicalBookData, false, "CONTAINER" );
                                m_dicMetaDataBook = diContainer;
                                Trace.WriteLine( "Metadata book with item key:" + diContainer.ItemKey + "is created successfully" );
                            }
                            else
                            {

                                MetaDataBook.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] = sProfileKey;
                                MetaDataBook.Commit();
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        public IGaltaNiaContainer MetaDataBook
        {
            get
            {
                try
                {
                    if ( m_dicMetaDataBook == null && IsHierarchicalBook )
                    {
                        string[] arrChildKeys = null;
                        // Sub books use the metadata book of their hierarchical root, while the
                        // root uses its own HIERARBOOKDATA link. The first link found is taken.
                        if ( this.CheckBookProperty( App.BookProperty.HierarchicalSubBook ) )
                        {
                            IGaltaNiaContainer hierarchicalRootBook = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey(this.HierarchicalRootBookKey,
                                                                                  this.Application, GaltaNiaTypes.ContainerItemType);
                            if( hierarchicalRootBook != null )
                            {
                                arrChildKeys = hierarchicalRootBook.GetRelItemKeys( "CONTAINER", "HIERARBOOKDATA", true );
                            }
                        }
                        else
                        {
                            arrChildKeys = GetRelItemKeys( "CONTAINER", "HIERARBOOKDATA", true );
                        }
                        if ( arrChildKeys != null && arrChildKeys.Length > 0 )
                        {
                            IGaltaNiaContainer diToGet = new OGaltaNiaContainer( arrChildKeys[ 0 ], Application );
                            m_dicMetaDataBook = diToGet;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
                return this.m_dicMetaDataBook;
            }
        }

        public IGaltaNiaBookData MetaDataItem
        {
            get
            {
                try
                {
                    if ( m_diBookData == null )
                    {
                        GetRelItemKeysParameters grp = new GetRelItemKeysParameters() ;
                        // The newest linked book data item, ordered by timestamp descending, is
                        // used.
                        grp.OrderBy = "I.ITEM_TIMESTAMP DESC";
                        string[] arrChildKeys = GetRelItemKeys( GaltaNiaTypes.BookDataItemType, DornenoRights.ContainerRelType.ContainerBookdata, true,grp );
                        if ( arrChildKeys != null )
                        {
                            m_diBookData = GaltaNia.GetIGaltaNiaFromKey( arrChildKeys[ 0 ], Application, GaltaNiaTypes.BookDataItemType ) as IGaltaNiaBookData;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
                return m_diBookData;
            }
            set
            {
                m_diBookData = value;
            }
        }

        public bool UseMetaDataContainerProfile
        {
            get { return m_bUseMetaDataContainerProfile; }
            set
            {
                m_bUseMetaDataContainerProfile = value;
            }
        }

        public virtual bool PrepareChildItemForLink( ref string sChildItemKey )
        {
            return true;
        }

        protected override bool FetchItemData()
        {
            if ( base.FetchItemData() )
            {
                //return if it has a stringkey and correct the text1 copy
                if ( ItemDataRow.Table.Columns.Contains(DornenoDataSet.ColumnStringKey) && ItemDataRow.IsNull( DornenoDataSet.ColumnStringKey ) == false )
                {
                    ItemDataRow[ DornenoDataSet.ColumnText1 ] = Title;
                    ItemDataRow.AcceptChanges();
                }
                return true;
            }
            return false;
        }

        public virtual void SetRelatedItems( string sParentKey )
        {
        }

        public virtual bool PrepareRelChildItemForLink( ref string sChildItemKey, string sParentKey )
        {
            return true;
        }

        public virtual object[] GetRelatedItemRelatedFields( string sChildItemKey, string[] sSourceFields )
        {
            return null;
        }

        public bool AlwaysSaveDocumentsInThisBook
        {
            get
            {
                // Requires the flag and a root exclusive document book to save into.
                return CheckBookProperty( DornenoApp.App.BookProperty.AlwaysSaveDocsInThisBook ) &&
                    RootExclusiveDocumentBook != null;
            }
        }

        private string m_sExclusiveRootFolderBookKey;

        public string ExclusiveRootFolderBookKey
        {
            get
            {
                if ( this.m_sExclusiveRootFolderBookKey == null )
                {
                    // The case type is the hierarchical root, or this book when it has none.
                    string caseTypeKey = this.HierarchicalRootBookKey;
                    if ( String.IsNullOrEmpty( caseTypeKey ) )
                    {
                        caseTypeKey = this.ItemKey;
                    }
                    this.m_sExclusiveRootFolderBookKey = GetExclusiveFolderBookKey( caseTypeKey );
                }
                return this.m_sExclusiveRootFolderBookKey;
            }
        }

        public DataView GetRelContainersForExclusiveBooks( string sRelItemType, string sExclusiveBookKeys, bool bCalculateRights )
        {
            string strSql = string.Empty;
            DataSet dsRelContainers = new DataSet();
            try
            {
                if ( sRelItemType.Length > 0 && sExclusiveBookKeys.Length > 0 )
                {
                    strSql = "SELECT ITEM_KEY, TEXT1, STRING_KEY, BOL3, BOL4, ITEMPROFILE_KEY2, NUM1," +
                    " ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, IT_SEQUENCE FROM ITEM" +
                    " WHERE ITEM_KEY IN (" + sExclusiveBookKeys + ") AND ITEMTYPE_KEY = " +
                        Application.DataConn.SqlEncode( sRelItemType ) + " AND ITEM_DELETED IS NULL";;
                    // don't consider not synced folder that are not yet available
                    // for not new book state check that the database configured use dummy books
                    // BOL10 is the mapping database column to PROCESS_STATE
                    if ( !Application.Config.UseDummyContainers )
                    {
                        strSql = strSql + " AND BOL10 IS NULL";
                    }

                    strSql = strSql + " ORDER BY " + this.Application.DataConn.UpperWhenNeeded( DornenoDataSet.ColumnText1 );
                    Application.DataConn.SqlQuery( strSql, dsRelContainers, "RELITEMS", DornenoApp.Db.Index.PK_ITEM );
                    if ( dsRelContainers.Tables.Count > 0 )
                    {
                        if ( bCalculateRights )
                        {
                            dsRelContainers.Tables[ 0 ].Columns.Add( DornenoDataSet.ColumnItemRights, typeof( string ) );
                            DataView dvRelContainers = new DataView( dsRelContainers.Tables[ 0 ] );
                            CalculateRightsForContainers( dvRelContainers );
                            return dvRelContainers;
                        }
                        else
                        {
                            return new DataView( dsRelContainers.Tables[ 0 ] );
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return null;
        }

        private IGaltaNiaContainer m_diExclusiveParentFolderBook;

        public IGaltaNiaContainer ExclusiveParentFolderBook
        {
            get
            {
                if ( this.m_diExclusiveParentFolderBook == null )
                {
                    // The folder is found through the exclusive-book relation. The result is empty
                    // unless this book is itself an exclusive document book.
                    string sParentFolderKey = GetExclusiveFolderBookKey( this.ItemKey );
                    if ( sParentFolderKey.Length > 0 )
                    {
                        this.m_diExclusiveParentFolderBook = GaltaNia.GetIGaltaNiaFromExpiringCache( sParentFolderKey, this.Application, GaltaNiaTypes.ContainerItemType ) as IGaltaNiaContainer;
                    }
                }
                return m_diExclusiveParentFolderBook;
            }
        }

        private string GetExclusiveFolderBookKey( string sExclusiveBookKey )
        {
            string sFolderBookKey = string.Empty;
            try
            {
                if ( sExclusiveBookKey.Length > 0 && IsExclusiveDocumentBook && String.Compare( ItemType2, GaltaNiaTypes.DocumentItemType, true ) == 0 )
                {
                    string sSql = "SELECT " + DornenoDataSet.ColumnParent + " FROM " + DornenoDataSet.ItemRelTableName +
                   " WHERE " + DornenoDataSet.ColumnChildKey + "=" + Application.DataConn.SqlEncode( sExclusiveBookKey ) +
                    " AND " + DornenoDataSet.ColumnParentType + "='" + GaltaNiaTypes.ContainerItemType + "'" +
                    " AND " + DornenoDataSet.ColumnRelType5 + "='" + EvdaBex.DornenoRights.ContainerRelType.FolderExclusiveDocBook + "'" +
                    " AND " + DornenoDataSet.ColumnItemRelDeleted + " IS NULL";
                    sFolderBookKey = Application.DataConn.SqlFirstString( sSql, DornenoApp.Db.Index.IX_ITEMREL_REL );
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine( ex );
            }
            return sFolderBookKey;
        }

        IGaltaNiaContainer m_diRootDecisionBook;

        public IGaltaNiaContainer RootDecisionBook
        {
            get
            {
                try
                {
                    if ( m_diRootDecisionBook == null && this.DecisionBooks != null && String.CompareOrdinal( this.ItemType2, GaltaNiaTypes.FolderItemType ) == 0 )
                    {
                        #region get root decision book
                        // A root folder takes the first decision book its table yields. A sub book
                        // takes the first one of its hierarchical root.
                        if ( CheckBookProperty( App.BookProperty.HierarchicalBook ) && this.DecisionBooks.Count > 0 )
                        {
                            IDictionaryEnumerator decisionBooks = this.DecisionBooks.GetEnumerator();
                            decisionBooks.MoveNext();

                            m_diRootDecisionBook = decisionBooks.Value as IGaltaNiaContainer;
                        }
                        else if(CheckBookProperty( App.BookProperty.HierarchicalSubBook))
                        {
                            IGaltaNiaContainer hierarchicalRootBook = new OGaltaNiaContainer( this.HierarchicalRootBookKey, this.Application );
                            if ( hierarchicalRootBook.DecisionBooks != null && hierarchicalRootBook.DecisionBooks.Count > 0 )
                            {
                                IDictionaryEnumerator enumerator = hierarchicalRootBook.DecisionBooks.GetEnumerator();
                                enumerator.MoveNext();
                                m_diRootDecisionBook = enumerator.Value as IGaltaNiaContainer;
                            }
                        }
                        #endregion
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_diRootDecisionBook;
            }
            set { this.m_diRootDecisionBook = value; }
        }

        private Hashtable m_hsDecisionBooks;

        public Hashtable DecisionBooks
        {
            get
            {
                try
                {
                    if ( this.m_hsDecisionBooks == null && String.CompareOrdinal( this.ItemType2, GaltaNiaTypes.FolderItemType ) == 0 )
                    {
                        #region fill collection
                        this.m_hsDecisionBooks = new Hashtable();
                        string[] arrDecisionTypeChildKeys = GetRelItemKeys( "CONTAINER", "FOLDERDECISIONBOOK", true );

                        if ( arrDecisionTypeChildKeys != null && arrDecisionTypeChildKeys.Length > 0 )
                        {
                            IGaltaNiaContainer diContainer = null;
                            foreach ( string childKey in arrDecisionTypeChildKeys )
                            {
                                diContainer = new OGaltaNiaContainer( childKey, Application );

                                // Outside the admin app, decision books without a profile key are
                                // not listed.
                                if ( this.Application.IsAdminApp || ( !this.Application.IsAdminApp &&
                                    DornenoGlobal.ConvertNullAndTrim( diContainer.ItemDataRow[ DornenoDataSet.ColumnItemProfileKey2 ] ).Length > 0 ) )
                                {
                                    this.m_hsDecisionBooks.Add( diContainer.ItemKey, diContainer );
                                }
                            }
                        }
                        #endregion
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_hsDecisionBooks;
            }
            set { this.m_hsDecisionBooks = value; }
        }
        public bool IsDecisionBook
        {
            get
            {
                return string.CompareOrdinal( this.ItemType2, GaltaNiaTypes.CDecisionItemType ) == 0;
            }
        }
        #region Decision making (2.2) related methods
        public IGaltaNiaContainer CreateDecisionBook(string sBookName)
        {
            OGaltaNiaContainer diNewContainer = null;
            try
            {
                if (string.CompareOrdinal(this.ItemType2, GaltaNiaTypes.FolderItemType) == 0)
                {
                    diNewContainer = new OGaltaNiaContainer();
                    diNewContainer.Application = this.Application;
                    if (sBookName.Length == 0)
                    {
                        sBookName = Application.GetDornenoString(DornenoAppStrings.STR_FOLDERCDECISION);
                    }

                    // A sub book places the decision book under the root's decision book. A root
                    // book adds the hierarchy flag and NoVersioningForDocument.
                    string strParent = GaltaNiaTypes.ItemType2.CDECISION;
                    if (CheckBookProperty(App.BookProperty.HierarchicalSubBook) && this.RootDecisionBook != null)
                    {
                        strParent = this.RootDecisionBook.ItemKey;
                    }
                    diNewContainer.NewItem(strParent, 
                        GaltaNiaTypes.ItemType2.CDECISION, 
                        DornenoGlobal.DornenoGetUID(), 
                        sBookName);
                    diNewContainer.ItemDataRow[DornenoDataSet.ColumnItemProfileKey2] = DornenoFM.AppStrings.CDECISIONDEFPROFILE;

                    int iBookProperties = (int)App.BookProperty.Hidden;
                    if (CheckBookProperty(App.BookProperty.HierarchicalBook))
                    {
                        iBookProperties += (int)App.BookProperty.HierarchicalBook +
                            (int)App.BookProperty.NoVersioningForDocument;
                    }
                    else if (CheckBookProperty(App.BookProperty.HierarchicalSubBook))
                    {
                        iBookProperties += (int)App.BookProperty.HierarchicalSubBook;
                        diNewContainer.ItemDataRow[DornenoDataSet.ColumnDepartment] = strParent;
                    }

                    diNewContainer.ItemDataRow[DornenoDataSet.ColumnNum1] = iBookProperties;
                    diNewContainer.Commit();

                    this.LinkItemByKey(diNewContainer.ItemKey, EvdaBex.DornenoRights.ContainerRelType.FolderDecisionBook, false, GaltaNiaTypes.ContainerItemType);
                    this.DecisionBooks.Add(diNewContainer.ItemKey, diNewContainer);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return diNewContainer;
        }
        #endregion
         
        /// <summary>
        /// Gets all partners i.e. directing partner and contracting partner(s)
        /// </summary>
        /// <param name="sPartnerId">the partner ids with comma seperation</param>
        /// <returns>gets the partners with comma seperation</returns>
        public string GetPartnerCustomerName(string sPartnerId)
        {
            string sPartnerNames = string.Empty;
            // Only shared case types are searched. Each comma-separated id is matched against the
            // case type's own customer or its partners, and matching names are joined with commas.
            if (this.IsDirectingPartner || this.IsContractingPartner)
            {
                ZtcInfo info = ZtcCommon.GetZtcCaseTypeInfo(this.MetaDataItem);
                if (info != null)
                {
                    string sCustomerId = string.Empty;
                    foreach (string partnerId in sPartnerId.Split(','))
                    {
                        sCustomerId = partnerId.Trim();
                        if (sCustomerId.Length > 0)
                        {
                            if (string.Compare(info.CaseType.CustomerId, sCustomerId, true) == 0)
                            {
                                sPartnerNames = sPartnerNames.Length > 0 ? sPartnerNames + "," + info.CaseType.CustomerName : info.CaseType.CustomerName;
                            }
                            else if (info.CaseType.CasetypePartnerCustomers != null && info.CaseType.CasetypePartnerCustomers.PartnerCustomers != null)
                            {
                                CaseTypeParnerCustomer res = info.CaseType.CasetypePartnerCustomers.PartnerCustomers.Where(partner => partner.PartnerCustomerId == sCustomerId).FirstOrDefault();
                                if (res != null)
                                {
                                    sPartnerNames = sPartnerNames.Length > 0 ? sPartnerNames + "," + res.PartnerName : res.PartnerName;
                                }
                            }

                        }
                    }
                }
            }
            return sPartnerNames;
        }

        /// <summary>
        /// gets all partner keys, if resType = AllPartners returns all the partner keys
        /// </summary>
        /// <param name="sPartnerName">can be partner name or ALLPARTNERS</param>
        /// <returns>a comma seperated fo all customer logical ids</returns>
        public string GetParnerCustomerKey(string sPartnerName)
        {
            string sPartnerKeys = string.Empty;
            try 
            {
                //if case type is shared among ZTCs
                if (this.IsDirectingPartner || this.IsContractingPartner)
                {
                    ZtcInfo info = ZtcCommon.GetZtcCaseTypeInfo(this.MetaDataItem);
                    if (info != null)
                    {
                        //gets all the customer logical ids of all partners
                        if (string.Compare(sPartnerName, DornenoApp.XMLParam.ALLPARTNERS, true) == 0)
                        {   
                            if (info.CaseType.CasetypePartnerCustomers != null && info.CaseType.CasetypePartnerCustomers.PartnerCustomers != null)
                            {
                                foreach (CaseTypeParnerCustomer partner in info.CaseType.CasetypePartnerCustomers.PartnerCustomers)
                                {
                                    sPartnerKeys = sPartnerKeys.Length > 0 ? sPartnerKeys + "," + partner.PartnerCustomerId : partner.PartnerCustomerId;
                                }
                            }
                        }
                        else
                        {
                            string sPartner = string.Empty;
                            foreach (string partnerName in sPartnerName.Split(','))
                            {
                                sPartner = partnerName.Trim();
                                if (sPartner.Length > 0)
                                {
                                    if (string.Compare(info.CaseType.CustomerName, sPartner, true) == 0)
                                    {
                                        sPartnerKeys = sPartnerKeys.Length > 0 ? sPartnerKeys + "," + info.CaseType.CustomerId : info.CaseType.CustomerId;
                                    }
                                    else if (info.CaseType.CasetypePartnerCustomers != null && info.CaseType.CasetypePartnerCustomers.PartnerCustomers != null)
                                    {
                                        CaseTypeParnerCustomer res = info.CaseType.CasetypePartnerCustomers.PartnerCustomers.Where(partner => partner.PartnerName == sPartner ||  partner.PartnerCustomerId.ToLower() == sPartner.ToLower()).FirstOrDefault();
                                        if (res != null)
                                        {
                                            sPartnerKeys = sPartnerKeys.Length > 0 ? sPartnerKeys + "," + res.PartnerCustomerId : res.PartnerCustomerId;
                                        }
                                    }

                                }
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sPartnerKeys;
        }

        public string DefaultAddressBook
        {
            get
            {
                try
                {
                    // Document and folder books read the first CONTAINERDEFAULTADDRESS link.
                    if ( String.Compare( m_sDefAddressBook, NOTQUERIED ) == 0 && ItemKey.Length > 0 &&
                        "|DOCUMENT|FOLDER|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                  
                    {
                        string[] linkedItemKeys = GetRelItemKeys( "CONTAINER", "CONTAINERDEFAULTADDRESS", true );
                        m_sDefAddressBook = string.Empty;
                        if ( linkedItemKeys != null && linkedItemKeys.Length > 0 ) //DORNENO-102022
                        {
                            m_sDefAddressBook = linkedItemKeys[ 0 ];
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
                return m_sDefAddressBook;
            }
            set
            {
                try 
                {
                    if ( this.ItemKey.Length > 0 && "|DOCUMENT|FOLDER|".IndexOf( "|" + this.ItemType2 + "|" ) >= 0 )
                    {
                        if ( this.DefaultAddressBook.Length > 0 )
                        {
                            this.UnlinkItemByKey( m_sDefAddressBook, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultAddress, false );
                        }
                        if ( !string.IsNullOrEmpty( value ) )
                        {
                            this.LinkItemByKey( value, EvdaBex.DornenoRights.ContainerRelType.ContainerDefaultAddress, false );
                            m_sDefAddressBook = value;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    System.Diagnostics.Trace.WriteLine( ex );
                }
            }
        }

        #region DORNENO-19061
        /// <summary>
        /// If this metadata book(ROOT/STANDALONE) linked to a HIERARCHICALSUBBOOK, return the root book key(GET INTERNALNUM).
        /// </summary>
        public string HierarchicalRootBookKeyOfMetaData
        {
            get
            {
                try
                {
                    // Only book data containers look up the book they belong to, through the
                    // HIERARBOOKDATA link.
                    if ( String.IsNullOrEmpty( m_sHierarchicalRootBookKeyOfMetaData ) &&
                        ( BookProperties & DornenoApp.App.BookProperty.HierarchicalBookData ) ==
                        DornenoApp.App.BookProperty.HierarchicalBookData )
                    {
                        string[] arrChildKeys = GetRelItemKeys( "CONTAINER", "HIERARBOOKDATA", false);
                        if ( arrChildKeys != null && arrChildKeys.Length > 0 )
                        {
                            m_sHierarchicalRootBookKeyOfMetaData = arrChildKeys[ 0 ];
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
                return m_sHierarchicalRootBookKeyOfMetaData;
            }
        }
        #endregion
        
        public bool DecisionMakingDocumentBook
        {
            get 
            { 
                return CheckBookProperty( DornenoApp.App.BookProperty.DecisionMakingDocumentBook ); 
            }
        }

        /// <summary>
        /// Retrieve the OrganizationalUnitId if the folder/menu button is decision making document book.
        /// </summary>
        public override string OrganizationalUnitId
        {
            get
            {
                string sOrgUnitId = null;
                // Null for books that are not decision document books. Otherwise the case type's
                // unit id is cached per book, with empty meaning none found.
                if (DecisionMakingDocumentBook && this.ExclusiveParentFolderBook != null)
                {
                    sOrgUnitId = this.Application.Cache.InMemoryCache[ string.Concat("OUID_" , this.ItemKey ) ] as string;
                    if ( sOrgUnitId == null && this.ZtcInfo != null)
                    {
                        sOrgUnitId = this.ZtcInfo.CaseType.OrganizationalUnitId;
                        if(sOrgUnitId==null)
                        {
                            sOrgUnitId = string.Empty;
                        }
                        this.Application.Cache.InMemoryCache[ string.Concat("OUID_" , this.ItemKey) ] = sOrgUnitId;
                    }
                }
                return sOrgUnitId;
            }
        }

        /// <summary>
        /// Retrieve the DOC_CONFIG_XML/chaptersetid if the folder/menu button is decision making document book.
        /// </summary>
        public string ChapterSetId
        {
            get
            {
                string sChapterSetId = null;
                if ( this.Application.Config.DecisionMakingEnabled && this.DecisionMakingDocumentBook )
                {
                    string sChapterCacheKey = "CHAPTERSETID_" + this.ItemKey;
                    sChapterSetId = this.Application.Cache.InMemoryCache[ sChapterCacheKey ] as string;
                    // The document entry is located by its ZTC document id, and an empty result is
                    // cached too.
                    if ( sChapterSetId == null && this.ZtcInfo != null )
                    {
                        CaseTypeDocument doc = this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument.Where( cd => cd.CaseTypeDocumentData.DocumentId == this.CaseDocumentZTCId ).FirstOrDefault();
                        if ( doc != null )
                        {
                            sChapterSetId = doc.CaseTypeDocumentData.ChapterSetId;
                        }
                        if ( sChapterSetId == null )
                        {
                            sChapterSetId = string.Empty;
                        }
                        Application.Cache.InMemoryCache[ sChapterCacheKey ] = sChapterSetId;
                    }
                }
                return sChapterSetId;
            }
        }

        /// <summary>
        /// Returns the case type ZTC info.
        /// </summary>
        private ZtcInfo ZtcInfo
        {
            get
            {
                // Read once from the metadata of the owning exclusive folder.
                if ( m_ZtcInfo == null && this.ExclusiveParentFolderBook != null )
                {
                    m_ZtcInfo = EvdaBex.Ztc.ZtcCommon.GetZtcCaseTypeInfo( this.ExclusiveParentFolderBook.MetaDataItem );
                }
                return m_ZtcInfo;
            }
        }

        /// <summary>
        /// Gets the casedocument ZTC GUID.
        /// </summary>
        private string CaseDocumentZTCId
        {
            get
            {
                string sZTCId = null;
                if ( DecisionMakingDocumentBook && this.ExclusiveParentFolderBook != null )
                {
                    string sZtcItemKey = "CASEDOCUMENTZTCID_" + this.ItemKey;
                    sZTCId = Application.Cache.InMemoryCache[ sZtcItemKey ] as string;
                    // An empty id is cached, and a trace notes books missing from the mapping.
                    if ( sZTCId == null )
                    {
                        sZTCId = this.Application.Item.GetZTCCaseDoucmentIdFromItemKey( this.ItemKey );
                        if ( sZTCId == null )
                        {
                            sZTCId = string.Empty;
                        }
                        Application.Cache.InMemoryCache[sZtcItemKey] = sZTCId;
                        if(string.IsNullOrEmpty(sZTCId))
                        {
                            Trace.WriteLine(string.Format("CaseDocument book not found in mapping xml '{0}'", this.ItemKey));
                        }
                    }
                }
                return sZTCId;
            }
        }

        /// <summary>
        /// Gets the resposible person for the current decision making document book.
        /// </summary>
        public string DecisionTakerId
        {
            get
            {
                string defaultResponsibleId = null;
                try
                {
                    if ( this.Application.Config.DecisionMakingEnabled && this.DecisionMakingDocumentBook )
                    {
                        string cacheKey = string.Concat( "DECISIONTAKERID_" , this.ItemKey );
                        defaultResponsibleId = this.Application.Cache.InMemoryCache[cacheKey] as string;

                        // Cached per book, with empty meaning no decision taker.
                        if ( defaultResponsibleId == null && this.ZtcInfo != null && this.ZtcInfo.CaseType != null && this.ZtcInfo.CaseType.CaseTypeDocuments != null && this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument != null )
                        {
                            CaseTypeDocument ztcDoc = this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument.Where( cd => cd.CaseTypeDocumentData.DocumentId == this.CaseDocumentZTCId ).FirstOrDefault();
                            if ( ztcDoc != null )
                            {
                                defaultResponsibleId = ztcDoc.CaseTypeDocumentData.DecisionTakerId;
                            }

                            if ( defaultResponsibleId == null )
                            {
                                defaultResponsibleId = string.Empty;
                            }
                            this.Application.Cache.InMemoryCache[cacheKey] = defaultResponsibleId;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
                return defaultResponsibleId;
            }
        }

        /// <summary>
        /// Gets the secretary for the current decision making document book.
        /// </summary>
        public string SecretaryId
        {
            get
            {
                string defaultMinuteTakerId = null;
                try
                {
                    if ( this.Application.Config.DecisionMakingEnabled && this.DecisionMakingDocumentBook )
                    {
                        string cacheKey = string.Concat("SECRETARYID_",this.ItemKey);
                        defaultMinuteTakerId = this.Application.Cache.InMemoryCache[cacheKey] as string;
                        // Same lookup for the secretary; empty means none found.
                        if ( defaultMinuteTakerId == null && this.ZtcInfo != null && this.ZtcInfo.CaseType != null && this.ZtcInfo.CaseType.CaseTypeDocuments != null && this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument != null )
                        {
                            CaseTypeDocument ztcDoc = this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument.Where( cd => cd.CaseTypeDocumentData.DocumentId == this.CaseDocumentZTCId ).FirstOrDefault();
                            if ( ztcDoc != null )
                            {
                                defaultMinuteTakerId = ztcDoc.CaseTypeDocumentData.SecretaryId;
                            }
                            if ( defaultMinuteTakerId == null )
                            {
                                defaultMinuteTakerId = string.Empty;
                            }
                            this.Application.Cache.InMemoryCache[cacheKey] = defaultMinuteTakerId;
                        }
                    }
                }
                catch ( Exception ex )
                {
                    Trace.WriteLine( ex );
                }
                return defaultMinuteTakerId;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to skip the approval which is more than a CB.
        /// </summary>
        public bool SkipApprovalPhase
        {
            get
            {   
                #region DORNENO-55432
                bool skip = false;
                try
                {   
                    if (this.Application.Config.DecisionMakingEnabled && this.DecisionMakingDocumentBook)
                    {
                        // The cache key uses ContainerItemKey rather than ItemKey, and the flag
                        // text is read as a boolean.
                        string manageDecisionsCacheKey = "SKIPAPPROVALPHASE_" + this.ContainerItemKey;
                        string skipApprovalPhaseFlag = this.Application.Cache.InMemoryCache[manageDecisionsCacheKey] as string;
                        if (skipApprovalPhaseFlag == null && this.ZtcInfo != null && this.ZtcInfo.CaseType != null && this.ZtcInfo.CaseType.CaseTypeDocuments != null && this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument != null)
                        {
                            CaseTypeDocument ztcDoc = this.ZtcInfo.CaseType.CaseTypeDocuments.CaseTypeDocument.Where(cd => cd.CaseTypeDocumentData.DocumentId == this.CaseDocumentZTCId).FirstOrDefault();
                            if (ztcDoc != null)
                            {
                                skipApprovalPhaseFlag = DornenoGlobal.ConvertNullAndTrim(ztcDoc.CaseTypeDocumentData.SkipApprovalPhase);                            
                            }
                            if (skipApprovalPhaseFlag == null)
                            {
                                skipApprovalPhaseFlag = string.Empty;
                            }
                            this.Application.Cache.InMemoryCache[manageDecisionsCacheKey] = skipApprovalPhaseFlag;
                        }

                        skip = EvdaBex.DornenoGlobal.ConvertNullToBool(skipApprovalPhaseFlag);                        
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return skip;
                #endregion DORNENO-55432

            }
        }
    }       
}
