/// <summary>
/// Base object for all GaltaNia objects. This class is used for documents, folders, etc. 
/// </summary>


using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;

using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web.Caching;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : GaltaNia.IGaltaNia
    {

        #region IGaltaNia Members

        /// <summary>Check the checkout user available or not.
        /// </summary>
        /// <returns>Checkout user name; or an empty string.</returns>

        public virtual string CheckedOutBy
        {
            get
            {
                // The result starts empty, so an item type other than DOCUMENT or FOLDER, or an
                // exception part way through, yields an empty string or whatever was set before
                // the failure.
                string sCheckedOutBy = string.Empty;

                try
                {
                    // The shared cache key is per item, for example "CheckedOutBy." followed by
                    // this ItemKey, and UpdateCheckInOutStatus removes the same key after a
                    // successful check-in or check-out.
                    string sCheckedOutByKey = "CheckedOutBy." + ItemKey;
                    // The instance field is checked before the shared cache, so once set on this
                    // object the value is reused for the object's lifetime even after the shared
                    // cache entry expires, until a check-in or check-out on this object clears it.
                    if (m_sCheckOutUser == null)
                    {
                        // The "as string" cast gives null both when the entry is missing and when
                        // it holds a non-string, and either case falls through to the database
                        // lookup below.
                        m_sCheckOutUser = m_App.Cache.ExpiringCache[sCheckedOutByKey] as string;
                    }
                    if (m_sCheckOutUser != null)
                    {
                        sCheckedOutBy = m_sCheckOutUser;
                    }
                    else
                    {
                        // Only documents and folders are looked up; for any other type the empty
                        // result is still cached below, so later calls on this object return it
                        // without querying.
                        if (string.Compare(ItemType, "DOCUMENT") == 0 || string.Compare(ItemType, "FOLDER") == 0)
                        {
                            // The relation type is built from the item type, for example
                            // "CHECKOUTDOCUMENT" or "CHECKOUTFOLDER", and the keys are those of
                            // USRINFO items related to this item by it; UpdateCheckInOutStatus
                            // creates and deletes these relations.
                            string[] sKeys = GetRelItemKeys("USRINFO", "CHECKOUT" + ItemType);
                            if (string.Compare(ItemType, "FOLDER") == 0)
                            {
                                if (sKeys != null && sKeys.Length > 0)
                                {
                                    // Only the first related user key is used; a folder has no
                                    // further fallback, so a folder without a relation reports as
                                    // not checked out.
                                    sCheckedOutBy = Application.User.UserNameFromItemKey(sKeys[0]);
                                }
                            }
                            else if (string.Compare(ItemType, "DOCUMENT") == 0)
                            {
                                if (sKeys != null && sKeys.Length > 0)
                                {
                                    sCheckedOutBy = Application.User.UserNameFromItemKey(sKeys[0]);
                                }
                                else
                                {
                                    // A document with no direct check-out relation may still be
                                    // locked through a parent folder, so the parent folders'
                                    // check-out holder is used instead.
                                    sCheckedOutBy = CheckCheckedOutFolder();
                                }
                            }
                        }
                        // An empty string is stored too, and because it is not null the instance
                        // check above returns it directly on later calls; only a check-in or
                        // check-out on this object resets the field to null.
                        m_sCheckOutUser = sCheckedOutBy;
                        // The value, possibly empty, goes into the shared cache with no absolute
                        // expiration and a 15-second sliding expiration, so other objects for the
                        // same item reuse it while it keeps being read.
                        m_App.Cache.ExpiringCache.Insert(sCheckedOutByKey, m_sCheckOutUser, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 0, 15));
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are only traced, never rethrown; callers cannot tell a failure
                    // from "not checked out".
                    Trace.WriteLine(ex);
                }

                return sCheckedOutBy;
            }
        }

        /// <summary>Book properties of the main item.
        /// </summary>

        public virtual App.BookProperty BookProperties
        {
            get
            {
                // In this class the getter returns the default of App.BookProperty and the setter
                // keeps nothing; the property is virtual, so a derived class can replace both.
                return default(App.BookProperty);
            }
            set
            {
            }
        }

        /// <summary>
        /// Book properties of the parent item of this item.
        /// </summary>

        public App.BookProperty ParentBookProperties => GetBookProperties();

        /// <summary>Book list type, see <see cref="Application.BookListTypes">BookListTypes</see>.
        /// </summary>

        public virtual App.BookListTypes BookListType
        {
            get
            {
                return m_BookListType;
            }
            set
            {
                m_BookListType = value;
            }
        }

        /// <summary>On workflows wff, the workflow can only begin and end if a folder are visible or not by default
        /// </summary>

        public bool DisableWFOnInvisibleItem
        {
            get
            {
                // The flag becomes true only when the configuration does not allow workflows on
                // invisible items and the item is currently invisible; an exception leaves it
                // false.
                bool bDisableWFOnInvisibleItem = false;
                try
                {
                    if (!(m_App.Config.AllowInvisibleWorkflow) && GetItemVisible() == GaltaNia.GaltaNia.ItemVisibleState.Invisible)
                    {
                        bDisableWFOnInvisibleItem = true;
                    }

                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);

                }
                return bDisableWFOnInvisibleItem;
            }
        }

        #endregion IGaltaNia Members

        /// <summary>Checks if the document is in a checked-out folder.
        /// </summary>
        /// <returns>Name of the user that checked out the folder.</returns>

        public string CheckCheckedOutFolder()
        {
            // The parent folders are found through the FOLDERDOC1 relation. This call is outside
            // the try block, so an exception from it reaches the caller instead of being traced.
            string[] sKeys = GetRelItemKeys("FOLDER", "FOLDERDOC1");
            // With no parent folders the method returns this empty string without touching the
            // cache or the database.
            string sFolderCheckOutUser = string.Empty;

            try
            {
                if (sKeys != null && sKeys.Length > 0)
                {
                    DataRow appstatus;
                    string sSessionUser = string.Empty;
                    // The current user's 18-character key is compared, ignoring case, against the
                    // key stored in the folder status row and against the document's creator.
                    string sSessionUserKey = Application.User.UserKey18;

                    sFolderCheckOutUser = null;

                    foreach (string sFolderKey in sKeys)
                    {
                        // When the expiring cache is absent the cache key stays null, and both the
                        // cache read and the cache write for this folder are skipped.
                        string sCacheKey = m_App.Cache.ExpiringCache != null ? "FOLDERCHECKOUT." + sFolderKey : null;
                        sFolderCheckOutUser = sCacheKey != null ? (string)m_App.Cache.ExpiringCache[sCacheKey] : null;
                        // Null means there is no cached entry for this folder; an empty string
                        // means an earlier lookup found no holder, and such a cached empty result
                        // is kept without querying again.
                        if (sFolderCheckOutUser == null)
                        {
                            // Starting from empty means a folder without a qualifying status row
                            // is cached as empty, which stops repeated status lookups for 15
                            // seconds.
                            sFolderCheckOutUser = string.Empty;

                            // The FOLDERCHECKOUT status row is the one SetCheckInDate writes at
                            // folder check-out, with the check-out timestamp as its SESSION_VALUE.
                            appstatus = Application.User.GetAppStatusAsDataRow("FOLDERCHECKOUT", 1, sFolderKey);
                            if (appstatus != null)
                            {
                                sSessionUser = DornenoGlobal.ConvertNullAndTrim(appstatus["USER_KEY"]);
                                if (sSessionUser.Length > 0)
                                {
                                    // When the current user created this document or is the
                                    // folder's holder, the folder lock counts only if the
                                    // check-out timestamp is later than the document's creation
                                    // time; a document the holder added after checking out the
                                    // folder is not reported as locked by that folder.
                                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), sSessionUserKey, true) == 0 || string.Compare(sSessionUser, sSessionUserKey, true) == 0)
                                    {
                                        // A document with no creation date never qualifies here.
                                        // For example, a folder checked out at time T and a
                                        // document created after T by the same user leaves the
                                        // result empty.
                                        if (DornenoGlobal.ConvertNullToDate(ItemDataRow["ITEM_CREATED"]) != DateTime.MinValue && DornenoDate.StringToDate(appstatus["SESSION_VALUE"]) > DornenoGlobal.ConvertNullToDate(ItemDataRow["ITEM_CREATED"]))
                                        {
                                            sFolderCheckOutUser = sSessionUser;
                                        }
                                    }
                                    else
                                    {
                                        // When someone other than the current user holds the
                                        // folder, that holder's USER_KEY from the status row is
                                        // returned as is, with no date check and no conversion to
                                        // a user name.
                                        sFolderCheckOutUser = sSessionUser;
                                    }
                                }
                            }
                            if (sCacheKey != null)
                            {
                                // The per-folder result, empty or not, is cached under
                                // "FOLDERCHECKOUT." plus the folder key with a 15-second sliding
                                // expiration.
                                Application.Cache.ExpiringCache.Insert(sCacheKey, sFolderCheckOutUser, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 0, 15));
                            }
                        }
                        // The first folder with a holder ends the search, so with several parent
                        // folders the order of the relation keys decides which holder is reported.
                        if (sFolderCheckOutUser.Length > 0)
                        {
                            // Get out from the foreach loop always when the user is found
                            break;
                        }
                    }
                    // When no folder status row produced a holder, the method falls back to the
                    // check-out relations stored in ITEMREL for all parent folders at once.
                    if (sFolderCheckOutUser == null || sFolderCheckOutUser.Length == 0)
                    {
                        sFolderCheckOutUser = string.Empty;

                        // No status on CacheExpiration, then need to fetch from the folder download relation record if one exists
                        // first create where clause that fetches 1+ parent folders via the itemrel table
                        string sInWhereClause = sKeys.Length > 1 ? " IN (" + string.Join(",", sKeys.Select(sKey => Application.DataConn.SqlEncode(sKey))) + ")" : "=" + Application.DataConn.SqlEncode(sKeys[0]);

                        // now execute query of one or more parent folder to determine the relation record holding the user key that download the parent folder
                        string sQuery = "SELECT PARENT_KEY FROM ITEMREL WHERE PARENT_TYPE IN ('USRINFO','USERINFO') AND CHILD_KEY" + sInWhereClause + " AND ITEMREL_DELETED IS NULL";
                        // SqlFirstString returns the first value of the result. The query has no
                        // ORDER BY, so if several parent folders carry user relations, the
                        // database decides which user key comes back.
                        sFolderCheckOutUser = Application.DataConn.SqlFirstString(sQuery);

                        if (sFolderCheckOutUser.Length > 0)
                        {
                            // The fallback yields a user key, which is turned into a user name,
                            // unlike the status-row path above, which returns the stored USER_KEY.
                            sFolderCheckOutUser = Application.User.UserNameFromItemKey(sFolderCheckOutUser);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is traced and the value built so far is returned, which may be
                // null if the failure happens inside the loop.
                Trace.WriteLine(ex);
            }

            // Callers such as CheckedOutBy treat an empty result as "no folder lock".
            return sFolderCheckOutUser;
        }

        /// <summary>Checks if we can check out or check in the document or folder.
        /// </summary>
        /// <returns>The check in-out status of the document or folder.</returns>

        public App.CheckInOutStatus MayCheckInOutItem()
        {
            // None is the result for an anonymous user, for a user without check-in/out rights who
            // is not an administrator, and after an exception.
            App.CheckInOutStatus checkStatus = App.CheckInOutStatus.None;

            try
            {
                // The stored status is reused only when it is not the -1 marker set after each
                // check-in or check-out and the display context carries a "cached" entry;
                // otherwise the status is recomputed.
                if ((int)m_MayCheckInOutItem != -1 && DisplayContext["cached"] != null)
                {
                    checkStatus = m_MayCheckInOutItem;
                }
                else
                {
                    if (Application.User.UserName.Length > 0)
                    {
                        if (Application.User.MayCheckInOut() || Application.User.IsAdminUser())
                        {
                            // CheckedOutBy includes locks that come from a checked-out parent
                            // folder and may be served from the 15-second cache.
                            string sCheckedOutBy = CheckedOutBy;

                            if (sCheckedOutBy.Length == 0)
                            {
                                checkStatus = App.CheckInOutStatus.NotCheckedOut;
                            }
                            else if (sCheckedOutBy == Application.User.UserName)
                            {
                                checkStatus = App.CheckInOutStatus.CheckedOutByFormUser;
                            }
                            else
                            {
                                checkStatus = App.CheckInOutStatus.CheckedOutByAnotherUser;
                            }
                        }
                    }

                    // The result, including None, is stored even when the display context has no
                    // "cached" entry, but it is read back only when that entry exists.
                    m_MayCheckInOutItem = checkStatus;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return checkStatus;
        }

        /// <summary>Check in, or check out the document or folder. Updates the AUDIT_ADMIN table. 
        /// </summary>
        /// <returns>A error message, when the item cannot be checked in or out for some reason.</returns>

        public string UpdateCheckInOutStatus(bool bCheckOut)
        {
            // Only AllowItemCheckOut writes a message; an ignored request, for example checking
            // out an item that is already held, returns an empty string just like a success.
            string sMessage = string.Empty;
            bool bCheckInOutRecord = false;

            try
            {
                string sCheckedOutByRelType = "CHECKOUT" + ItemType;
                // The current check-out relations are read before any change; the check-in branch
                // needs them to find the holder, and the check-out branch does not use them.
                string[] sCheckedOutBy = GetRelItemKeys("USRINFO", sCheckedOutByRelType);
                string sDelegateItemKey = ParentItem + '\u0002' + m_App.User.UserName;

                // AllowItemCheckOut runs only for a check-out request. When it refuses, the else
                // branch is skipped too because it requires a check-in request, so nothing changes
                // and only the refusal message is returned.
                if (bCheckOut && AllowItemCheckOut(ref sMessage))
                {
                    // A check-out goes ahead only when nobody holds the item, directly or through
                    // a parent folder; the holder value may come from the 15-second cache.
                    if (CheckedOutBy.Length == 0)
                    {
                        // Two check-out relations are created: one from the user's own item and
                        // one from the user's "AB_WK" item built from the item type and the user
                        // key. The check-in branch deletes both with a single statement.
                        LinkItemByKey(Application.User.UserItemKey, sCheckedOutByRelType, true, false);
                        LinkItemByKey("AB_WK" + ItemType + "_" + Application.User.UserKey18, sCheckedOutByRelType, true, false);
                        DataSet dsFiles;
                        // Documents check out their own files; any other type is treated as a
                        // folder and checks out the files reached through it.
                        if (string.Compare(ItemType, "DOCUMENT") == 0)
                        {
                            dsFiles = ((IGaltaNiaDocument)this).GetBlobItems();
                        }
                        else
                        {
                            dsFiles = ((IGaltaNiaFolder)this).GetIndirectBlobItems();
                        }
                        CheckOutFiles(dsFiles);

                        // The due date is set on the item and, for a folder, the FOLDERCHECKOUT
                        // status row that CheckCheckedOutFolder reads is written with the current
                        // timestamp.
                        SetCheckInDate(false);

                        //Item event
                        m_App.ItemEvent("CHECKOUT", ItemType, ItemKey, sDelegateItemKey);

                        // The flag causes the audit and the removal of the shared cache entry
                        // below to happen only when the item state actually changed.
                        bCheckInOutRecord = true;
                    }
                }
                else if (sCheckedOutBy != null && !bCheckOut)
                {
                    bool bOkToCheckInOutByUser = false;
                    // The holder is taken from the first relation key only.
                    string sCheckOutUserName = Application.User.UserNameFromItemKey(sCheckedOutBy[0]);
                    // The holder and administrators may check in. Other users may do so only with
                    // the right to check in items held by someone they are a delegate for, and
                    // only if they are that holder's delegate.
                    if (string.Compare(Application.User.UserName, sCheckOutUserName) == 0 || Application.User.IsAdminUser())
                    {
                        bOkToCheckInOutByUser = true;
                    }
                    else if (Application.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckInWhileCheckedoutByDelegate))
                    {
                        bOkToCheckInOutByUser = Application.User.IsDelegateFor(sCheckOutUserName);
                    }

                    if (bOkToCheckInOutByUser)
                    {
                        DataSet dsFiles;
                        if (string.Compare(ItemType, "DOCUMENT") == 0)
                        {
                            // An empty string is passed to the GetBlobItems overload here, while
                            // the check-out branch calls the parameterless form.
                            dsFiles = ((IGaltaNiaDocument)this).GetBlobItems(string.Empty);
                        }
                        else
                        {
                            dsFiles = ((IGaltaNiaFolder)this).GetIndirectBlobItems();
                        }
                        // The holder's name is passed because the checked-out copies lie in a
                        // subfolder named after the holder, which need not be the current user.
                        CheckInFiles(dsFiles, sCheckOutUserName);

                        // This runs before the relations are deleted, because clearing a folder's
                        // status row uses CheckedOutBy to find the holder, and after the deletion
                        // that lookup would no longer find the holder through the relations.
                        SetCheckInDate(true);

                        // A single statement removes every relation of the check-out type pointing
                        // at this item, which covers both links made at check-out.
                        Application.DataConn.SqlExec("DELETE FROM ITEMREL WHERE CHILD_KEY = " + Application.DataConn.SqlEncode(ItemKey) + " AND RELTYPE_KEY = " + m_App.DataConn.SqlEncode(sCheckedOutByRelType));
                        // The lock counter is decremented on the current user's "AB_WK" item for
                        // this item's IT_SEQUENCE, even when the check-in is done for another
                        // holder.
                        Application.Lock.DecrementLockValue("AB_WK" + ItemType + "_" + Application.User.UserKey18, ItemType, sCheckedOutByRelType, DornenoGlobal.ConvertNullToInt64(ItemDataRow["IT_SEQUENCE"]));

                        //Item event
                        m_App.ItemEvent("CHECKIN", ItemType, ItemKey, sDelegateItemKey);

                        bCheckInOutRecord = true;
                    }
                }

                // Force new query of actual check in checkout status
                m_MayCheckInOutItem = (App.CheckInOutStatus)(-1);
                // Both the stored status and the instance holder value are reset on every call,
                // even when nothing changed, so the next read queries again; the shared cache
                // entry is removed only after a real change.
                m_sCheckOutUser = null;
                if (bCheckInOutRecord)
                {
                    // The audit runs after the state change, so a refused or ignored request
                    // leaves no audit entry.
                    AuditItemCheckInCheckOutLog(bCheckOut);

                    // Remove cache on who has checkout item
                    m_App.Cache.ExpiringCache.Remove("CheckedOutBy." + ItemKey);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and the message built so far is returned; earlier steps
                // such as created relations or copied files are not rolled back.
                Trace.WriteLine(ex);
            }
            return sMessage;
        }

        /// <summary>Returns the Audit type and Message for check-in and check-out the files
        /// </summary>
        /// <param name="bCheckOut">Indicates which audit type and message needs to be added</param>
        /// <param name="sAuditMsg">The audit message that was defined by audit type</param>
        /// <returns>The <see cref="App.AuditType">App.AuditType</see> that was used</returns>

        private App.AuditType GetAuditTypeAndMessage(bool bCheckOut, out string sAuditMsg)
        {
            // The message stays empty outside Connect applications, where the audit type alone
            // describes the action.
            sAuditMsg = string.Empty;

            App.AuditType eAuditType;

            // Check whether application name use fileserver or connect fileserver
            if (m_App.AppId.StartsWith(CONNECT_))
            {
                // Connect applications use one audit type for both directions, and the direction
                // is carried only by the localized message.
                eAuditType = App.AuditType.CheckInOutFileConnect;

                sAuditMsg = bCheckOut ? LoadString("AUDIT_MESSAGE_CHECKOUT_ITEM") : LoadString("AUDIT_MESSAGE_CHECKIN_ITEM");
            }
            else
            {
                // Other applications use separate audit types for check-out and check-in, with no
                // message.
                eAuditType = bCheckOut ? App.AuditType.CheckOutFile : App.AuditType.CheckInFile;
            }
            return eAuditType;
        }


        /// <summary>Adds logfile record for check-in and check-out on files attached to document and folder.
        /// For standard the audit type (specified in Enumerations.AuditType) will be defined as 
        /// "CHECK_OUT_FILE" or "CHECK_IN_FILE" .
        /// Field descriptions are added to database in globaldef.cs
        /// File server data defined with messages "AUDIT_MESSAGE_CHECKOUT_ITEM" and "AUDIT_MESSAGE_CHECKIN_ITEM")
        /// </summary>
        /// <remarks>
        /// It adds audit log for selected folder and all documents under the folder. For document
        /// type item key, it adds log just for selected docuement.
        /// For Connect: (With audit defines field value the access for log can be limited to administrator only) 
        /// </remarks>

        private void AuditItemCheckInCheckOutLog(bool bCheckOut)
        {
            try
            {
                string sAuditMsg = string.Empty;
                // The audit type and message are chosen once and reused for every record written
                // below.
                App.AuditType eAuditType = GetAuditTypeAndMessage(bCheckOut, out sAuditMsg);

                // A folder writes one record for itself and one for each related document; a
                // document writes only its own record; any other type is not audited here.
                if (string.Compare(ItemType, "FOLDER") == 0)
                {
                    Application.AuditRecord("ITEM", ItemKey, eAuditType, string.Empty, Index.None, sAuditMsg);

                    // A null list leaves just the folder's own record.
                    ArrayList documents = GetRelatedDocumentItems();
                    if (documents != null)
                    {
                        foreach (GaltaNia.GaltaNia.RelatedDocument doc in documents)
                        {
                            Application.AuditRecord("ITEM", doc.ItemKey, eAuditType, string.Empty, Index.None, sAuditMsg);
                        }
                    }
                }
                else if (string.Compare(ItemType, "DOCUMENT") == 0)
                {
                    Application.AuditRecord("ITEM", ItemKey, eAuditType, string.Empty, Index.None, sAuditMsg);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The message is returned through the ref parameter; the caller passes an empty string,
        /// which stays empty for item types that are neither folders nor file main types.
        /// </summary>
        private bool AllowItemCheckOut(ref string sReturn)
        {
            bool bDocChk = true;

            try
            {
                // look if item is a folder
                if (string.Compare(ItemType, "FOLDER", true) == 0)
                {
                    // Folders get their alert text from the folder interface, which may cover
                    // conditions of the folder's content.
                    sReturn = ((IGaltaNiaFolder)this).GetCheckOutAlert();
                }
                else if (Application.FileMainItemTypes.IndexOf("|" + ItemType + "|") >= 0)
                {
                    // FileMainItemTypes is a pipe-delimited list, so the type is wrapped in pipes
                    // to match whole entries only, for example "|DOCUMENT|" but not a type that
                    // merely contains that text.
                    sReturn = GetCheckOutAlert(false);
                }
                else
                {
                    // Types that are neither folders nor in the file main type list cannot be
                    // checked out at all.
                    bDocChk = false;
                }

                // if has any alerts they cannot go on
                if (sReturn.Length > 0)
                {
                    // Any alert text blocks the check-out, and that text becomes the message the
                    // caller returns.
                    bDocChk = false;
                }
            }
            catch (Exception ex)
            {
                // After an exception the value set so far is returned, which is true unless an
                // earlier step cleared it.
                Trace.WriteLine(ex);
            }

            return bDocChk;
        }

        private void CheckInFiles(DataSet dsFiles, string sCheckOutByUser)
        {
            try
            {
                // Files are checked in only when the current user is the holder according to
                // MayCheckInOutItem, so when an administrator or delegate checks in another user's
                // item, no file is processed here.
                if (dsFiles.Tables.Count > 0 && dsFiles.Tables[0].Rows.Count > 0 && MayCheckInOutItem() == App.CheckInOutStatus.CheckedOutByFormUser)
                {
                    // #741 Audit all files are checked in. Check whether application uses file save or connect way to store audit message with item key
                    string sAuditMsg = string.Empty;
                    App.AuditType eAuditType = GetAuditTypeAndMessage(false, out sAuditMsg);

                    // Only the first table of the data set is read.
                    foreach (DataRow drFile in dsFiles.Tables[0].Rows)
                    {
                        // #318 When the file size is 0 bytes, EvdaBex opens 2 edit windows.
                        if (DornenoGlobal.ConvertNullAndTrim(drFile["TEXT8"]).Length == 0)
                        {
                            // The blob is taken from the expiring cache by the row's ITEM_KEY and
                            // is used in both storage branches below.
                            IGaltaNiaBlob blobItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(drFile["ITEM_KEY"]), Application, "BLOB") as IGaltaNiaBlob;


                            if (Application.Config.DatabaseFileStorageEnabled)
                            {
                                // In database storage, the audit record and the item event follow
                                // only a CheckedIn result; any other status is silently skipped.
                                if (blobItem.DatabaseBlob.CheckIn() == Dorneno.EldeTra.Interfaces.CheckInOutStatus.CheckedIn)
                                {
                                    Application.AuditRecord("ITEM", blobItem.ItemKey, eAuditType, string.Empty, Index.None, sAuditMsg);

                                    // Item events for checked-in files are raised only outside
                                    // Connect applications, in both storage modes.
                                    if (!m_App.AppId.StartsWith(CONNECT_))
                                    {
                                        //Item event
                                        m_App.ItemEvent("CHECKIN", "BLOB", blobItem.ItemKey, blobItem.ParentItem + '\u0002' + m_App.User.UserName);
                                    }
                                }
                            }
                            else
                            {
                                // SUBJECT1 holds the folder below DocRoot and SUBJECT2 the file
                                // name. With SUBJECT1 "p" and SUBJECT2 "f.doc", the stored master
                                // is DocRoot\p\f.doc and the holder's copy
                                // DocRoot\p\<holder>\f.doc.
                                string sDocPath = DornenoGlobal.AssemblePath(Application.Config.DocRoot, DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT1"]));
                                // The holder's subfolder matches the one CheckOutFiles creates
                                // under the user name at check-out.
                                string sOutPath = DornenoGlobal.AssemblePath(sDocPath, sCheckOutByUser);
                                string sFileNameSource = DornenoGlobal.AssemblePath(sDocPath, DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT2"]));
                                string sFileNameDest = DornenoGlobal.AssemblePath(sOutPath, DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT2"]));
                                // Without the holder's copy nothing happens for this file: no
                                // copy, no audit record and no event.
                                if (DornenoFSO.FileExists(sFileNameDest))
                                {
                                    bool bDoConvert;
                                    // A missing master only gets its directory created here, so
                                    // the copy further down can write the file.
                                    if (!System.IO.DornenoFso.FileExists(sFileNameSource))
                                    {
                                        if (!DornenoFSO.DirectoryExists(sDocPath))
                                        {
                                            DornenoFSO.CreateDirectory(sDocPath);
                                        }
                                    }
                                    // Versioning is enabled and with version management on element than check if the file needs to be versioned
                                    else if (m_App.Config.UseVersionManagement && DornenoGlobal.ConvertNullAndTrim(blobItem.ItemDataRow["BOL9"]) == "1" && System.IO.DornenoFso.GetLastWriteTime(sFileNameDest) > System.IO.DornenoFso.GetLastWriteTime(sFileNameSource))
                                    {
                                        // The first version name is computed with the user
                                        // subfolder removed from the path, so versions are stored
                                        // beside the master and not inside the holder's folder.
                                        string sVersionFilenameDest = blobItem.GetFileVersionName(1L).Replace("\\" + m_App.User.UserName + "\\", "\\");
                                        // The current master is saved as that first version only
                                        // when that version file does not exist yet.
                                        if (sVersionFilenameDest.Length > 0 && !System.IO.DornenoFso.FileExists(sVersionFilenameDest))
                                        {
                                            if (!DornenoFSO.DirectoryExists(DornenoFSO.GetDirectoryName(sVersionFilenameDest)))
                                            {
                                                DornenoFSO.CreateDirectory(DornenoFSO.GetDirectoryName(sVersionFilenameDest));
                                            }
                                            if (System.IO.DornenoFso.FileExists(sFileNameSource))
                                            {
                                                DornenoGlobal.SendCallToCreateVersionFile(sFileNameSource, sVersionFilenameDest, true, false, Application);
                                            }
                                        }
                                        if (sVersionFilenameDest.Length > 0)
                                        {
                                            // A second version name is requested in the same
                                            // directory for the file name, and the holder's copy
                                            // is saved under it.
                                            sVersionFilenameDest = blobItem.GetFileVersionName(DornenoFSO.GetDirectoryName(sVersionFilenameDest), DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT2"]));
                                        }
                                        if (sVersionFilenameDest.Length > 0)
                                        {
                                            DornenoGlobal.SendCallToCreateVersionFile(sFileNameDest, sVersionFilenameDest, true, false, Application);
                                        }
                                    }

                                    // A missing master always needs the holder's copy.
                                    bDoConvert = !(System.IO.DornenoFso.FileExists(sFileNameSource));
                                    if (!bDoConvert)
                                    {
                                        // When tenant id is set and file server is used, the file sizes may be differ as the file server uploads a enhanced version of the pdf document
                                        if (Application.AppId.StartsWith(CONNECT_))
                                        {
                                            // In Connect applications only a newer holder copy
                                            // counts, because the file server may store a master
                                            // with a different size.
                                            bDoConvert = (System.IO.DornenoFso.GetLastWriteTime(sFileNameDest) > System.IO.DornenoFso.GetLastWriteTime(sFileNameSource));
                                        }
                                        else
                                        {
                                            // Elsewhere any difference in size or last write time,
                                            // in either direction, causes the master to be
                                            // overwritten.
                                            bDoConvert = (System.IO.DornenoFso.FileLength(sFileNameDest) != System.IO.DornenoFso.FileLength(sFileNameSource) ||
                                            System.IO.DornenoFso.GetLastWriteTime(sFileNameDest) != System.IO.DornenoFso.GetLastWriteTime(sFileNameSource));
                                        }
                                    }
                                    if (bDoConvert)
                                    {
                                        // The holder's copy replaces the master with overwrite on;
                                        // the holder's copy itself is left in place.
                                        System.IO.DornenoFso.CopyFile(sFileNameDest, sFileNameSource, true);

                                        // Check if the RenderPDF flag is still set, if so reset the flag and execute the needed actions
                                        if (DornenoGlobal.ConvertNullToBool(blobItem.ItemDataRow["BOL8"]))
                                        {
                                            // The flag is cleared and committed before the
                                            // conversion request, with macro processing switched
                                            // off, so saving the flag does not run form macros on
                                            // the blob.
                                            blobItem.ItemDataRow["BOL8"] = "0";

                                            // Make sure all kind of math macros and update linked math macros are not executed
                                            blobItem.DisableMathMacros = true;
                                            blobItem.DisableUpdateLinkedMathMacros = true;

                                            blobItem.Commit();

                                            // Render the new file to PDF format
                                            DornenoGlobal.SendCallToConvertToPdf(Application, blobItem.ItemKey, string.Empty, Application.User.UserName, false, false, false);
                                        }
                                    }

                                    // The check-in is audited whenever the holder's copy existed,
                                    // whether or not the master was replaced.
                                    Application.AuditRecord("ITEM", blobItem.ItemKey, eAuditType, string.Empty, Index.None, sAuditMsg);

                                    if (!m_App.AppId.StartsWith(CONNECT_))
                                    {
                                        string sDelegateItemKey = blobItem.ParentItem + '\u0002' + m_App.User.UserName;
                                        //Item event
                                        m_App.ItemEvent("CHECKIN", blobItem.ItemType, blobItem.ItemKey, sDelegateItemKey);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so files after the failing one are not checked in,
                // and the caller still completes the item check-in.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Checks out the files of the item.
        /// </summary>
        /// <param name="dsFiles">The files to check out.</param>

        private void CheckOutFiles(DataSet dsFiles)
        {
            try
            {
                // An empty data set or an empty first table checks out no files, but the item
                // check-out itself still goes ahead in the caller.
                if (dsFiles.Tables.Count > 0 && dsFiles.Tables[0].Rows.Count > 0)
                {

                    // #741 Audit all files are checked out. Check whether application uses file save or connect way to store audit message with item key
                    string sAuditMsg = string.Empty;
                    // The audit type and message are chosen once for the check-out direction and
                    // reused for each file.
                    App.AuditType eAuditType = GetAuditTypeAndMessage(true, out sAuditMsg);

                    foreach (DataRow drFile in dsFiles.Tables[0].Rows)
                    {
                        // #318 When the file size is 0 bytes, EvdaBex opens 2 edit windows.
                        if (DornenoGlobal.ConvertNullAndTrim(drFile["TEXT8"]).Length == 0)
                        {
                            if (Application.Config.DatabaseFileStorageEnabled)
                            {
                                // Here the blob is loaded by key rather than from the expiring
                                // cache as at check-in.
                                IGaltaNiaBlob blobItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(drFile["ITEM_KEY"].ToString(), Application, "BLOB") as IGaltaNiaBlob;
                                // The database store reports the outcome as a status value instead
                                // of throwing, and the switch below handles each value.
                                Dorneno.EldeTra.Interfaces.CheckInOutStatus checkOutStatus = blobItem.DatabaseBlob.CheckOut();

                                switch (checkOutStatus)
                                {
                                    // An already checked-out file and a failed check-out are only
                                    // traced, so the item check-out still succeeds without them.
                                    case Dorneno.EldeTra.Interfaces.CheckInOutStatus.AlreadyCheckedOut:
                                        {
                                            Trace.WriteLine("Checking out file " + blobItem.DatabaseBlob.PrimaryKey + " was skipped. File was already checked out.");
                                            break;
                                        }

                                    case Dorneno.EldeTra.Interfaces.CheckInOutStatus.FailedForUnknownReason:
                                        {
                                            Trace.WriteLine("Checking out file " + blobItem.DatabaseBlob.PrimaryKey + " has failed for an unknown reason. Please look into the log files of EldeTra.");
                                            break;
                                        }

                                    case Dorneno.EldeTra.Interfaces.CheckInOutStatus.Success:
                                        {
                                            Trace.WriteLine("Checked out file " + blobItem.DatabaseBlob.PrimaryKey + " successfully");
                                            // Only a successful database check-out is audited,
                                            // using the shorter AuditRecord overload.
                                            Application.AuditRecord(blobItem.ItemKey, eAuditType, sAuditMsg);
                                            break;
                                        }

                                    default:
                                        {
                                            Trace.WriteLine("Checking out file " + blobItem.DatabaseBlob.PrimaryKey + " returned an unexpected value: " + checkOutStatus.ToString());
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                string sObjectFilename = DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT2"]);

                                // The user subfolder below the file's directory holds the user's
                                // copies, and CheckInFiles later reads from it using the holder's
                                // name.
                                string sDocPath = DornenoGlobal.AssemblePath(Application.Config.DocRoot, DornenoGlobal.ConvertNullAndTrim(drFile["SUBJECT1"]));
                                string sOutPath = DornenoGlobal.AssemblePath(sDocPath, Application.User.UserName);
                                // The directory is created before the existence check, so it
                                // exists even when the master file is missing.
                                System.IO.DornenoFso.CreateDirectory(sOutPath);

                                string sFileNameSource = DornenoGlobal.AssemblePath(sDocPath, sObjectFilename);
                                if (System.IO.DornenoFso.FileExists(sFileNameSource))
                                {
                                    // The master stays where it is; only a copy is placed in the
                                    // user folder, and CheckInFiles copies it back later.
                                    System.IO.DornenoFso.CopyFile(sFileNameSource, DornenoGlobal.AssemblePath(sOutPath, sObjectFilename));

                                    // The audit record is written only when the master was found
                                    // and copied.
                                    Application.AuditRecord("ITEM", DornenoGlobal.ConvertNullAndTrim(drFile["ITEM_KEY"]), eAuditType, string.Empty, Index.None, sAuditMsg);
                                }
                                else
                                {
                                    Trace.WriteLine(string.Format("Could not check out file [{0}] - file not found", sFileNameSource));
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
        }

        /// <summary>Sets or clears check-in/check-out date of the document. 
        /// </summary>
        /// <param name="bReset">If true, resets (clears). If false, sets.</param>
        /// <returns>True if the document contains a check-in/check-out field, false otherwise.
        /// </returns>

        public bool SetCheckInDate(bool bReset)
        {
            // Without a check-in date field on the form, the date steps are skipped, but the
            // folder status below is still written or deleted.
            string sCheckInDateField = GetCheckInDateField();
            string sCheckInDays = string.Empty;
            int iCheckInDays = 0;
            bool bReturn = (sCheckInDateField.Length > 0);

            try
            {
                // A reset clears the date field and, for a folder, removes the FOLDERCHECKOUT
                // status row of the current holder.
                if (bReset)
                {
                    if (bReturn)
                    {
                        ItemDataRow[sCheckInDateField] = DBNull.Value;

                        Commit();
                    }

                    if (string.Compare(ItemType, "FOLDER") == 0)
                    {
                        // CheckedOutBy supplies the holder here, so this must run while the
                        // check-out relations still exist.
                        m_App.User.DeleteAppStatus("FOLDERCHECKOUT", 1, ItemKey, CheckedOutBy);
                    }
                }
                else
                {
                    if (bReturn)
                    {
                        // The parent item's NUM3 value sets the number of check-out days for items
                        // stored in it.
                        sCheckInDays = Application.Item.QueryField("NUM3", ParentItem);
                        if (sCheckInDays.Length > 0)
                        {
                            iCheckInDays = (int)DornenoGlobal.ConvertStrToNum(sCheckInDays);
                        }

                        // A missing or zero value falls back to the configured
                        // DocumentCheckOutDays.
                        if (iCheckInDays == 0)
                        {
                            iCheckInDays = Application.Config.DocumentCheckOutDays;
                        }

                        // A non-positive number leaves the field untouched; the method still
                        // returns true because the field exists. For example, NUM3 "10" sets the
                        // date to ten days after today, while an empty NUM3 with a configured
                        // value of 0 sets nothing.
                        if (iCheckInDays > 0)
                        {
                            // The date counts from today's date, not from the current time of day.
                            DateTime dtValue = DateTime.Today.AddDays(iCheckInDays);

                            ItemDataRow[sCheckInDateField] = DornenoGlobal.Parse(sCheckInDateField, dtValue);

                            Commit();
                        }
                    }
                    if (string.Compare(ItemType, "FOLDER") == 0)
                    {
                        // The status value is the check-out timestamp; CheckCheckedOutFolder
                        // compares it with a document's creation time.
                        m_App.User.SetAppStatus("FOLDERCHECKOUT", 1, ItemKey, DornenoGlobal.TimestampString());
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the return value still shows only whether the field exists,
                // not whether the update was saved.
                Trace.WriteLine(ex);
            }

            return bReturn;
        }

        /// <summary>Gets the name of the check-in/check-out date field.
        /// </summary>
        /// <returns>The name of the field if such a field exists. Otherwise, returns an empty
        /// string.</returns>

        public string GetCheckInDateField()
        {
            string sCheckInDateField = string.Empty;

            try
            {
                // The first matching field wins, so a form with several such fields uses the one
                // that comes first in FormFields.
                foreach (DornenoField df in FormFields)
                {
                    // Assuming the field is a date field and the defaultvalue starts with % it is a macro
                    if (df.DefaultIsMacro && string.Compare(df.DefaultValue.ToUpper().Trim(), "%DATE_CHECKIN%") == 0 && df.FieldType == App.FieldType.DateField)
                    {
                        // The field's column name is returned, and SetCheckInDate uses it as the
                        // ItemDataRow column.
                        sCheckInDateField = df.Field;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sCheckInDateField;
        }


        /// <summary>EvdaBex
        /// </summary>

        public IGaltaNiaXml Xml
        {
            get
            {
                if (m_Xml == null)
                {
                    // The implementation is created on first access through the pluggable object
                    // manager, which calls "Init" with this item.
                    m_Xml = (IGaltaNiaXml)DornenoObjectManager.InstantiatePluggableObject(typeof(IGaltaNiaXml), "Init", new object[] { this });
                }
                return m_Xml;
            }
            set
            {
                // Setting null makes the next read create a new instance.
                m_Xml = value;
            }
        }

        /// <summary>Fields on the list form.
        /// </summary>

        public virtual DornenoProfile ListFields
        {
            get
            {
                // For an item that does not exist, no list profile is built.
                if (!Exists)
                {
                    return null;
                }
                // The profile is rebuilt when none exists yet or when its key no longer matches
                // the item's profile key.
                if (m_ListFields == null || string.Compare(m_ListFields.ProfileKey, m_sItemProfileKey) != 0)
                {
                    string sProfileKey = string.Empty;
                    string sParentKey = DisplayContext["ParentKey"] as string;
                    // Items shown under a notification parent, whose key starts with "AB_NOTIF_",
                    // always use the fixed notification list profile.
                    if (sParentKey != null && sParentKey.StartsWith("AB_NOTIF_"))
                    {
                        sProfileKey = "NOTIFICATIONFOLDERDEF";
                    }
                    else if (ItemType != null && string.Compare(ItemType, "WORKFLOWLINKINSTANCE") == 0)
                    {
                        // Workflow link instances use the default profile for their type instead
                        // of the item's own profile key.
                        sProfileKey = DornenoProfile.GetDefaultProfileByType(ItemType);
                    }
                    else
                    {
                        sProfileKey = ItemProfileKey;
                    }
                    m_ListFields = new DornenoProfile(Application, sProfileKey, DornenoProfile.ProfileType.ListForm);
                    // The main item and the book field setting are applied before Load.
                    m_ListFields.SetMainItem(this);
                    m_ListFields.AddBookFieldsInList = AddBookFields;

                    m_ListFields.Load();
                }
                if (TableLevel != m_ListFields.TableLevel)
                {
                    // The table level is synchronized on every read, even when the cached profile
                    // is reused.
                    m_ListFields.UpdateTableLevelFields(TableLevel, ItemDataRow);
                }

                return m_ListFields;
            }
        }

        /// <summary>Checks whether the item is deleted.
        /// </summary>
        /// <value>The string is not empty if deleted.</value>

        public bool IsDeleted
        {
            get
            {
                try
                {
                    // The deleted marker is read from the row only while the stored value is
                    // empty, so once it is non-empty the item stays deleted for this object's
                    // lifetime.
                    if (m_sDeleted.Length == 0)
                    {
                        if (ItemDataRow != null)
                        {
                            m_sDeleted = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_DELETED"]);
                        }
                        else
                        {
                            // Without a data row, false is returned and nothing is stored, so a
                            // later call reads the row again.
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }

                return (m_sDeleted.Length > 0);
            }
        }

        /// <summary>Checks whether the item is archived.
        /// </summary>
        /// <value>The boolean indicates if the documents is archived.</value>

        public bool IsArchived => ItemDataRow != null && ItemDataRow.Table.Columns.Contains("ARCHIVED") && DornenoGlobal.ConvertNullToBool(ItemDataRow["ARCHIVED"]);

        /// <summary>Timestamp of the item.
        /// </summary>
        /// <value>The timestamp is in the format YYYYMMDDhhmmss.</value>

        public virtual string Timestamp
        {
            get
            {
                try
                {
                    // A missing row or a non-existent item gives the default timestamp.
                    if (ItemDataRow == null || !Exists)
                    {
                        return DornenoDate.DEFAULT_TIMESTAMP;
                    }

                    string sTimestamp = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_TIMESTAMP"]);

                    // Some items do have a timestamp longer then 14 characters, which results in exception and infinite loop
                    if (sTimestamp.Length > 14)
                    {
                        // Values longer than 14 characters keep only their first 14 characters.
                        sTimestamp = sTimestamp.Substring(0, 14);
                    }

                    // A value shorter than 8 characters or not numeric is replaced with the
                    // current timestamp and written back to the item through SetTimestamp.
                    if (sTimestamp.Length < 8 || !DornenoGlobal.IsNumeric(sTimestamp))
                    {
                        sTimestamp = DornenoGlobal.TimestampString();

                        SetTimestamp(sTimestamp);
                    }

                    // Return yyyymmddhhmmss, pad with 0's to the right
                    sTimestamp = sTimestamp.PadRight(14, '0');

                    // For example, the numeric 8-character value "12345678" passes the checks and
                    // is returned as "12345678000000".
                    return sTimestamp;
                }
                catch (Exception ex)
                {
                    // On an exception an empty string is returned, not the default timestamp.
                    Trace.Write(ex);
                }

                return string.Empty;
            }
        }

        /// <summary>Fetch item data given the item key.
        /// </summary>
        /// <returns>True if successful fetch; False otherwise.</returns>

        protected virtual bool FetchItemData()
        {
            try
            {
                // An empty key clears both the data set and the row, and the method returns false.
                if (ItemKey == null || ItemKey.Length == 0)
                {
                    m_dsItem = null;
                    m_drItem = null;
                }
                else if (m_drItem == null)
                {
                    // Loading happens only when no row is present. When a row is already loaded,
                    // nothing is queried and the method returns false, so true means that this
                    // call loaded a row.
                    m_dsItem = new DataSet("ITEM");

                    // The feature flag decides whether the row comes from the ORM path or the SQL
                    // path; both fill the same new data set.
                    if (m_App.Config.FeatureEnabled(Feature.TransitionToOrm) == true)
                    {
                        FetchItemDataUsingOrm(m_dsItem);
                    }
                    else
                    {
                        FetchItemDataUsingSql(m_dsItem);
                    }

                    if (m_dsItem.Tables.Count > 0 && m_dsItem.Tables[0].Rows.Count > 0)
                    {
                        // The main item has changed, update performance counter 
                        m_App.Performance.IncrementPerformanceCounter(EvdaBex.PerformanceCounters.DornenoPerformanceCounterType.WindowLoad);

                        // Only the first row of the first table becomes the item row.
                        m_drItem = m_dsItem.Tables[0].Rows[0];

                        // Just invalidate the multi level hashtable if new item was loaded
                        m_htPreviousMultiLevelTableValues = null;

                        return true;
                    }

                    // No rows means the item was not found, so the row is cleared and false is
                    // returned.
                    m_drItem = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>Checks if the main item is the parent item.
        /// </summary>
        /// <returns>True/false.</returns>

        private bool MainItemIsParent()
        {
            // This is true only for CONTACT items whose display context has a window name, a main
            // item key and a true MainItemIsParent entry; a non-boolean value in that entry makes
            // the cast throw.
            return (DisplayContext["WindowName"] != null &&
                    DisplayContext["MainItemKey"] != null &&
                    DisplayContext["MainItemIsParent"] != null &&
                    string.Compare(ItemType, "CONTACT", true) == 0 && (bool)DisplayContext["MainItemIsParent"]);
        }

        private void FetchItemDataUsingOrm(DataSet ds)
        {
            try
            {
                // The "ITEM" table is added before the query, so on any early return or failure
                // the caller finds an empty table and treats the item as not found.
                DataTable dataTable = ds.Tables.Add("ITEM");

                // Workflows can be used in multiple folders. Retrieve the correct jumpcontext (just like in Table1.cs)
                bool isWorkflow = m_sItemType != null && "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + m_sItemType + "|") >= 0 && m_sParentItem.StartsWith("AB_");
                bool mainItemIsParent = MainItemIsParent();

                IDornenoDataConn dataConn = GetDataConn();
                // The item is loaded by its key; the branches below may then add the sequence of
                // its relation to a parent.
                var item = dataConn.Orm.Item.GetById(ItemKey);

                if (isWorkflow == true)
                {
                    // For a workflow item under an "AB_" container, the sequence of its live
                    // CONTAINER relation to that parent is used; FirstOrDefault gives 0 when no
                    // such relation exists.
                    int sequenceNumber = dataConn.Orm.ItemRel
                        .Query(rel => rel.ParentKey == m_sParentItem && rel.ParentType == "CONTAINER" && rel.ChildKey == ItemKey && rel.ItemRelDeleted == null)
                        .Select(rel => rel.Sequence)
                        .FirstOrDefault();

                    item = JoinItemRelSequence(item, sequenceNumber);
                }
                else if (mainItemIsParent == true)
                {
                    string parentMainItemKey = (string)DisplayContext["MainItemKey"];
                    // The parent's type is looked up so the relation query matches both the main
                    // item's key and its type.
                    string parentMainItemType = Application.Item.GetItemType(parentMainItemKey);

                    // The sequence of this contact's live relation to the main item is read; 0
                    // means no relation was found.
                    int sequenceNumber = dataConn.Orm.ItemRel
                        .Query(rel => rel.ParentKey == parentMainItemKey && rel.ParentType == parentMainItemType && rel.ChildKey == ItemKey && rel.ItemRelDeleted == null)
                        .Select(rel => rel.Sequence)
                        .FirstOrDefault();

                    item = JoinItemRelSequence(item, sequenceNumber);
                }

                if (item == null)
                {
                    // The trace names the key and both flags, so a missing row can be traced back
                    // to the branch that ran.
                    Trace.WriteLine(string.Format("Unable to query {0} WorkflowInstance: {1} MainItemIsParent: {2}", ItemKey, isWorkflow, mainItemIsParent), "ERROR");
                    return;
                }

                // The entity is converted into a row shaped for the "ITEM" table before it is
                // added.
                DataRow row = dataConn.Orm.EntityConverter.ToDataRow(item, dataTable);
                dataTable.Rows.Add(row);
                // AcceptChanges marks the loaded row as unchanged, so later edits are tracked as
                // changes to the values that were loaded.
                dataTable.AcceptChanges();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
