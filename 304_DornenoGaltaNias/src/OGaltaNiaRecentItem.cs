/*
 * Keeps the current user's list of recently visited cases and books for the JoinNow screens. Each
 * recent item shares its key with a base item, either a case folder or a container, and derives
 * its title, image and click scripts from that base item, which is loaded once and cached. NewItem
 * keeps the list in the user's recent container in order by writing positions to the SEQUENCE
 * column of the ITEMREL rows. A revisited item moves to position 1. A new item is inserted at 1
 * and the overflow is dropped. ImageTitle is only filled as a side effect of reading OnImageClick,
 * so OnImageClick must be read first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.Utils.JoinNow;
using JoinNow.Entities;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Implementation of IGaltaNiaRecentItem interface
    /// </summary>
    public class OGaltaNiaRecentItem : OGaltaNia, IGaltaNiaRecentItem
    {
        /// <summary>
        /// Recent container item which stores all recent items.
        /// </summary>
        private IGaltaNiaRecentContainer m_dicRecentContainer;
        /// <summary>
        /// location of Image path
        /// </summary>
        private const string IMAGEDIR = "Images/JoinNow/";
        /// <summary>
        /// Item against recent item is created
        /// </summary>
        private IGaltaNia m_diBaseItem;
        /// <summary>
        /// Navigation url of case
        /// </summary>
        private string m_sNavigationUrl = string.Empty;
        /// <summary>
        /// redirect url open on image click.
        /// </summary>
        private string m_sOnImageClick = string.Empty;
        /// <summary>
        /// redirect url open on row click.(Not in use)
        /// </summary>
        private string m_sOnRowClick = string.Empty;
        /// <summary>
        /// Tooltip on image.
        /// </summary>
        private string m_sImageTitle = string.Empty;

        /// <summary>
        /// Disable to create direct object of recent item
        /// </summary>
        [Obsolete("Do not create direct object of recent item instead use GetIGaltaNiaFromKey")]
        public OGaltaNiaRecentItem()
            : base()
        {

        }

        /// <summary>
        /// Constructor to create obhject of recent items
        /// </summary>
        /// <param name="sBaseItemKey"></param>
        public OGaltaNiaRecentItem(string sBaseItemKey)
            : this(sBaseItemKey, null)
        {

        }

        /// <summary>
        /// constructor parent
        /// </summary>
        /// <param name="sBaseItemKey"></param>
        /// <param name="app"></param>
        public OGaltaNiaRecentItem(string sBaseItemKey, Dorneno.DornenoApp.App app)
            : base(sBaseItemKey, app)
        {

        }
        #region IGaltaNiaRecentItem Members
        #region private properties

        /// <summary>
        /// Get container key of recent item which user visited
        /// Key = 'RECENTCONTAINER' + '-' + 'UserSrl format of user'
        /// </summary>
        public string RecentContainerKey
        {
            get
            {
                // The key is per user, so every user has a separate recent container.
                return Application.User.RecentContainerKey();
            }
        }

        /// <summary>
        /// Get case/container item againts recent item
        /// </summary>
        private IGaltaNia BaseItem
        {
            get
            {
                // Loaded lazily from this item's own key, because a recent item is keyed by the
                // case or container it points to.
                if (m_diBaseItem == null)
                {
                    //In case of folder type passed type of item will be FOLDER
                    m_diBaseItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.ItemKey, this.Application);
                }
                return m_diBaseItem;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// position of recent items
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Get title of recent item which is showing on grid
        /// </summary>
        public string Title
        {
            get
            {
                string sTitle = string.Empty;
                // A base item that is neither a folder nor a container gives an empty title.
                if (this.BaseItem is IGaltaNiaFolder)
                {
                    sTitle = GetTitleForCase(this.BaseItem as IGaltaNiaFolder);
                }
                else if (this.BaseItem is IGaltaNiaContainer)
                {
                    sTitle = (this.BaseItem as IGaltaNiaContainer).Title;
                }
                return sTitle;
            }
        }

        /// <summary>
        /// Image URL of case which is showing on grid UI
        /// </summary>
        public string ImageUrl
        {
            get
            {
                // Containers are shown by their ItemType2, all others by ItemType.
                string sItemType = this.BaseItem.ItemType;
                if (this.BaseItem is IGaltaNiaContainer)
                {
                    sItemType = this.BaseItem.ItemType2;
                }
                bool bIsMayAdd = false;
                if (this.BaseItem is IGaltaNiaContainer)
                {
                    // Only a container can get the "new" image, and only when the user may add to
                    // it and JoinNow allows adding new items.
                    bIsMayAdd = (this.BaseItem.Rights.MayAdd && Application.User.JoinNowAllowToAddNewItem) ? true : false;
                }

                // The "new" suffix has no dot, so a container with ItemType2 "BOOK" and add rights
                // gives "BOOKnew.png". Without rights it gives "BOOK.png".
                string sImageExtenstion = bIsMayAdd ? "new.png" : ".png";
                // Custom item types go through the helper, with the matching document image passed
                // as the fallback name.
                if (Application.Item.IsCustomItemType(sItemType))
                {
                    return DornenoGlobal.GetCustomRootItemTypeImageName(IMAGEDIR, sItemType + sImageExtenstion, "Images/JoinNow/document" + sImageExtenstion, string.Empty);
                }
                return IMAGEDIR + sItemType + sImageExtenstion;
            }
        }

        /// <summary>
        /// Get url on which recent item is navigated
        /// </summary>
        public string NavigationUrl
        {
            get
            {
                // The URL is rebuilt on every read. The field only holds the last value.
                if (this.BaseItem is IGaltaNiaFolder)
                {
                    m_sNavigationUrl = JoinNowGlobal.GetCaseLinkedDocumentsUrl(this.BaseItem as IGaltaNiaFolder, Application);
                }
                else
                {
                    // Non-folder items open the item list of the book with this key, coming from
                    // the book list. The step data is serialised to JSON and wrapped in a
                    // ShowJoinNowStep javascript call.
                    JoinNowStepChangedArgs oJoinNowStepChangedArgs = new JoinNowStepChangedArgs();
                    oJoinNowStepChangedArgs.BookKey = this.BaseItem.ItemKey;
                    oJoinNowStepChangedArgs.NewStep = JoinNowStep.ItemList;
                    oJoinNowStepChangedArgs.PreviousStep = JoinNowStep.BookList;
                    oJoinNowStepChangedArgs.Action = "RecentList";

                    string sJSON = JoinNowGlobal.GetJoinNowStepChangeJSON(oJoinNowStepChangedArgs);
                    m_sNavigationUrl = "javascript:ShowJoinNowStep(" + sJSON + ");";
                }
                return m_sNavigationUrl;
            }
        }

        /// <summary>
        /// Get url on which recent item is navigated on click of image
        /// </summary>
        public string OnImageClick
        {
            get
            {
                // Starts from NavigationUrl. For a folder the same case URL is then set again, and
                // other non-container items keep the navigation script.
                m_sOnImageClick = this.NavigationUrl;
                if (this.BaseItem is IGaltaNiaFolder)
                {
                    m_sOnImageClick = JoinNowGlobal.GetCaseLinkedDocumentsUrl(this.BaseItem as IGaltaNiaFolder, Application);
                }
                else if (this.BaseItem is IGaltaNiaContainer)
                {
                    // With add rights the image opens the new-item dialog for the book instead of
                    // navigating. The tooltip field is set here, and nowhere else.
                    if (this.BaseItem.Rights.MayAdd && Application.User.JoinNowAllowToAddNewItem)
                    {
                        JoinNowNewItemData oJoinNowNewItemData = new JoinNowNewItemData();

                        oJoinNowNewItemData.Itemkey = this.BaseItem.ItemKey;
                        oJoinNowNewItemData.TaskId = "NewItem";
                        oJoinNowNewItemData.ItemType = this.BaseItem.ItemType2;
                        oJoinNowNewItemData.Title = Application.LoadString("JOINNOWNEWITEM");
                        oJoinNowNewItemData.PreviousStep = "BookSelection";

                        m_sImageTitle = Application.LoadString("JOINNOW_NEWITEM_TOOLTIP");
                        m_sOnImageClick = JoinNowGlobal.GetNewItemScript(oJoinNowNewItemData);
                    }
                }
                return m_sOnImageClick;
            }
        }

        /// <summary>
        /// Get tooltip of image which is showing on recent items
        /// </summary>
        public string ImageTitle
        {
            get
            {
                // Stays empty unless OnImageClick was read before for a container the user may add
                // to.
                return m_sImageTitle;
            }
        }
        #endregion

        /// <summary>
        /// Create new object of recent items
        /// </summary>
        /// <returns></returns>
        public virtual bool NewItem()
        {
            // Any exception is logged and gives false. Updates executed before the failure are not
            // undone here.
            bool retVal = false;
            try
            {
                int iExistingPositionOfRecentItem;
                List<IGaltaNiaRecentItem> lstRecentItems = this.RecentContainerItem.RecentItems;
                // Duplicates are found by item key, so visiting the same case twice never adds a
                // second entry.
                IGaltaNiaRecentItem diExistingRecentItem = (from di in lstRecentItems
                                                             where (di as IGaltaNia).ItemKey == this.ItemKey
                                                             select di).FirstOrDefault();


                if (diExistingRecentItem != null)
                {
                    // Revisit: the item moves to 1, and only the items that were in front of it
                    // move back one place. For example, with positions 1 to 5 and the item at 4
                    // revisited, it becomes 1, the former 1, 2 and 3 become 2, 3 and 4, and 5
                    // stays.
                    iExistingPositionOfRecentItem = diExistingRecentItem.Position;
                    diExistingRecentItem.Position = 1;
                    this.UpdateItemRelSequence(diExistingRecentItem.ItemKey, diExistingRecentItem.ItemType, 1);

                    List<IGaltaNiaRecentItem> lstReOrderNeeded = (from pos in lstRecentItems
                                                                   where pos.Position < iExistingPositionOfRecentItem && pos.ItemKey != diExistingRecentItem.ItemKey
                                                                   select pos).ToList();
                    // Positions are handed out in the order the list holds the items, not by their
                    // old Position values.
                    this.ReOrderRecentItems(lstReOrderNeeded, 2);
                }
                else
                {
                    this.Position = 1;
                    // New visit: with N allowed items, the first N-1 entries move to positions 2
                    // to N and the N-th entry is dropped. For example, with N of 10 and 10
                    // entries, entries 1 to 9 become 2 to 10 and entry 10 is deleted. With fewer
                    // than N entries nothing is dropped. With N of 1 no entry is shifted and the
                    // first one is deleted.
                    int iNumberOfRecentItemsToDisplay = this.Application.Config.MaxRececntItems;

                    List<IGaltaNiaRecentItem> lstReOrderNeeded = (from pos in lstRecentItems
                                                                   select pos).Take(iNumberOfRecentItemsToDisplay - 1).ToList();
                    IGaltaNiaRecentItem diRecenteItemsNeedToDelete = (from di in lstRecentItems
                                                                       select di).Skip(iNumberOfRecentItemsToDisplay - 1).Take(1).FirstOrDefault();

                    // Reordering runs before this item is added to the list, so the new item keeps
                    // position 1.
                    this.ReOrderRecentItems(lstReOrderNeeded, 2);



                    lstRecentItems.Add(this);
                    // Creates the relation row under the user's recent container. The final 1
                    // matches the Position just set.
                    this.LinkItemByKey(this.RecentContainerKey, "RECENTITEM", true, 1);

                    // Removes the entry from the in-memory list and deletes its relation row. The
                    // base case or container itself is not touched.
                    if (diRecenteItemsNeedToDelete != null)
                    {
                        lstRecentItems.Remove(diRecenteItemsNeedToDelete);
                        this.DeleteRecentItem(diRecenteItemsNeedToDelete);
                    }
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return retVal;
        }

        #region Private methods
        /// <summary>
        /// update recent items on relitem
        /// </summary>
        /// <param name="sChildKey"></param>
        /// <param name="sChildType"></param>
        /// <param name="iNewPosition"></param>
        private void UpdateItemRelSequence(string sChildKey, string sChildType, int iNewPosition)
        {
            // Calls without a key or type, or with a position below 1, do nothing.
            if (string.IsNullOrEmpty(sChildKey) == false && string.IsNullOrEmpty(sChildType) == false && iNewPosition > 0)
            {
                // Only live RECENTITEM relations under this user's container are updated. Keys and
                // types are encoded, and the position is an int written as digits.
                string sSql = "UPDATE ITEMREL SET SEQUENCE = " + iNewPosition.ToString() + " WHERE " +
                            "PARENT_KEY =" + Application.DataConn.SqlEncode(RecentContainerKey) + " AND PARENT_TYPE ='CONTAINER' AND RELTYPE_KEY='RECENTITEM'" +
                            " AND ITEMREL_DELETED IS NULL AND CHILD_KEY = " + Application.DataConn.SqlEncode(sChildKey) + " AND CHILD_TYPE = " + Application.DataConn.SqlEncode(sChildType);

                Application.DataConn.SqlExec(sSql, Index.Performance_TurboORM);
            }
        }

        /// <summary>
        /// Delete item
        /// </summary>
        /// <param name="oRecenteItemsNeedToDelete"></param>
        private void DeleteRecentItem(IGaltaNiaRecentItem oRecenteItemsNeedToDelete)
        {
            if (oRecenteItemsNeedToDelete != null)
            {
                // Deletes the relation row outright rather than marking it deleted. Rows already
                // marked deleted are left alone.
                string sSql = " DELETE FROM ITEMREL WHERE PARENT_KEY =" + Application.DataConn.SqlEncode(RecentContainerKey) + " AND PARENT_TYPE ='CONTAINER' AND RELTYPE_KEY='RECENTITEM'" +
                                  " AND ITEMREL_DELETED IS NULL AND CHILD_KEY = " + Application.DataConn.SqlEncode(oRecenteItemsNeedToDelete.ItemKey) + " AND CHILD_TYPE = " + Application.DataConn.SqlEncode(oRecenteItemsNeedToDelete.ItemType);
                Application.DataConn.SqlExec(sSql);
            }
        }

        /// <summary>
        /// Re-order recent items according to position
        /// </summary>
        /// <param name="oRecentItemsNeedsToReOrder"></param>
        /// <param name="iStartPosition"></param>
        private void ReOrderRecentItems(List<IGaltaNiaRecentItem> oRecentItemsNeedsToReOrder, int iStartPosition)
        {
            if (oRecentItemsNeedsToReOrder != null && oRecentItemsNeedsToReOrder.Count > 0)
            {
                foreach (IGaltaNiaRecentItem rec in oRecentItemsNeedsToReOrder)
                {
                    // Each item gets the next number in both memory and the database. For example,
                    // three items starting at 2 become 2, 3 and 4.
                    rec.Position = iStartPosition++;
                    this.UpdateItemRelSequence(rec.ItemKey, rec.ItemType, rec.Position);
                }
            }
        }

        /// <summary>
        /// Get title of case to display on recent items
        /// </summary>
        /// <param name="BaseItem"></param>
        /// <returns></returns>
        private string GetTitleForCase(IGaltaNiaFolder BaseItem)
        {
            string sTitle = string.Empty;
            try
            {
                // A missing folder or data row gives an empty title.
                if ((BaseItem != null) && (BaseItem.ItemDataRow != null))
                {
                    DataRow dr = BaseItem.ItemDataRow;
                    string sMark = string.Empty;
                    // Each column is checked before it is read, because the folder's table may
                    // lack it.
                    if (dr.Table.Columns.Contains("MARK"))
                    {
                        sMark = DornenoGlobal.ConvertNullAndTrim(dr["MARK"]);
                    }
                    // An empty MARK falls back to SEQUENCE, and an empty subject falls back to the
                    // container's title.
                    if (string.IsNullOrEmpty(sMark) && dr.Table.Columns.Contains("SEQUENCE"))
                    {
                        sMark = DornenoGlobal.ConvertNullAndTrim(dr["SEQUENCE"]);
                    }

                    string sSubject = string.Empty;
                    if (dr.Table.Columns.Contains("SUBJECT1"))
                    {
                        sSubject = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
                    }
                    if (String.IsNullOrEmpty(sSubject))
                    {
                        sSubject = BaseItem.Container.Title;
                    }

                    // For example, mark "A12" and subject "Permit request" give "A12 - Permit
                    // request". With both empty the title is " - ".
                    sTitle = sMark + " - " + sSubject;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sTitle;
        }
        #endregion

        /// <summary>
        /// Get object of recent containet item
        /// </summary>
        public IGaltaNiaRecentContainer RecentContainerItem
        {
            get
            {
                try
                {
                    // A load failure is logged and leaves null. NewItem then fails on RecentItems
                    // and returns false.
                    if (m_dicRecentContainer == null)
                    {
                        m_dicRecentContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(RecentContainerKey, Application, "RECENTCONTAINER") as IGaltaNiaRecentContainer;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_dicRecentContainer;
            }
        }
        #endregion
    }
}
