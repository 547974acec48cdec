/*
 * Implements a workflow activity. Each activity hangs under a main item (its IT_PARENT_KEY) and is
 * linked to a handler user, an activity book and an action, and these links are rewritten whenever
 * the handler, status or action code changes. Commit runs UpdateActivityLinks and then
 * UpdateRelatedActivities, which walks the main item's related activities in SEQUENCE order, opens
 * or blocks the unhandled ones and may mark the main item processed. SetFormFieldProperties
 * decides for each field whether it is read-only or hidden, using cached answers about whether the
 * current user may handle the activity. Lookups for the main item, main item type, action, handler
 * and handling rights are cached in fields, and Reset or the MainItem setter clears only some of
 * them. The CreatedFromForwardedAction flag makes NewItem and Commit skip link and sibling
 * updates, and CreateForwardedAction sets it while it saves a read-only copy for the previous
 * handler.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Collections;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;
using Dorneno.MiraTix;
using System.Data;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNiaActivity : OGaltaNia, IGaltaNiaActivity
    {
        /// <summary>
        /// Tri-state cache for MayHandle: -1 means not yet computed, 0 means no and 1 means yes. It
        /// is filled on the first MayHandle call, for Application.User.
        /// </summary>
        private int m_iMayHandle = -1;
        /// <summary>
        /// Handler user resolved from the TEXT8 full name. UpdateActivityLinks clears it when TEXT8
        /// changes, so the next Handler read resolves the new name.
        /// </summary>
        private DornenoUser m_duHandler = null;
        /// <summary>
        /// Main item, loaded lazily. The setter also clears m_sMainItemType so the type is derived
        /// again from the new item.
        /// </summary>
        private IGaltaNia m_itMain = null;
        private IGaltaNiaAction m_itAction = null;
        /// <summary>
        /// Cached workflow type of the main item. Empty means not yet derived or not listed in
        /// Application.WorkflowMainItemTypes; in both cases it is derived again on each read.
        /// </summary>
        private string m_sMainItemType = string.Empty;
        /// <summary>
        /// Tri-state cache for UserIsHandlerOrDelegated (-1 unknown, 0 no, 1 yes). Once set, later
        /// calls return it whatever user is passed, until Reset puts it back to -1.
        /// </summary>
        private int m_iUserIsHandlerOrDelegated = -1;

        /// <summary>
        /// Set by ProcessDefaultField. LinkNewActivityToItem sends the non-workflow activity mail
        /// once when it is set, then clears it.
        /// </summary>
        private bool m_bSendNotification = false;
        /// <summary>
        /// Backs CreatedFromForwardedAction. While true, NewItem returns false and Commit skips
        /// both UpdateActivityLinks and UpdateRelatedActivities.
        /// </summary>
        private bool m_bCreatedFromForwardedActivity = false;
        /// <summary>
        /// Backs AddingStandardRoute. While true, Commit still updates links but skips
        /// UpdateRelatedActivities.
        /// </summary>
        private bool m_bAddingStandardRoute = false;

        #region Public Functions

        /// <summary>
        /// Returns true once the first reminder is due. Three conditions must hold: the BOL8 flag
        /// is unset, the activity has a due date, and now is at or past the due date moved back by
        /// iFirstNotificationDay days (workdays when the action says so). Example: due on the 10th
        /// with 3 calendar days gives a threshold of the 7th. sUpdateField is cleared first and set
        /// to "BOL8" only on true, telling the caller which flag to store. Any exception, including
        /// one from a missing action, is traced and yields false.
        /// </summary>
        public bool SendFirstNotificationMail(int iFirstNotificationDay, ref string sUpdateField)
        {
            try
            {
                sUpdateField = string.Empty;

                if (!DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL8"]))
                {
                    DateTime dtDue = GetDueDate();
                    // DateTime.MinValue is treated as having no due date, and such an activity
                    // never triggers a reminder.
                    if (dtDue != DateTime.MinValue)
                    {
                        dtDue = DornenoGlobal.SubtractDays(dtDue, iFirstNotificationDay, ActionItem.CalculateInWorkdays, Application);
                        if (DateTime.Now >= dtDue)
                        {
                            sUpdateField = "BOL8";
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// Same test as SendFirstNotificationMail, but for the second reminder, using BOL9 and
        /// iSecondNotificationDay. Commit clears both BOL8 and BOL9 when the due date moves later,
        /// so both reminders can fire again.
        /// </summary>
        public bool SendSecondNotificationMail(int iSecondNotificationDay, ref string sUpdateField)
        {
            try
            {
                sUpdateField = string.Empty;

                if (!DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL9"]))
                {
                    DateTime dtDue = GetDueDate();
                    if (dtDue != DateTime.MinValue)
                    {
                        dtDue = DornenoGlobal.SubtractDays(dtDue, iSecondNotificationDay, ActionItem.CalculateInWorkdays, Application);
                        if (DateTime.Now >= dtDue)
                        {
                            sUpdateField = "BOL9";
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return false;
        }
        #endregion

        #region IGaltaNiaActivity implementation

        /// <summary>
        /// Loaded on first read from the key in IT_PARENT_KEY. It stays null while no data row is
        /// loaded, and the lookup repeats on each read until it resolves.
        /// </summary>
        public IGaltaNia MainItem
        {
            get
            {
                if (m_itMain == null && ItemDataRow != null)
                {
                    m_itMain = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]), Application);
                }

                return m_itMain;
            }
            set
            {
                m_itMain = value;
                m_sMainItemType = string.Empty;
            }
        }

        /// <summary>
        /// Derives the workflow type of the main item. This is its ItemType, or for a standard
        /// route its ParentItem with "STDROUTE_" removed, so "STDROUTE_ABC" gives "ABC". The value
        /// is cached only if "|ABC|" occurs in Application.WorkflowMainItemTypes; otherwise an
        /// empty string is returned and the lookup repeats on the next read. The TEXT7 lookup
        /// table, GetAction and ItemProfileKey all depend on this value.
        /// </summary>
        private string MainItemType
        {
            get
            {
                if (m_sMainItemType.Length == 0 && MainItem != null)
                {
                    string MainItemType = MainItem.ItemType;
                    if (MainItemIsStandardRoute)
                    {
                        MainItemType = MainItem.ParentItem.Replace("STDROUTE_", string.Empty);
                    }

                    if (Application.WorkflowMainItemTypes.IndexOf("|" + MainItemType + "|") >= 0)
                    {
                        m_sMainItemType = MainItemType;
                    }
                }

                return m_sMainItemType;
            }
        }

        /// <summary>
        /// Delegates to Application.Item.GetActivityDueDate with this row. It is used for reminders
        /// and to fill an empty DATE1 in FetchItemData.
        /// </summary>
        public DateTime GetDueDate()
        {
            return Application.Item.GetActivityDueDate(ItemDataRow);
        }

        /// <summary>
        /// Creates this activity under diItem and returns its new ItemKey. It returns an empty
        /// string when diItem is null or missing, when there is no data connection, or when NewItem
        /// returns false, which includes the CreatedFromForwardedAction case. A notification
        /// flagged during default-field processing is sent only after creation succeeds, then
        /// cleared so it goes out once.
        /// </summary>
        public string LinkNewActivityToItem(IGaltaNia diItem)
        {
            if (diItem == null || !diItem.Exists)
            {
                return string.Empty;
            }

            if (Application == null || Application.DataConn == null)
            {
                return string.Empty;
            }

            string itemKey = string.Empty;
            if (NewItem(diItem.ItemKey, "ACTIVITY"))
            {
                if (m_bSendNotification)
                {
                    Application.Email.SendNonWFActivity(this);
                    m_bSendNotification = false;
                }
                itemKey = ItemKey;
            }
            return itemKey;
        }
        #endregion

        #region Access Handling

        /// <summary>
        /// Adjusts one field's metadata row after the base rules have run. Two working values drive
        /// the result. readOnly is -1 to leave READONLY untouched, 0 for editable and 1 for
        /// read-only. iShowInFormListForHandler is -1 to leave visibility, 0 to show and 1 to hide.
        /// Each case sets these from the user's handling rights, the display context and whether
        /// the main item is a standard route, and some cases also set lookup-table, mandatory or
        /// self-reference columns. Exceptions are traced, leaving whatever was already written.
        /// </summary>
        public override void SetFormFieldProperties(DataRow drField, string sFieldName)
        {
            try
            {
                base.SetFormFieldProperties(drField, sFieldName);

                int iShowInFormListForHandler = -1;
                int readOnly = -1;

                switch (sFieldName)
                {
                    case "TEXT7":		// Code
                        if (MainItemType.Length > 0)
                        {
                            // The Code field picks from the action table of the main item type, so
                            // type "ABC" uses table key "ABCACTION", and is made mandatory.
                            // Without a workflow type, these columns keep the base values.
                            drField["TABLE_KEY"] = MainItemType + "ACTION";
                            drField["TABLEVALUES"] = "1";
                            drField["MANDATORY"] = "1";
                        }
                        readOnly = 0;
                        break;
                    case "TEXT9":		// Object
                        // The Object field is shown in the pending-item list. Elsewhere it is
                        // hidden, unless the display context has no "MainItemKey" and the window
                        // name starts with "itemwindow". It gets IT_PARENT_KEY as self-reference
                        // only when shown.
                        iShowInFormListForHandler = ShownInPendingItemList ? 0 : 1;
                        if (iShowInFormListForHandler >= 1 && !((IDictionary)DisplayContext).Contains("MainItemKey"))
                        {
                            iShowInFormListForHandler = DornenoGlobal.ConvertNullAndTrim(((IDictionary)DisplayContext)["WindowName"]).StartsWith("itemwindow") ? 0 : 1;
                        }

                        if (iShowInFormListForHandler >= 1)
                            break;

                        drField["SELFREFERENCE"] = "IT_PARENT_KEY";
                        break;
                    case "MARK":		// Activity Status
                        // Status is hidden for standard routes. A user who may handle gets a
                        // mandatory, table-backed, editable field; every other user gets a
                        // read-only one.
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : 0;
                        if (MayHandle())
                        {
                            drField["TABLEVALUES"] = "1";
                            drField["MANDATORY"] = "1";
                            readOnly = 0;
                        }
                        else
                            readOnly = 1;

                        break;
                    case "BOL4":		// Is scanned document 
                        // The scanned-document flag is hidden in every context.
                        iShowInFormListForHandler = 1;
                        break;
                    case "TEXT4":		// Associated docs
                    case "NUM2":		// Extra docs
                        // Hidden on standard routes, with visibility left alone otherwise.
                        // Editable in the pending list or for a user who may handle.
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : -1;
                        readOnly = (ShownInPendingItemList || MayHandle()) ? 0 : 1;
                        break;
                    case "DATE2":		// Handled on
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : -1;
                        // changeable in pending activity box or when the user may handle the activity and DOES have the rights to change the 'Handled on' date
                        if ((ShownInPendingItemList || MayHandle()) && Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AfhandelenActiviteit))
                        {
                            // Leaving readOnly at -1 keeps the base decision on READONLY. This
                            // needs the AfhandelenActiviteit right together with pending-list
                            // display or handling rights; without them the field becomes
                            // read-only.
                            break;	// let the toolkit determine the right to change this field
                        }

                        readOnly = 1;
                        break;
                    case "NUM1":		// Document no.
                    case "SEX":		// Case type
                        // In the pending list, these fields are editable only if the user may
                        // handle and dates may be changed, and they are hidden when read-only and
                        // still empty. Elsewhere, handling rights alone decide.
                        if (ShownInPendingItemList)
                        {
                            readOnly = (MayHandle() && ActMayChangeDates) ? 0 : 1;

                            iShowInFormListForHandler = readOnly == 1 && DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sFieldName]).Length == 0 ? 1 : -1;
                        }
                        else
                        {
                            readOnly = MayHandle() ? 0 : 1;
                        }

                        break;
                    case "DATE3":		// Opened On
                        // Opened-on is editable only when the user may handle and dates may be
                        // changed. It is hidden on standard routes.
                        readOnly = (MayHandle() && ActMayChangeDates) ? 0 : 1;
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : -1;
                        break;
                    case "DATE1":		// Due
                        // Due date is hidden on standard routes. Its read-only state is left to
                        // the base and to the handled check below.
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : -1;
                        break;
                    case "NUM3":
                    case "NUM4":
                        // These extra date fields appear only when the action's BOL1 is set;
                        // otherwise they are hidden. When they appear, standard routes keep the
                        // base settings. Pending-list display or handling rights make them
                        // editable exactly when ActMayChangeDates holds, and any other user gets
                        // read-only.
                        if (ActShowExtDates)
                        {
                            if (MainItemIsStandardRoute)
                                break;

                            if (ShownInPendingItemList || MayHandle())
                            {
                                readOnly = ActMayChangeDates ? 0 : 1;
                                break;
                            }

                            if (MayHandle())
                                break;

                            readOnly = 1;
                        }
                        else
                        {
                            iShowInFormListForHandler = 1;
                        }
                        break;
                    case "TEXT8":		// Handler
                        // The handler may be changed by users with MayChangeHandlers, by users
                        // with the AfhandelenActiviteit right, or by the creator (case-sensitive
                        // user-name match). Once the activity is handled, the field is read-only
                        // for everyone.
                        bool bUserMayChangeHandlers = Application.User.MayChangeHandlers || Application.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AfhandelenActiviteit) || string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), Application.User.UserName) == 0;
                        readOnly = IsHandled ? 1 : bUserMayChangeHandlers ? 0 : 1;

                        // Shown outside the pending list to a user who may handle. Hidden from
                        // users without change rights when BOL3 is not set. Shown otherwise. A
                        // lookup table is offered only for a visible, editable handler field.
                        if (!ShownInPendingItemList && MayHandle())
                            iShowInFormListForHandler = 0;
                        else if (!bUserMayChangeHandlers && !DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]))
                            iShowInFormListForHandler = 1;
                        else
                            iShowInFormListForHandler = 0;

                        if (iShowInFormListForHandler >= 1 || readOnly >= 1)
                            break;

                        drField["TABLEVALUES"] = "1";
                        break;
                    case "BOL3":
                        string sCreatedBy = ItemKey.Length > 0 ? DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]) : string.Empty;
                        // Operator precedence groups this as (saved item and admin user) or
                        // (current user is the creator, compared case-insensitively). Either case
                        // shows BOL3; every other user has it hidden. For a new item, sCreatedBy
                        // is empty.
                        iShowInFormListForHandler = ItemKey.Length > 0 && Application.User.IsAdminUser() || string.Compare(Application.User.UserName, sCreatedBy, true) == 0 ? 0 : 1;
                        break;
                    case "SUBJECT1":
                        iShowInFormListForHandler = MainItemIsStandardRoute ? 1 : -1;
                        break;
                }

                // als de activiteit handled is, dan is EIGENLIJK ALLES readonly EN NIETS changeable
                // maar dan moet het ENIGE veld waarvan de 'readonly' expliciet op true of false staat, het veld 'DATE2' zijn (handled on) 
                // dus kijken we of een 'set read-only' expliciet beoogd is, als dat niet zo is, dan stellen we handmatig vast dat wijzigen niet kan
                if (readOnly < 1 && IsHandled && "BOL3,TEXT3,TEXT4,TEXT5,TEXT7,DATE1,DATE2,DATE3".IndexOf(sFieldName) >= 0)
                {
                    readOnly = 1;
                }

                // Only explicit decisions are written; -1 keeps what base.SetFormFieldProperties
                // produced.
                if (readOnly >= 0)
                    drField["READONLY"] = DornenoGlobal.ConvertNumToStr(readOnly);

                // The hide/show decision is inverted into the flag value: 1 (hide) writes "0" and
                // 0 (show) writes "1", to both SHOW_IN_FORM and SHOW_IN_LIST.
                if (iShowInFormListForHandler >= 0)
                {
                    string sFlagValue = string.Empty;
                    if (iShowInFormListForHandler == 1)
                        sFlagValue = "0";
                    if (iShowInFormListForHandler == 0)
                        sFlagValue = "1";

                    drField["SHOW_IN_FORM"] = sFlagValue;
                    drField["SHOW_IN_LIST"] = sFlagValue;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// True for a saved activity (non-empty ItemKey) whose MARK, after TranslateActivityStatus,
        /// equals "Afgehandeld" ignoring case. A new activity is never handled.
        /// </summary>
        private bool IsHandled
        {
            get { return ItemKey.Length > 0 && string.Compare(Application.Item.TranslateActivityStatus(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK"])), "Afgehandeld", true) == 0; }
        }

        private bool ShownInPendingItemList
        {
            // True when the display context's ParentKey starts with "AB_", the prefix of the
            // activity book keys built in this class (AB_ACTIVE_, AB_FORWARDED_).
            get { return DornenoGlobal.ConvertNullAndTrim(((IDictionary)DisplayContext)["ParentKey"]).StartsWith("AB_"); }
        }

        /// <summary>
        /// Date fields are locked once this activity or its main item is handled. Otherwise admins
        /// may always change them, and other users only when the linked action's BOL2 is set.
        /// Without a linked action, the answer is no.
        /// </summary>
        private bool ActMayChangeDates
        {
            get
            {
                if (IsHandled || MainItemIsHandled)
                    return false;

                if (Application.User.IsAdminUser())
                    return true;

                IGaltaNiaAction action = ActionItem;
                return action != null && DornenoGlobal.ConvertNullToBool(action.ItemDataRow["BOL2"]);
            }
        }

        private bool ActShowExtDates
        {
            get
            {
                // Extra dates are shown only when a linked action exists and has BOL1 set.
                IGaltaNiaAction action = ActionItem;
                return action != null && DornenoGlobal.ConvertNullToBool(action.ItemDataRow["BOL1"]);
            }
        }

        private bool MainItemIsHandled
        {
            get
            {
                // Reads the main item's PROCESSED field as a boolean; false when there is no main
                // item.
                IGaltaNia main = MainItem;
                return main != null && DornenoGlobal.ConvertNullToBool(main.ItemDataRow["PROCESSED"]);
            }
        }

        private IGaltaNiaAction ActionItem
        {
            get
            {
                // Loaded once from the ACTIONACT parent link of a saved activity. For a new
                // activity, or one without an action link, it stays null.
                if (m_itAction == null && ItemKey.Length > 0)
                {
                    string sActlnkey = GetCurrentActivityAction();
                    if (sActlnkey.Length > 0)
                    {
                        m_itAction = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sActlnkey, Application, "ACTION") as IGaltaNiaAction;
                    }
                }

                return m_itAction;
            }
        }

        private bool MayHandle()
        {
            // UserMayHandle is evaluated for Application.User once per object, and the stored
            // answer is reused afterwards.
            if (m_iMayHandle < 0)
            {
                m_iMayHandle = UserMayHandle(Application.User) ? 1 : 0;
            }

            return m_iMayHandle == 1;
        }

        /// <summary>
        /// A user may handle when they are the creator, an admin, the handler or the handler's
        /// delegate. In addition, the activity must be open, or the current application user must
        /// be able to roll back activities.
        /// </summary>
        public bool UserMayHandle(DornenoUser du)
        {
            return UserIsHandlerOrDelegated(du) && (!IsHandled || Application.User.CanRollBackActivity());
        }

        /// <summary>
        /// Decides once whether du created the activity (exact user-name match), is an admin, or is
        /// the handler named in TEXT8, or whether the current application user is a delegate for
        /// that handler. The cache is set to 0 before any check, so an exception leaves "no"
        /// stored. Every later call then returns the cached value until Reset.
        /// </summary>
        public bool UserIsHandlerOrDelegated(DornenoUser du)
        {
            try
            {
                if (m_iUserIsHandlerOrDelegated < 0)
                {
                    m_iUserIsHandlerOrDelegated = 0;

                    if (du != null)
                    {
                        if (ItemDataRow != null && string.Compare(du.UserName, DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"])) == 0)
                        {
                            m_iUserIsHandlerOrDelegated = 1;
                        }
                        else if (du.IsAdminUser())
                        {
                            m_iUserIsHandlerOrDelegated = 1;
                        }
                        else if (Handler != null)
                        {
                            if (string.Compare(Handler.UserName, du.UserName) == 0 || Application.User.IsDelegateFor(Handler.UserName))
                            {
                                m_iUserIsHandlerOrDelegated = 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return m_iUserIsHandlerOrDelegated > 0;
        }

        #endregion

        #region OGaltaNia Overrides/Implementations
        /// <summary>
        /// Maakt nieuw activiteit.
        /// </summary>
        /// <param name="sParentKey"></param>
        /// <param name="sItemType"></param>
        /// <returns>True als het activiteit is aangemaakt.</returns>
        public override bool NewItem(string sParentKey, string sItemType)
        {
            // Creates the row through the base, then sets up the handler, book and action links.
            // Returns true only when creation succeeded and the item is not a forwarded copy. A
            // forwarded copy is still created by the base but reports false, and its links are set
            // by CreateForwardedAction.
            if (base.NewItem(sParentKey, sItemType)) 
            {
                if (!CreatedFromForwardedAction)
                {
                    UpdateActivityLinks();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zet wijzigingen in database.
        /// </summary>
        public override void Commit()
        {
            // Field defaults and the link and sibling updates run only for a row in the Modified
            // state.
            if (ItemDataRow.RowState == DataRowState.Modified)
            {
                // An empty Object field gets the main item's reference and an empty URL gets the
                // parent key, so a modified activity is saved with both filled.
                if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT9"]).Length == 0)
                    ItemDataRow["TEXT9"] = MainItem.GetActItemReference();

                if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]).Length == 0)
                    ItemDataRow["URL"] = ParentItem;

                // Forwarded copies skip all workflow updates; standard-route creation skips only
                // the sibling pass.
                if (!CreatedFromForwardedAction)
                {
                    UpdateActivityLinks();

                    if (!AddingStandardRoute)
                    {
                        UpdateRelatedActivities();
                    }
                }

                // reset the notification reminders if the due date is moved later
                var newDueDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE1", DataRowVersion.Current]);
                var oldDueDate = DornenoGlobal.ConvertNullToDate(ItemDataRow["DATE1", DataRowVersion.Original]);
                // Example: moving DATE1 from the 10th to the 15th clears BOL8 and BOL9, so both
                // reminder checks can fire again against the new date. Moving the date earlier
                // keeps the flags.
                if (newDueDate > oldDueDate)
                {
                    ItemDataRow["BOL8"] = DBNull.Value;
                    ItemDataRow["BOL9"] = DBNull.Value;
                }
            }

            // A change of BOL1 is detected by comparing current and original row versions before
            // base.Commit. The recount happens after the save because
            // UpdateActivityCountInDornenoLock counts rows in the database.
            bool bHandleExtern = false;
            if (DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]) != DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1", DataRowVersion.Original]))
            {
                bHandleExtern = true;
            }

            base.Commit();

            if (bHandleExtern && Handler != null)
            {
                this.UpdateActivityCountInDornenoLock(Handler.UserName);
            }


        }

        /// <summary>
        /// Saves through OGaltaNia.Commit only, bypassing this class's link, sibling and reminder
        /// logic. UpdateRelatedActivities uses it so that saving a sibling does not start another
        /// sibling pass.
        /// </summary>
        protected void BaseCommit()
        {
            base.Commit();
        }

        #endregion

        #region Link logging, handled on, status, action routines
        /// <summary>
        /// Returns itemkey of current activity book.
        /// </summary>
        /// <returns></returns>
        private string GetCurrentActivityBook()
        {
            // Key of the CONTAINER parent linked through BACTIVITY, i.e. the activity book.
            // Callers treat an empty result as no book.
            return Application.Item.FindParentItem(ItemKey, "CONTAINER", "BACTIVITY", string.Empty);
        }

        /// <summary>
        /// Returns itemkey of current user.
        /// </summary>
        /// <returns></returns>
        private string GetCurrentActivityUserKey()
        {
            // Key of the USRINFO parent linked through USERACT, i.e. the user the activity is
            // assigned to.
            return Application.Item.FindParentItem(ItemKey, "USRINFO", "USERACT", string.Empty);
        }

        /// <summary>
        /// Returns itemkey of current action.
        /// </summary>
        /// <returns></returns>
        private string GetCurrentActivityAction()
        {
            // Key of the ACTION parent linked through ACTIONACT. ActionItem, UpdateActivityLinks
            // and the profile check use it.
            return Application.Item.FindParentItem(ItemKey, "ACTION", "ACTIONACT", string.Empty);
        }

        /// <summary>
        /// Brings the activity's links in line with its edited fields by comparing each field's
        /// original and current row versions. The handler (TEXT8) drives the USERACT user link,
        /// status (MARK) and handler together choose the BACTIVITY book, and the action code
        /// (TEXT7) drives the ACTIONACT link. Nothing happens without a main item or for a standard
        /// route. Exceptions are traced.
        /// </summary>
        private bool UpdateActivityLinks()
        {
            try
            {
                if (MainItem != null && !MainItemIsStandardRoute)
                {
                    bool bUpdateHandlerItems = false;
                    DataColumn dataColumnDate2 = ItemDataRow.Table.Columns["DATE2"];

                    // A newly filled handled-on date (null originally, set now) sets status
                    // "Afgehandeld" and BOL2 "1". This happens before the status comparison below,
                    // so filling DATE2 alone counts as handling.
                    if (!ItemDataRow.IsNull(dataColumnDate2, DataRowVersion.Current) && ItemDataRow.IsNull(dataColumnDate2, DataRowVersion.Original))
                    {
                        ItemDataRow["MARK"] = "Afgehandeld";
                    }

                    if (!ItemDataRow.IsNull(dataColumnDate2, DataRowVersion.Current) && ItemDataRow.IsNull(dataColumnDate2, DataRowVersion.Original))
                    {
                        ItemDataRow["BOL2"] = "1";
                    }

                    string sOldHandlerName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8", DataRowVersion.Original]);
                    string sHandlerName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8", DataRowVersion.Current]);
                    // Handler names are compared case-insensitively, so a change in letter case
                    // alone is not a handler change.
                    bool bLinkHandlerChanged = string.Compare(sOldHandlerName, sHandlerName, true) != 0;
                    string sActionDescription = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Original]);
                    string sNewActionDescription = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Current]);

                    bool bActionChanged = string.Compare(sActionDescription, sNewActionDescription, true) != 0;
                    bool bForwarded = false;

                    // Both statuses go through TranslateStatus with "NL" before being compared,
                    // and the checks against "Afgehandeld" and "Wacht" below use the translated
                    // current status.
                    string sOldActivityStatus1 = Application.WorkFlow.TranslateStatus(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK", DataRowVersion.Original]), "NL");
                    string sActivityStatus1 = Application.WorkFlow.TranslateStatus(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["MARK", DataRowVersion.Current]), "NL");
                    bool bHandle = string.Compare(sOldActivityStatus1, sActivityStatus1, true) != 0;
                    if (bLinkHandlerChanged || bHandle)
                    {
                        string sCurBook = GetCurrentActivityBook();
                        // sUserName is the owner of the book the activity is in now. sHandler
                        // starts as that owner and becomes the new handler's user name when TEXT8
                        // changed.
                        string sUserName = Application.WorkFlow.GetActionBookUserName(sCurBook);

                        string sHandler = sUserName;
                        string sItemKey = Application.User.ItemKeyFromFullName(sHandlerName);
                        if (bLinkHandlerChanged)
                        {
                            // Clearing the cached handler makes Handler resolve the new TEXT8 name
                            // on its next read, for example in Commit's recount.
                            m_duHandler = null;
                            // unlink the current user
                            string sCurrentUserItemKey = this.GetCurrentActivityUserKey();
                            if (sCurrentUserItemKey.Length > 0)
                            {
                                UnlinkItemByKey(sCurrentUserItemKey, "USERACT", true);
                            }

                            // actually link the user
                            if (sItemKey.Length > 0)
                            {
                                // Linking the new user also copies that user's macro values into
                                // this activity. It marks handler items as updated, which later
                                // triggers the non-workflow mail when DATE3 is set.
                                LinkItemByKey(sItemKey, "USERACT", true);
                                bUpdateHandlerItems = true;
                                DornenoMacro dm = new DornenoMacro(Application);
                                OGaltaNiaUser itUser = new OGaltaNiaUser(sItemKey, Application);
                                dm.CopyMacroValues(itUser, this, true);
                            }

                            sHandler = Application.User.UserNameFromItemKey(sItemKey);
                            // The handler change is written to the memo whether or not the new
                            // name resolved to a user key.
                            Application.Item.WriteHandlerUpdateToMemo(sOldHandlerName, sHandlerName, this);
                            /*
                             * Als er een forward actie geweest is, en de activiteit ging over van user A (sOldHandlerName.Length > 0 && sItemKey.Length > 0) naar user B,
                             * dan moet er een activiteit gemaakt worden in de map 'forwarded action' van user A met als handler sOldHandlerName en als user b (sHandlerName).
                             * Deze nieuwe activiteit moet back forwarded 'readonly' worden
                             */
                            if (sCurrentUserItemKey.Length > 0 && sItemKey.Length > 0 && Application.Config.StoreForwardedActions)
                            {

                                // A forward copy is stored only when both an old and a new user
                                // link exist and the configuration asks for it. bForwarded then
                                // suppresses the action-code memo on this activity, because
                                // CreateForwardedAction writes that memo on the copy when TEXT7
                                // changed.
                                CreateForwardedAction(sOldHandlerName, sUserName, sCurrentUserItemKey, sHandlerName);
                                bForwarded = true;
                            }

                        }

                        // if handler is empty, there may be an actual present handler who rejected the actietype
                        if (sHandlerName.Length == 0 && string.Compare(sActivityStatus1, "Wacht", true) == 0)
                        {
                            // An empty handler with status "Wacht" is taken over by the current
                            // application user, by user name in sHandler and by full name in
                            // TEXT8.
                            sHandler = Application.User.UserName;
                            ItemDataRow["TEXT8"] = Application.User.FullName;
                        }

                        // The target book depends on handler and status. The activity moves only
                        // when the target differs from the current book, and either side may be
                        // empty; with no current book, for example, it is only linked.
                        string sToBook = Application.WorkFlow.GetActionBookKey(sHandler, sActivityStatus1);
                        if (string.Compare(sCurBook, sToBook) != 0)
                        {
                            if (sCurBook.Length > 0)
                                UnlinkItemByKey(sCurBook, "BACTIVITY", true);

                            if (sToBook.Length > 0)
                                LinkItemByKey(sToBook, "BACTIVITY", true);
                        }

                        // On a status change to "Afgehandeld", the handled-by memo is written for
                        // the new user link (if any), and Handle fills an empty DATE2 and sets
                        // BOL1 to "0". Any other status change reopens the activity by clearing
                        // DATE2 and marks handler items updated.
                        if (bHandle)
                        {
                            if (string.Compare(sActivityStatus1, "Afgehandeld", true) == 0)
                            {
                                // overwrite de memo met de laatste afhandelstatus
                                if (sItemKey.Length > 0)
                                    Application.Item.UpdateHandledByInMemo(sItemKey, sActivityStatus1, this);

                                Handle();
                            }
                            else
                            {
                                if (!ItemDataRow.IsNull("DATE2"))
                                    ItemDataRow["DATE2"] = DBNull.Value;

                                bUpdateHandlerItems = true;
                            }
                        }

                        // When the activity ends up with a user other than the book's owner, both
                        // users' active-box counts are recomputed.
                        if (string.Compare(sUserName, sHandler, true) != 0)
                        {
                            // update activity count for active box
                            this.UpdateActivityCountInDornenoLock(sUserName);
                            this.UpdateActivityCountInDornenoLock(sHandler);
                        }
                    }

                    // link a new action if it is modified
                    if (bActionChanged)
                    {
                        // The old action link is removed in any case, and a new one is added only
                        // if TEXT7 resolves to an action for the main item type.
                        string sCurActlnkey = GetCurrentActivityAction();
                        IGaltaNiaAction iAction = GetAction(sNewActionDescription, MainItemType);
                        if (sCurActlnkey.Length > 0)
                            UnlinkItemByKey(sCurActlnkey, "ACTIONACT", true);

                        if (iAction != null)
                            LinkItemByKey(iAction.ItemKey, "ACTIONACT", true);

                        // check profiles
                        string sNewProfileKey = Application.WorkFlow.GetProfileFromActionCodeKey(iAction != null ? iAction.ItemKey : string.Empty);
                        string sOldProfileKey = Application.WorkFlow.GetProfileFromActionCodeKey(sCurActlnkey);

                        // Macros from the main item are re-evaluated only when the old and new
                        // actions map to different profiles.
                        if (string.Compare(sNewProfileKey, sOldProfileKey) != 0)
                        {
                            EvaluateMacros();
                        }

                        if (!bForwarded)
                        {
                            Application.Item.UpdateActionCodeInMemo(sActionDescription, sNewActionDescription, this);
                        }
                    }

                    // send email from non-wf action is required
                    if (bUpdateHandlerItems && !ItemDataRow.IsNull("DATE3"))
                    {
                        // The non-workflow mail goes out after a new user link or a reopening
                        // status change, and only when the activity has an opened-on date (DATE3).
                        Application.Email.SendNonWFActivity(this);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Saves a handled, read-only copy of this activity in the previous user's AB_FORWARDED_
        /// book, creating that book through InitForwardActionBook when missing. The copy is flagged
        /// CreatedFromForwardedAction, so its own NewItem and Commit skip link and sibling
        /// processing, and it is linked to the forwarded book explicitly. MEMO, MARK and TEXT8 are
        /// copied before MARK and TEXT8 are overwritten. Exceptions are traced, and a failure
        /// before Commit leaves the copy unsaved.
        /// </summary>
        private void CreateForwardedAction(string sOldFullName, string sOldUserName, string sOldUserItemKey, string sNewFullName)
        {
            try
            {
                // The book key is "AB_FORWARDED_" plus ToUserKey18 of the current book owner's
                // user name.
                string sForwardedBookItemKey = "AB_FORWARDED_" + DornenoUser.ToUserKey18(sOldUserName);

                if (!Application.Item.ItemExists(sForwardedBookItemKey))
                {
                    // if the activity book for forwards is nonexistent, create it
                    IGaltaNiaUser iUser = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sOldUserItemKey, Application, "USRINFO") as IGaltaNiaUser;
                    iUser.InitForwardActionBook();
                }

                IGaltaNiaActivity iNewAction = GaltaNia.GaltaNia.GetIGaltaNiaFromType("ACTIVITY") as IGaltaNiaActivity;
                iNewAction.Application = Application;
                // avoid doing wf stuff
                iNewAction.CreatedFromForwardedAction = true;

                // create a new readonly activity
                iNewAction.NewItem(ParentItem, "ACTIVITY");

                // these fields should copied BEFORE modifying the others
                iNewAction.CopyFieldsFromSource(this, "MEMO|MARK|TEXT8");

                // PROCESSED gets the character 'Y' when the application user's language is "EN"
                // (any case) and 'J' otherwise.
                iNewAction.ItemDataRow["PROCESSED"] = string.Compare(Application.User.Language, "EN", true) == 0 ? 'Y' : 'J';
                iNewAction.ItemDataRow["MARK"] = "Afgehandeld";
                iNewAction.ItemDataRow["TEXT8"] = sOldFullName;
                // The copy is marked handled now, with BOL1 "0" and this activity's action code,
                // and carries the old handler's full name.
                iNewAction.ItemDataRow["DATE2"] = DateTime.Now;
                iNewAction.ItemDataRow["BOL1"] = "0";
                iNewAction.ItemDataRow["TEXT7"] = ItemDataRow["TEXT7"];

                iNewAction.LinkItemByKey(sForwardedBookItemKey, "BACTIVITY", true);
                Application.Item.WriteHandlerUpdateToMemo(sOldFullName, sNewFullName, iNewAction);

                if (ItemFieldChanged("TEXT7"))
                    Application.Item.UpdateActionCodeInMemo(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Original]), DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Current]), iNewAction);

                iNewAction.Commit();
                iNewAction.CreatedFromForwardedAction = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Counts the activities in the user's "AB_ACTIVE_" book whose BOL1 is not '1' (null counts
        /// as not '1'), ignoring deleted items and relations. It writes that number into the
        /// DORNENO_LOCK row for that book and this item type. The count reads the database, so it
        /// reflects what is stored. An empty name does nothing, and failures are traced.
        /// </summary>
        private void UpdateActivityCountInDornenoLock(string sHandlerName)
        {
            try
            {
                if (sHandlerName.Length > 0)
                {
                    string sSql = "SELECT COUNT(ITEM_KEY) AS RECORDCOUNT FROM ITEM, ITEMREL WHERE PARENT_KEY=" + Application.DataConn.SqlEncode("AB_ACTIVE_" + sHandlerName) +
                        " AND CHILD_TYPE = 'ACTIVITY' AND ITEMREL_DELETED IS NULL AND CHILD_KEY=ITEM_KEY AND ITEM_DELETED IS NULL AND (BOL1 <> '1' OR BOL1 IS NULL)";

                    // count the activities
                    int iCount = Application.DataConn.SqlFirstNum(sSql, Index.ParentKey);
                    sSql = "UPDATE DORNENO_LOCK SET RECORDCOUNT=" + iCount.ToString() + " WHERE ITEM_KEY=" + Application.DataConn.SqlEncode("AB_ACTIVE_" + sHandlerName) +
                        " AND CHILD_TYPE=" + Application.DataConn.SqlEncode(ItemType);

                    Application.DataConn.SqlExec(sSql);

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Handled activity.
        /// </summary>
        private void Handle()
        {
            // An existing handled-on date is kept; only an empty one is set to now.
            if (ItemDataRow.IsNull("DATE2"))
                ItemDataRow["DATE2"] = DateTime.Now;

            ItemDataRow["BOL1"] = "0";		// is opgepakt?
        }

        /// <summary>
        /// Assign activity to the current top book of the document in workflow.
        /// </summary>
        /// <returns></returns>
        private void UpdateRelatedActivities()
        {
            // Walks the activities related to the main item in SEQUENCE order and writes the main
            // item's reference into each one's TEXT9. Each unhandled activity up to and including
            // the first with a non-parallel action gets BOL1 "0" and is opened if it has no DATE3:
            // DATE3 is set to now, BOL2 to "0" and a mail is sent. Later unhandled activities get
            // BOL1 "1". Changed siblings are saved with BaseCommit, and this activity is saved by
            // the surrounding commit.
            if (MainItem != null && MainItemType.Length > 0)
            {
                string sActItemReference = MainItem.GetActItemReference();

                // alle relaties met activiteiten ophalen
                string sRelType = Application.Item.GetRelType(MainItemType, "ACTIVITY");

                GetRelItemKeysParameters parm = new GetRelItemKeysParameters();
                parm.OrderBy = "SEQUENCE";
                string[] sRelItemKeys = MainItem.GetRelItemKeys("ACTIVITY", sRelType, true, parm);

                // mark complete item as processed
                bool bAllPreviousActivitiesAreHandled = false;
                // bProcessAll stays true only if every unhandled activity has a resolvable action
                // that is Explanatory; the main item is then marked processed. Handled activities
                // do not affect it, so an empty but non-null list also marks the main item
                // processed.
                bool bProcessAll = true;

                // paralelle en handled activiteiten moeten ook bijgewerkt worden
                if (sRelItemKeys != null)
                {
                    for (int ix = 0; ix < sRelItemKeys.Length; ix++)
                    {
                        // Exceptions are caught per activity, so one failing sibling does not stop
                        // the pass. The processed decision uses whatever the loop reached.
                        try
                        {
                            bool bSaveActivity = false;
                            IGaltaNiaActivity iActivity;

                            // This activity is used as it is rather than reloaded, so its pending
                            // edits take part and it is not saved inside the loop.
                            bool isMe = string.Compare(sRelItemKeys[ix], ItemKey) == 0;
                            if (isMe)
                            {
                                iActivity = this;
                            }
                            else
                            {
                                iActivity = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRelItemKeys[ix], Application, "ACTIVITY") as IGaltaNiaActivity;
                            }

                            if (SetDataRowValue(iActivity.ItemDataRow, "TEXT9", sActItemReference))
                                bSaveActivity = true;

                            if (string.Compare(Application.Item.TranslateActivityStatus(DornenoGlobal.ConvertNullAndTrim(iActivity.ItemDataRow["MARK"])), "Afgehandeld", true) != 0)
                            {
                                // get previous version, as this is overwritten to the new value
                                bool bOldExternal = DornenoGlobal.ConvertNullToBool(iActivity.ItemDataRow["BOL2"]);

                                // BOL2 was read before this point because opening the activity
                                // overwrites it.
                                string sActBOL1 = bAllPreviousActivitiesAreHandled ? "1" : "0";
                                if (SetDataRowValue(iActivity.ItemDataRow, "BOL1", sActBOL1))
                                    bSaveActivity = true;


                                if (bAllPreviousActivitiesAreHandled)
                                {
                                    // For a blocked activity, DATE3 is cleared unless its previous
                                    // BOL2 was set, and DATE4 is cleared in any case. Both happen
                                    // only while the activity being committed has no handled-on
                                    // date.
                                    if (ItemDataRow.IsNull("DATE2"))
                                    {
                                        if (!bOldExternal && SetDataRowValue(iActivity.ItemDataRow, "DATE3", DBNull.Value))
                                            bSaveActivity = true;

                                        if (SetDataRowValue(iActivity.ItemDataRow, "DATE4", DBNull.Value))
                                            bSaveActivity = true;
                                    }
                                }
                                else if (iActivity.ItemDataRow.IsNull("DATE3"))
                                {
                                    // mark this first not-processed activity as opened for processing
                                    iActivity.ItemDataRow["DATE3"] = DateTime.Now;
                                    iActivity.ItemDataRow["BOL2"] = "0";		// set this to false to highlight it for handling
                                    bOldExternal = false;

                                    bSaveActivity = true;

                                    Application.Email.SendNonWFActivity(iActivity);
                                }

                                // nu kijken we naar de actielijn
                                string sActionDescription = DornenoGlobal.ConvertNullAndTrim(iActivity.ItemDataRow["TEXT7"]);
                                // The action is resolved from the activity's own code; an unknown
                                // code keeps the main item from being marked processed.
                                IGaltaNiaAction actItem = GetAction(sActionDescription, MainItemType);
                                if (actItem == null)
                                {
                                    bProcessAll = false;
                                }
                                else
                                {
                                    if (!actItem.Explanatory)
                                    {
                                        // we gaan op zoek naar niet-afgehandelde actie
                                        bProcessAll = false;
                                    }

                                    // Once a non-parallel action is seen,
                                    // bAllPreviousActivitiesAreHandled stays true for every later
                                    // activity in SEQUENCE order, so those unhandled later
                                    // activities get BOL1 = "1".
                                    if (actItem.UseWorkflow != ActionExecutionType.Parallel)
                                    {
                                        bAllPreviousActivitiesAreHandled = true;
                                    }

                                    // DATE4 is computed only for an opened activity without a due
                                    // date whose action has a positive DueTerm, is not Explanatory
                                    // and has a RappelSetting other than "N". DueTerm holds days
                                    // plus a fraction. For example, 2.5 gives 2 days and (0.5 /
                                    // 0.04) truncated to 12 hours, with the days counted as
                                    // workdays when the action says so.
                                    if (!iActivity.ItemDataRow.IsNull("DATE3") && iActivity.ItemDataRow.IsNull("DATE1") && actItem.DueTerm > 0 && !actItem.Explanatory && string.Compare(actItem.RappelSetting, "N", true) != 0)
                                    {
                                        // remind someone if due date was not set

                                        // calculate due date time
                                        DateTime dtDue = DornenoGlobal.ConvertNullToDate(iActivity.ItemDataRow["DATE3"]);
                                        int iDays = (int)actItem.DueTerm;
                                        int iHours = (int)((actItem.DueTerm - iDays) / 0.04);
                                        DateTime dtDue2 = actItem.CalculateInWorkdays ? DornenoGlobal.AddWorkdays(dtDue, iDays) : dtDue.AddDays(iDays);
                                        dtDue2 = dtDue2.AddHours(iHours);

                                        if (SetDataRowValue(iActivity.ItemDataRow, "DATE4", dtDue2))
                                            bSaveActivity = true;
                                    }
                                }
                            }

                            // Only changed siblings are saved, through BaseCommit so their Commit
                            // does not start another pass. The active-box count is then recomputed
                            // for this activity's handler.
                            if (bSaveActivity && !isMe)
                            {
                                // do not use Application.Item.CommitItematTimeX(iActivity, ...) because of workflow
                                ((OGaltaNiaActivity)iActivity).BaseCommit();

                                if (Handler != null)
                                    UpdateActivityCountInDornenoLock(Handler.UserName);
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.Write(ex);
                        }
                    }

                    if (bProcessAll)
                    {
                        MainItem.SetItemAsProcessed(true);
                    }
                }
            }
        }

        private bool SetDataRowValue(DataRow dr, string sField, object oValue)
        {
            // Always writes oValue, and reports whether its trimmed string form differs from the
            // old value so callers save only on a real change. For example, writing "0" over "0"
            // returns false. The comparison is case-sensitive.
            bool bChanged = string.Compare(DornenoGlobal.ConvertNullAndTrim(dr[sField]), DornenoGlobal.ConvertNullAndTrim(oValue)) != 0;
            dr[sField] = oValue;
            return bChanged;
        }

        private DornenoUser Handler
        {
            get
            {
                // Resolved lazily from the TEXT8 full name. It stays null while no user matches,
                // and the lookup repeats on the next read.
                if (m_duHandler == null && ItemDataRow != null)
                {
                    m_duHandler = DornenoUser.GetUserFromFullName(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"]), Application);
                }

                return m_duHandler;
            }
        }

        private bool MainItemIsStandardRoute
        {
            get
            {
                // True when the main item's type is exactly "STDROUTE". An exception during the
                // lookup is traced and counts as false.
                try
                {
                    return MainItem != null && string.Compare(MainItem.ItemType, "STDROUTE") == 0;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }

                return false;
            }
        }

        private IGaltaNiaAction GetAction(string sActionDescription, string sMainItemType)
        {
            // Splits the GetActionInfo result for the code and main item type on '|'. With more
            // than five parts, the action whose key is the first part is loaded; otherwise null is
            // returned.
            string[] sActionInfo = Application.Item.GetActionInfo(sActionDescription, sMainItemType).Split('|');
            if (sActionInfo.Length > 5)
            {
                return GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sActionInfo[0], Application, "ACTION") as IGaltaNiaAction;
            }
            else
            {
                return null;
            }

        }
        #endregion

        protected override void ProcessDefaultField(DornenoField field, ref string sFieldsNotToBeCopied, string sParentKey, bool bCopyFrom)
        {
            // Applies the base default with ParentItem in place of the passed sParentKey.
            // Non-macro defaults for COMPANY and SUBJECT1 are replaced with the parent's own
            // values from QueryField. A macro default sets the pending-notification flag when
            // "TEXT8" is found in sFieldsNotToBeCopied at an index above zero.
            base.ProcessDefaultField(field, ref sFieldsNotToBeCopied, ParentItem, bCopyFrom);

            if (!field.DefaultIsMacro && "|COMPANY|SUBJECT1|".IndexOf("|" + field.Field + "|") > -1)
                ItemDataRow[field.Field] = Application.Item.QueryField(field.Field, ParentItem);

            if (!m_bSendNotification && field.DefaultIsMacro && sFieldsNotToBeCopied.IndexOf("TEXT8") > 0)
                m_bSendNotification = true;
        }

        protected override bool FetchItemData()
        {
            // After the base load, the cached main item type is cleared and an empty DATE1 on an
            // open activity is filled from GetDueDate. AcceptChanges then makes that computed date
            // the original value, so the row is not seen as modified and Commit's due-date
            // comparison finds no change.
            if (base.FetchItemData())
            {
                m_sMainItemType = string.Empty;

                if (ItemDataRow.IsNull("DATE1") && !IsHandled)
                {
                    DateTime dtDue = GetDueDate();
                    if (dtDue != DateTime.MinValue)
                    {
                        ItemDataRow["DATE1"] = dtDue;
                        ItemDataRow.AcceptChanges();
                    }
                }

                return true;
            }

            return false;
        }

        public override void Reset()
        {
            // Clears the cached main item type and the handler-or-delegated answer after the base
            // reset, so both are worked out again.
            base.Reset();
            m_sMainItemType = string.Empty;
            m_iUserIsHandlerOrDelegated = -1;
        }

        public override string ItemProfileKey
        {
            get
            {
                // The cached profile key is dropped whenever TEXT7 differs from its original
                // version. The key is the seventh '|'-separated part of GetActionInfo for the code
                // and main item type, or "ACTIVITYDEF" when there are fewer parts or that part is
                // empty.
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Original]), DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Current])) != 0)
                {
                    m_sItemProfileKey = string.Empty;
                }

                if (m_sItemProfileKey.Length == 0)
                {
                    string sActionDescription = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]);
                    string[] sActionInfo = Application.Item.GetActionInfo(sActionDescription, MainItemType).Split('|');
                    if (sActionInfo.Length > 6 && sActionInfo[6].Length > 0)
                    {
                        m_sItemProfileKey = sActionInfo[6];
                    }
                    if (m_sItemProfileKey.Length == 0)
                    {
                        m_sItemProfileKey = "ACTIVITYDEF";
                    }
                }

                return m_sItemProfileKey;
            }
        }

        internal void EvaluateMacros()
        {
            // Copies macro values from the main item into this activity. It is called when a new
            // action code maps to a different profile, and failures are only traced.
            try
            {
                DornenoMacro dm = new DornenoMacro(this.Application);
                dm.CopyMacroValues(MainItem, this);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        public override void DeleteItem()
        {
            // Deletes with one timestamp shared by the base delete and the action-book lock
            // update. It then reruns the sibling pass so the main item's remaining activities are
            // opened or blocked again, and the main item may be marked processed.
            try
            {
                DateTime dtNow = DateTime.Now;
                base.DeleteItem(dtNow);
                Application.Lock.UpdateActionBookLockOnDelete(Application.DataConn.SqlEncode(ItemKey), ItemType, dtNow);
                UpdateRelatedActivities();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #region Public properties

        public bool CreatedFromForwardedAction
        {
            // Set by CreateForwardedAction on the copy it creates and reset after that copy is
            // committed.
            set { m_bCreatedFromForwardedActivity = value; }
            get { return m_bCreatedFromForwardedActivity; }
        }

        public bool AddingStandardRoute
        {
            set { m_bAddingStandardRoute = value; }
            get { return m_bAddingStandardRoute; }
        }

        #endregion

    }
}
