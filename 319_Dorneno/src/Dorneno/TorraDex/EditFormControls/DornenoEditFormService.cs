/*
 * Serves the edit form's server calls: each public method takes keys, XML or JSON from the client
 * and returns a plain string (often pipe-delimited, with "OK" or "FAILED" as markers), a bool or a
 * count. Most entry points first require an authenticated principal. They then either pass the
 * call to an EditFormServiceClient, to the app's EditFormService or to CommonShared, or load items
 * through GaltaNia.GetIGaltaNiaFromKey, check rights, change the items and Commit them. The lazily
 * obtained App is shared by all methods of one instance. InsufficientRights writes a display
 * message into an instance field, which the move handler later adds to its reply. Previous/next
 * browsing keeps a per-list array of item keys in the ASP.NET session and trims it as keys turn
 * out to be unlinked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoAppAssist;
using System.Security.Principal;

using IGaltaNia = Dorneno.GaltaNia.IGaltaNia;
using IGaltaNiaFolder = Dorneno.GaltaNia.IGaltaNiaFolder;
using IGaltaNiaContainer = Dorneno.GaltaNia.IGaltaNiaContainer;
using IGaltaNiaDocument = Dorneno.GaltaNia.IGaltaNiaDocument;
using IGaltaNiaAddress = Dorneno.GaltaNia.IGaltaNiaAddress;
using IGaltaNiaTable = Dorneno.GaltaNia.IGaltaNiaTable;
using IGaltaNiaBlob = Dorneno.GaltaNia.IGaltaNiaBlob;
using IGaltaNiaActivity = Dorneno.GaltaNia.IGaltaNiaActivity;
using GetRelItemKeysParameters = Dorneno.GaltaNia.GetRelItemKeysParameters;
using IGaltaNiaRelExtension = Dorneno.GaltaNia.IGaltaNiaRelExtension;
using IGaltaNiaWFLinkInstance = Dorneno.GaltaNia.IGaltaNiaWFLinkInstance;
using IGaltaNiaDecisionLinkInstance = Dorneno.GaltaNia.IGaltaNiaDecisionLinkInstance;
using IGaltaNiaRole = Dorneno.GaltaNia.IGaltaNiaRole;
using IDornenoCheckInstance = Dorneno.EvdaBex.IDornenoCheckInstance;
using IGaltaNiaDecisionChapter = Dorneno.GaltaNia.IGaltaNiaDecisionChapter;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;

using Newtonsoft.Json;
using Dorneno.WOPI.Converter;
using Dorneno.WOPI.Library;
using Dorneno.GaltaNia;


namespace Dorneno.TorraDex.EditFormControls
{
    using GaltaNia = Dorneno.GaltaNia.GaltaNia;

    /// <summary>
    /// One instance is bound to one principal and caches one App, so several calls on the same
    /// instance share that App's Config, including the DisableAutomaticWorkflow flag that some
    /// methods reset. Exceptions are caught and traced in most methods, and the caller gets a
    /// marker string. Methods without a try block (for example the memo and chapter savers,
    /// ShowPaperclipForTab, HandleActivities and BrowseScan) let exceptions reach the caller.
    /// </summary>
    public class DornenoEditFormService
    {
        /// <summary>
        /// Set only by the constructor. When it is null or not authenticated, most public methods
        /// return string.Empty, false or 0 before they touch the App, so an anonymous call never
        /// reads or changes item data.
        /// </summary>
        private System.Security.Principal.IPrincipal m_User;
        /// <summary>
        /// Filled on first read of the DornenoApp property. A few methods read m_App directly (load
        /// strings, user name, item relation checks); each of them reads DornenoApp earlier in the
        /// same call, which is what makes m_App non-null at that point.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;

        /// <summary>
        /// Used by WebSvcLinkTemplateAction. A document already flagged PROCESSED still counts as
        /// editable by its creator when ITEM_CREATED lies at most this many minutes in the past.
        /// For example, created 40 seconds ago gives 0.67 minutes, which passes; created 2 minutes
        /// ago does not.
        /// </summary>
        private const double HANDLED_MAXTIMETOSKIPRIGHTSCHECK = 1.0d; // minutes

        /// <summary>
        /// Display text for a rights failure. Each call of InsufficientRights clears it and then
        /// fills it through an out parameter, so it always holds the text of the most recent rights
        /// failure on this instance. WebSvcHandleMoveAction appends it to its "FAILED" reply.
        /// </summary>
        private string m_sDisplayInsufficentRight = string.Empty;


        /// <summary>
        /// Only stores the principal; no App or HttpContext access happens until a method runs, so
        /// construction cannot fail on a missing request context.
        /// </summary>
        public DornenoEditFormService(System.Security.Principal.IPrincipal oUser)
        {
            m_User = oUser;
        }


        /// <summary>
        /// Logs a localized message when the principal is missing but still returns null, so every
        /// caller must do its own null and IsAuthenticated test. The try block keeps a failure
        /// while loading that message from escaping.
        /// </summary>
        private IPrincipal User
        {
            get
            {
                try
                {
                    // Loading the message reads DornenoApp, so even the null-principal path
                    // creates m_App and writes the client IP into its Config.
                    if (m_User == null)
                        Trace.WriteLine(DornenoApp.LoadString("INSUFFICIENTRIGHTS_USERNOTSET"));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return m_User;
            }
        }

        /// <summary>
        /// On first read takes CommonShared.DornenoApp and stores the remote IP of
        /// HttpContext.Current in its Config.ClientIP; later reads return the cached object without
        /// touching the request again. The first read therefore needs a current HTTP context.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                if (m_App == null)
                {
                    m_App = CommonShared.DornenoApp;
                    m_App.Config.ClientIP = Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(HttpContext.Current);
                }
                return m_App;
            }
        }

        #region Edit Form Handlers


        /// <summary>
        /// Returns the lookup result from PostCode.FindPostalCode only when the postcode feature is
        /// enabled in Config; otherwise it traces a rights message and returns string.Empty, the
        /// same value an unauthenticated caller gets.
        /// </summary>
        public string WebSvcPostalCodeLookup(string sPostalCode, string sMailAddress)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            if (this.DornenoApp.Config.PostCodeEnabled())
            {
                Dorneno.DornenoApp.PostCode postCode = new Dorneno.DornenoApp.PostCode(this.DornenoApp);
                return postCode.FindPostalCode(sPostalCode, sMailAddress);
            }
            else
            {
                // The trace text is built from the INSUFFICIENTRIGHTS format with the user name,
                // this method's name and the licence reason text; nothing of it reaches the
                // client.
                Trace.WriteLine(string.Format(this.DornenoApp.LoadString("INSUFFICIENTRIGHTS"), this.DornenoApp.User.UserName, "WebSvcPostalCodeLookup"
                    , this.DornenoApp.LoadString("POSTALCODELICENSEISNOTENABLED")));
            }

            return string.Empty;
        }

        /// <summary>
        /// Valideert de ingegeven data EN bewaard deze.
        /// </summary>
        /// <param name="sEditFormAction">Action Query string</param>
        /// <param name="sXmlItemData">De te bewaren gegevens in xml-formaat</param>
        /// <returns>De t.n.z. de error description of een lege string</returns>


        public string WebSvcValidateAndSaveEditFormData(string sEditFormAction, string sXmlItemData)
        {
            // Unauthenticated callers get string.Empty, which is also the reply for a successful
            // save with no validation errors, so the client cannot tell these two apart by the
            // result alone.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Stays empty when the action has no query string, no item key can be resolved, or the
            // posted key does not match the form's target; in those cases nothing is saved and no
            // error text is returned.
            string sRes = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sEditFormAction))
                {
                    // Parsed up front so the posted item element can be compared with the key
                    // taken from the action URL before anything is saved.
                    XmlDocument xdItemDataDoc = this.CreateItemDataXmlDocument(sXmlItemData);
                    int iQueryStrLoc = sEditFormAction.IndexOf('?');
                    // Requires a '?' that is not the last character. For "Item.aspx?" the index is
                    // 9 and the length is 10, so 9 < 9 fails and the method returns an empty
                    // string without saving.
                    if (iQueryStrLoc >= 0 && iQueryStrLoc < sEditFormAction.Length - 1)
                    {
                        System.Collections.Specialized.NameValueCollection qs =
                           System.Web.HttpUtility.ParseQueryString(sEditFormAction.Substring(iQueryStrLoc + 1));
                        // "I" carries the target item key, possibly followed by "|" and more data;
                        // when it is absent the barcode parameter is tried instead.
                        string sItemKey = qs["I"];

                        if (string.IsNullOrEmpty(sItemKey))
                        {
                            // The barcode is trimmed and looked up. If no item has that barcode,
                            // sItemKey stays null or empty and the check below skips the save.
                            string sBarcode = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(qs["BRC"]);
                            string sFoundItemKey;
                            string sName;
                            if (this.DornenoApp.Item.FindItemByBarcode(sBarcode, out sFoundItemKey, out sName, false))
                            {
                                sItemKey = sFoundItemKey;
                            }
                        }
                        else
                        {
                            // Only the part before the first pipe is kept; for example "K12|3"
                            // becomes "K12".
                            sItemKey = sItemKey.Split(new char[] { '|' })[0];
                        }

                        if (!string.IsNullOrEmpty(sItemKey))
                        {
                            // The first child of the parsed document is taken as the item element;
                            // without a "key" attribute nothing is saved.
                            XmlNode xnItem = xdItemDataDoc.ChildNodes[0];
                            if (xnItem != null && xnItem.Attributes.Count > 0 && xnItem.Attributes["key"] != null)
                            {
                                string sItemDataKey = xnItem.Attributes["key"].Value;
                                // Cut only when the pipe is not the first character: "W7|1"
                                // becomes "W7", while "|W7" stays unchanged.
                                if (!string.IsNullOrEmpty(sItemDataKey) && sItemDataKey.IndexOf('|') > 0)
                                    sItemDataKey = sItemDataKey.Split(new char[] { '|' })[0];

                                //若 AdminData.aspx?I=<BOOKKEY> 且 <item_data>.key 代表已存在之工作區，則由<item_Data>.key取代Querystring.i
                                if (sEditFormAction.ToLower().IndexOf("admindata.aspx") >= 0
                                    && string.Compare(sItemKey, this.DornenoApp.Item.GetItemParent(sItemDataKey)) == 0)
                                {
                                    // GetItemParent returns the parent of the posted key and an
                                    // ordinal comparison against the URL key decides. For example,
                                    // I=B1 with a posted key W7 whose parent is B1 makes W7 the
                                    // save target, so the final equality test passes.
                                    sItemKey = sItemDataKey;
                                }

                                //Als Metadata.aspx?I=<AGENDAPUNTKEY> en <item_data>.key is Metadata bij de agendapunt dan Metadata.aspx?I=<agendapuntkey>
                                if (sEditFormAction.ToLower().IndexOf("metadata.aspx") >= 0)
                                {
                                    GaltaNia.GetIGaltaNiaFromKey(sItemDataKey, this.DornenoApp, "BOOKDATA");
                                    // When the URL item is linked to the posted item under a
                                    // CONTAINER to BOOKDATA relation, the posted metadata item
                                    // becomes the save target.
                                    if (this.DornenoApp.Item.ItemRelExists(sItemKey, sItemDataKey, "CONTAINER", "BOOKDATA"))
                                    {
                                        sItemKey = sItemDataKey;
                                    }
                                }

                                // Ordinal, case-sensitive comparison. Only a posted item that
                                // matches the (possibly replaced) URL target is saved; any other
                                // posted key leaves sRes empty, so data for a different item is
                                // never written through this form action.
                                if (string.Compare(sItemDataKey, sItemKey) == 0)
                                {
                                    // May return null; the file URL then stays empty and the save
                                    // through the service client still runs.
                                    IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                                    string sFileUrl = string.Empty;
                                    if (diItem != null)
                                    {

                                        // BlobKey and FileCount come from attributes on the posted
                                        // item element. A missing FileCount defaults to "0", which
                                        // skips building a signing URL.
                                        string sFile = DornenoGlobal.GetAttributeValueFromNode(xnItem, "BlobKey", string.Empty);
                                        int iFileCount = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValueFromNode(xnItem, "FileCount", "0"));
                                        // Only workflow link instances get a file URL, and only
                                        // when they do not show the authentication window and at
                                        // least one file was posted.
                                        if (diItem is IGaltaNiaWFLinkInstance)
                                        {
                                            IGaltaNiaWFLinkInstance wf = (IGaltaNiaWFLinkInstance)diItem;
                                            if (!wf.ShowAuthenticationWindows && iFileCount > 0)
                                            {
                                                // The open mode is VerifyJoinNow unless the
                                                // lower-cased action contains the page name tested
                                                // here, in which case NotVerifyJoinNow is used. The
                                                // resulting URL is handed to the service together
                                                // with the data.
                                                sFileUrl = CommonShared.GetOpenFileRefForWFLinkInstanceSign(wf, iFileCount, sFile
                                                    , ((sEditFormAction.ToLower().IndexOf("decospendingitem.aspx") < 0) ? CommonShared.OpenFileMode.VerifyJoinNow
                                                        : CommonShared.OpenFileMode.NotVerifyJoinNow));
                                            }
                                        }
                                    }

                                    // A new client is created and disposed for each call; the save
                                    // and the XMP update below both run while it is still open.
                                    using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                                    {
                                        // The service returns the validation error text, or an
                                        // empty string when the data was accepted and stored.
                                        sRes = service.ValidateAndSaveEditFormData(sEditFormAction, sXmlItemData, sItemKey, sFileUrl);

                                        // Runs after the save so the item's XMP metadata reflects
                                        // the stored values. It receives diItem even when that is
                                        // null.
                                        CommonShared.UpdateXmpFromItem(diItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the localized ERROR_VALIDATEANDSAVEEDITFORMDATA text is
                // returned, so unlike the silent mismatch case the client sees that the save
                // failed.
                Trace.Write(ex);
                if (this.DornenoApp != null)
                    sRes = this.DornenoApp.LoadString("ERROR_VALIDATEANDSAVEEDITFORMDATA");
            }

            // Every path past the authentication test ends here, including exceptions, so the
            // App's automatic-workflow switch is false whenever this method returns.
            if (this.DornenoApp != null)
                this.DornenoApp.Config.DisableAutomaticWorkflow = false;
            return sRes;
        }


        /// <summary>
        /// Bulk counterpart of the single-item save: it checks the action for a query string and
        /// passes the raw action, the raw XML and the "I" value to the app's EditFormService.
        /// Exceptions are traced and an empty string is returned, without an error text.
        /// </summary>
        public string WebSvcValidateBulkFormData(string sBulkFormAction, string sXmlItemData)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(sBulkFormAction))
                {
                    CreateItemDataXmlDocument(sXmlItemData);
                    // Same test as in the single-item save: a missing '?' or a '?' as last
                    // character leaves sRes empty.
                    int iQueryStrLoc = sBulkFormAction.IndexOf('?');

                    if (iQueryStrLoc >= 0 && iQueryStrLoc < sBulkFormAction.Length - 1)
                    {
                        System.Collections.Specialized.NameValueCollection qs =
                            System.Web.HttpUtility.ParseQueryString(sBulkFormAction.Substring(iQueryStrLoc + 1));
                        // Unlike the single-item save, the "I" value is passed on as it stands,
                        // including any pipe suffix, and no barcode fallback is tried.
                        string sSelectedItem = qs["I"];

                        sRes = this.DornenoApp.EditFormService.WebSvcValidateBulkFormData(sBulkFormAction, sXmlItemData, sSelectedItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Update the linked tab in the Edit Form
        /// </summary>
        /// <param name="sSelectionItem">Not used</param>
        /// <param name="sSourceItem">main tab itemKey from Edit Form (samplex or route)</param>
        /// <param name="sItemType">Type of related tab</param>
        /// <param name="sRelTypeKey">Relation type</param>
        /// <param name="bIsParent">main item is parent of related item</param>
        /// <param name="sActiveTab">If not empty, notify load of specified tab after action</param>
        /// <returns>OK if successful</returns>


        public string WebSvcHandleLinkAction(string sSelectionItem, string sSourceItem, string sItemType,
            string sRelTypeKey, bool bIsParent, string sActiveTab)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // "FAILED" remains the reply when the client throws; the bare catch records nothing in
            // the trace.
            string sRes = "FAILED";

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // The service updates the related tab and the relation; sActiveTab is passed
                    // through so it can report the tab to reload.
                    sRes = service.HandleLinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent, sActiveTab);
                }

            }
            catch
            {
            }

            return sRes;
        }

        public string WebSvcHandleSymLinkAction(string sSourceItem, string sTargetItem, string sEditFormAction)
        {

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Same pattern as the link handler: "FAILED" on any exception, with no trace entry.
            string sRes = "FAILED";

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.HandleSymLinkAction(sSourceItem, sTargetItem, sEditFormAction);
                }
            }
            catch
            {
            }

            return sRes;
        }

        /// <summary>
        /// Links the specified item to the source item
        /// </summary>
        /// <param name="sItemToLink">key of item to link to source item</param>
        /// <param name="sSourceItem">key of the source item</param>
        /// <param name="sItemType"></param>
        /// <param name="sRelTypeKey"></param>
        /// <param name="bIsParent"></param>
        /// <param name="sActiveTab"></param>
        /// <returns>returns 'OK' if successfully linked, the new tab count otherwise</returns>

        public string HandleLinkSingleItem(string sItemToLink, string sSourceItem, string sItemType,
              string sRelTypeKey, bool bIsParent, string sActiveTab)
        {
            // Has no authentication test of its own; callers reach it with an already
            // authenticated service. "FAILED" stays the reply for a missing source item, an empty
            // key to link, or an exception.
            string sRes = "FAILED";

            try
            {
                // The source item is the main tab item of the edit form; a null result leaves
                // "FAILED".
                IGaltaNia diSourceItem = GaltaNia.GetIGaltaNiaFromKey(sSourceItem, DornenoApp);

                if (diSourceItem != null)
                {
                    if (sItemToLink != null && sItemToLink.Length > 0)
                    {
                        int iLinkedItemCount = 0;
                        bool bCopyLinkedFields = true;
                        // All keys currently related to the source under this item type, relation
                        // type and direction; this list is both the set to unlink and the place to
                        // detect an existing link.
                        string[] asItemKeyToUnLink = diSourceItem.GetRelItemKeys(sItemType, sRelTypeKey, bIsParent);

                        // Every related key except sItemToLink (case-insensitive) is unlinked, and
                        // sItemToLink is linked only if it was not already among them. The
                        // relation therefore behaves as a single choice: linking D2 while D1 and
                        // D2 are linked removes D1 and keeps D2 without relinking it.
                        bool bAlreadyLinked = false;
                        if (asItemKeyToUnLink != null)
                            foreach (string sItemKeyToUnlink in asItemKeyToUnLink)
                            {
                                if (string.Compare(sItemKeyToUnlink, sItemToLink, true) == 0)
                                    bAlreadyLinked = true;
                                else
                                    diSourceItem.UnlinkItemByKey(sItemKeyToUnlink, sRelTypeKey, !bIsParent);
                            }
                        // The direction flag passed to LinkItemByKey is the same !bIsParent used
                        // for unlinking, so links are added and removed from the same side of the
                        // relation.
                        if (!bAlreadyLinked)
                            diSourceItem.LinkItemByKey(sItemToLink, sRelTypeKey, !bIsParent);

                        // An empty sActiveTab gives the detailed reply built below; a non-empty
                        // one commits the source item and returns "OK". Commit is called only in
                        // that second branch. A null sActiveTab throws here, after the link
                        // changes, and the catch returns "FAILED".
                        if (sActiveTab.Length == 0)
                        {
                            // Counted after the link change, so the tab badge shows the new number
                            // of related items.
                            iLinkedItemCount = WebSvcGetLinkedItemCount(sSourceItem, sItemType, sRelTypeKey, bIsParent);

                            string parentContainerOfItemToLink = diSourceItem.Application.Item.GetParentContFromKey(sItemToLink, sItemType);
                            // Reply format "linkedKey|parentContainer|itemType|count", for example
                            // "D12|B3|DOCUMENT|1"; a description may be appended as a fifth field
                            // below.
                            sRes = sItemToLink + "|" + parentContainerOfItemToLink + "|" + sItemType + "|" + iLinkedItemCount.ToString();

                            // RootItemTypes is a pipe-wrapped list; wrapping the type in pipes
                            // prevents partial matches, so "DOC" does not match "|DOCUMENT|". Only
                            // for root item types does the AlwaysCopyLinkedFields setting decide;
                            // other types keep copying enabled.
                            if (diSourceItem.Application.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
                            {
                                bCopyLinkedFields = diSourceItem.Application.Config.AlwaysCopyLinkedFields;
                            }

                            GaltaNia.GetIGaltaNiaFromKey(sItemToLink, diSourceItem.Application);


                            if (bCopyLinkedFields)
                            {
                                // The related item's description is added only when copying linked
                                // fields is enabled and the description is not empty, for example
                                // "D12|B3|DOCUMENT|1|Invoice 2041".
                                string sRelItemDescription = CommonShared.GetRelItemDescription(sItemToLink, parentContainerOfItemToLink, DornenoGlobal.ConvertNullAndTrim(sItemType));

                                if (sRelItemDescription != null && sRelItemDescription.Length > 0)
                                    sRes = sRes + "|" + sRelItemDescription;
                            }
                        }
                        else
                        {
                            diSourceItem.Commit();
                            sRes = "OK";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Handle Contact Mail links
        /// </summary>
        /// <param name="sSelectionItem">Can be Empty</param>
        /// <param name="sSourceItem">main tab itemKey from Edit Form (samplex or route)</param>
        /// <param name="sItemType">Type of related tab</param>
        /// <param name="sRelTypeKey">Relation type</param>
        /// <param name="bIsParent">main item is parent of related item</param>
        /// <param name="sActiveTab">If not empty, notify load of specified tab after action</param>
        /// <param name="sAddressItemKey">Key of the Address being handled</param>
        /// <returns>Confirmation of action (or error description)</returns>


        public string WebSvcHandleContactMailLinkAction(string sSelectionItem, string sSourceItem, string sItemType,
            string sRelTypeKey, bool bIsParent, string sActiveTab, string sAddressItemKey)
        {
            // Contact-mail variant: instead of replacing links it calls LinkSelection with an
            // address key and commits the source item.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";

            try
            {
                IGaltaNia diSourceItem = GaltaNia.GetIGaltaNiaFromKey(sSourceItem, DornenoApp);

                if (diSourceItem != null)
                {
                    // A null or empty selection leaves "FAILED" without changing anything.
                    if (sSelectionItem != null && sSelectionItem.Length > 0)
                    {
                        // CanEdit decides; without edit rights the rights text is traced and
                        // "FAILED" returned at once.
                        if (CommonShared.CanEdit(diSourceItem))
                        {
                            // The direction is !bIsParent, the same convention as the other link
                            // handlers; the two true flags and the relation and address keys go to
                            // LinkSelection unchanged.
                            diSourceItem.LinkSelection(sSelectionItem, !bIsParent, true, true, sRelTypeKey, sAddressItemKey);
                            diSourceItem.Commit();
                            sRes = "OK";
                        }
                        else
                        {
                            Trace.WriteLine(this.InsufficientRights(diSourceItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleContactMailLinkAction", string.Empty));
                            return "FAILED";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Update the linked tab in the Edit Form and on the server
        /// </summary>
        /// <param name="sSelectionItem">key found in brackets after item name</param>
        /// <param name="sSourceItem">main tab itemKey from Edit Form (samplex or route)</param>
        /// <param name="sItemType">Type of related tab</param>
        /// <param name="sRelTypeKey">Relation type</param>
        /// <param name="bIsParent">main item is parent of related item</param>
        /// <returns>Confirmation of action (or error description)</returns>


        public string WebSvcHandleUnlinkAction(string sSelectionItem, string sSourceItem, string sItemType,
            string sRelTypeKey, bool bIsParent)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // "FAILED" is returned when the service throws; the catch records nothing.
            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.HandleUnlinkAction(sSelectionItem, sSourceItem, sItemType, sRelTypeKey, bIsParent);
                }
            }
            catch
            {
            }

            return sRes;
        }


        /// <summary>
        /// No try block here, so an exception from the app's EditFormService reaches the caller.
        /// </summary>
        public string WebSvcShowPaperclipForTab(string sMainItem, string sItemType, string sRelType, bool bIsParent)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            return this.DornenoApp.EditFormService.WebSvcShowPaperclipForTab(sMainItem, sItemType, sRelType, bIsParent);
        }


        public string WebSvcDeleteItems(string sItemKeys, bool bUndoNewItem = false)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Stays "FAILED" when the service throws; otherwise the service's reply is returned
            // unchanged.
            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // bUndoNewItem defaults to false at the public signature and is passed through
                    // as it stands.
                    sRes = service.WebSvcDeleteItems(sItemKeys, bUndoNewItem);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        ///<summary>
        /// Return key of the newly created item
        /// </summary>
        /// <param name="sParentKey">Parent to link the new item to, may be blank</param>
        /// <param name="sItemType">Type of item to create</param>
        /// <returns>Key of the newly created item</returns>


        public string WebSvcCreateItem(string sParentKey, string sItemType)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // An empty string signals that no item was created, either because the service
            // returned none or because it threw.
            string sRes = string.Empty;

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.CreateItem(sParentKey, sItemType);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Create a new activity item based on a JoinNowItem object 
        /// The JoinNowTemplate is used to determine which table to put the JoinNow values in, and if any mappings are applicable
        /// </summary>
        /// <param name="sJoinNowItemJSON">JoinNowItem JSON representation</param>
        /// <returns>Key of the newly created item</returns>

        public string WebSvcCreateJoinNowItem(string sJoinNowItemJSON)
        {
            // The JSON is passed to the service unparsed; any parse failure there is caught below
            // and gives an empty key.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.CreateJoinNowItem(sJoinNowItemJSON);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Gets JoinNow address related data from app-memo. If an address is found
        /// a JSON string is returned. 
        /// </summary>
        /// <returns></returns>

        public string WebSvcGetJoinNowAddressData()
        {
            // Has no authentication test. Returns an empty string only when DornenoApp is null or
            // an exception occurs; otherwise it returns JSON, at least with AddressCount 0.
            string sJMAddressData = string.Empty;

            try
            {
                if (this.DornenoApp != null)
                {
                    // Starts with zero addresses, so a user with no matching e-mail data still
                    // gets a valid JSON object.
                    JoinNowAddressData joinNowAddressData = new JoinNowAddressData();
                    joinNowAddressData.AddressCount = 0;

                    // Key built from user name, current JoinNow mode and JoinNow type; for example
                    // user "jdoe", mode "M", type "T" gives "jdoe_M_T". Both the global memo and
                    // the session cache below use it with a suffix.
                    string sJMContactDataKey = this.DornenoApp.User.UserName + "_" + this.DornenoApp.User.CurrentJoinNowAppMode + "_" + this.DornenoApp.User.CurrentJoinNowAppType;
                    // Received e-mail addresses stored in the global memo under "<key>_Addresses";
                    // several addresses are separated by ';', which the prompt text below tests
                    // for.
                    string sReceivedEmailAddresses = this.DornenoApp.Config.GetGlobalMemo(sJMContactDataKey + "_Addresses");

                    // EmailData contains a XMl string: <Email><EmailData Address = "sender@example.com" Name = "sender" DisplayName="Ms Joe Sender" Title="Ms"/>
                    string sEmailData = string.Empty;
                    // The session copy is used first; only when it is empty is the e-mail data
                    // computed from the received addresses, and the result is stored back in the
                    // session, so later calls in the same session reuse it.
                    sEmailData = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Session[sJMContactDataKey + "_EmailData"]);
                    if (sEmailData.Length == 0)
                        sEmailData = global::EvdaBex.JoinNowMetadata.GetEmailRelatedData(this.DornenoApp, sReceivedEmailAddresses);

                    if (!string.IsNullOrEmpty(sEmailData))
                    {
                        HttpContext.Current.Session[sJMContactDataKey + "_EmailData"] = sEmailData;
                        XmlDocument xdEmailData = new XmlDocument();

                        // The XML text is turned into UTF-8 bytes and read through an XmlReader
                        // from a memory stream; the stream is disposed after loading.
                        using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                        {
                            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sEmailData);
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Position = 0;
                            XmlReader xr = System.Xml.XmlReader.Create(stream);
                            xdEmailData.Load(xr);
                        }

                        // Each ADDRESS element is one candidate address; every one of them must
                        // carry the ADDRESSKEY and ADDRESSVAL attributes read below, otherwise the
                        // attribute access throws and the method returns an empty string.
                        XmlNodeList asAddressItems = xdEmailData.GetElementsByTagName("ADDRESS");
                        if (asAddressItems != null && asAddressItems.Count > 0)
                        {
                            string sAddressPrefix = "ADDRESS";
                            joinNowAddressData.AddressCount = asAddressItems.Count;

                            // m_App is set at this point because DornenoApp was read at the start
                            // of the method.
                            joinNowAddressData.Title = m_App.LoadString("JOINNOWSELECTADDRESS");
                            // The client is asked to choose when Config demands a prompt or when
                            // more than one address was found; with exactly one address and no
                            // forced prompt its key is returned as AddressKeysToLink for direct
                            // linking.
                            if (this.DornenoApp.Config.JOINNowAlwaysPromptForAddressLinking || asAddressItems.Count > 1)
                            {
                                // Singular or plural texts are chosen by the address count.
                                bool bMultiSelect = (asAddressItems.Count > 1);
                                string sInfo = m_App.LoadString(bMultiSelect ? "JOINNOWMULTISELMSG" : "JOINNOWSINGLESELMSG");
                                sInfo = sInfo.Replace("%2", ((sReceivedEmailAddresses.IndexOf(";") == -1) ? sReceivedEmailAddresses : m_App.LoadString(bMultiSelect ? "JOINNOWMULTIMAILADDRESSESMSG" : "JOINNOWMAILADDRESSMSG")));
                                // Then %1 becomes the word for one or several addresses, and
                                // literal "\n" sequences become real line breaks before HTML
                                // encoding.
                                sInfo = sInfo.Replace("%1", m_App.LoadString(bMultiSelect ? "JOINNOWADDRESSES" : "JOINNOWADDRESS"));
                                sInfo = sInfo.Replace("\\n", Environment.NewLine);
                                joinNowAddressData.InfoText = DornenoGlobal.HtmlEncode(sInfo);

                                // The first option is "do nothing" with an empty value, so the
                                // client can decline linking.
                                JoinNowAddress joinNowAddress = new JoinNowAddress();
                                joinNowAddress.Text = joinNowAddress.ToolTip = this.DornenoApp.LoadString("JOINNOWDONOTHING");
                                joinNowAddress.Value = string.Empty;
                                joinNowAddressData.MatchingAddresses = new List<JoinNowAddress>();
                                joinNowAddressData.MatchingAddresses.Add(joinNowAddress);

                                XmlNode xnAddress = null;
                                string sAdded = string.Empty;
                                for (int a = 0; a <= asAddressItems.Count - 1; a++)
                                {
                                    // sAdded is a pipe-wrapped set of keys already offered; blank
                                    // keys and repeats are skipped. For keys A, B, A the list gets
                                    // the do-nothing entry, A and B.
                                    xnAddress = asAddressItems[a];

                                    //Show Address if Address is not empty or Address is not evaluated previously to add
                                    if (!string.IsNullOrEmpty(xnAddress.Attributes[sAddressPrefix + "KEY"].Value.Trim()) && sAdded.IndexOf("|" + xnAddress.Attributes[sAddressPrefix + "KEY"].Value + "|") == -1)
                                    {
                                        joinNowAddress = new JoinNowAddress();
                                        sAdded = sAdded + "|" + xnAddress.Attributes[sAddressPrefix + "KEY"].Value + "|";

                                        // The tooltip is attribute-encoded only when present; the
                                        // visible Text is taken as it stands.
                                        if (xnAddress.Attributes[sAddressPrefix + "TOOLTIP"] != null)
                                            joinNowAddress.ToolTip = DornenoGlobal.HtmlAttributeEncode(xnAddress.Attributes[sAddressPrefix + "TOOLTIP"].Value);

                                        joinNowAddress.Text = xnAddress.Attributes[sAddressPrefix + "VAL"].Value;
                                        joinNowAddress.Value = xnAddress.Attributes[sAddressPrefix + "KEY"].Value;
                                        joinNowAddressData.MatchingAddresses.Add(joinNowAddress);
                                    }
                                }
                                joinNowAddressData.SaveButtonText = m_App.LoadString("JOINNOWNEXT");
                            }
                            else
                            {
                                // Only reached when no prompt is needed and there is a single
                                // address; its key is the one to link directly.
                                if (asAddressItems.Count == 1)
                                    joinNowAddressData.AddressKeysToLink = asAddressItems[0].Attributes[sAddressPrefix + "KEY"].Value;
                            }
                        }
                    }
                    // Null fields are omitted, so for example MatchingAddresses does not appear in
                    // the JSON when no prompt is built.
                    sJMAddressData = Newtonsoft.Json.JsonConvert.SerializeObject(joinNowAddressData, Newtonsoft.Json.Formatting.Indented,
                        new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sJMAddressData;
        }


        public string WebSvcHandleCopyAction(string sCopyFrom, string sTargetBook, string sItemType)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Empty string means nothing was copied, whether because of missing keys, missing
            // rights or an exception; on success the new item's key is returned.
            string sRes = string.Empty;

            try
            {
                IGaltaNiaContainer diExclusiveBook = null;
                IGaltaNiaFolder diRelatedFolder = null;
                string sRelatedFolderKey = string.Empty;

                // sCopyFrom may be "sourceKey|folderKey"; the first part is the source and the
                // second the related folder. Any further parts are ignored.
                if (sCopyFrom != null && sCopyFrom.IndexOf('|') >= 0)
                {
                    string[] asCopyFrom = sCopyFrom.Split(new char[] { '|' });
                    sCopyFrom = asCopyFrom[0];
                    sRelatedFolderKey = asCopyFrom[1];

                    // Without an explicit target, the folder's container supplies its root
                    // exclusive document book as the target.
                    if (sTargetBook == null || sTargetBook.Length == 0)
                    {
                        diRelatedFolder = GaltaNia.GetIGaltaNiaFromExpiringCache(sRelatedFolderKey, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;
                        if (diRelatedFolder != null && diRelatedFolder.Container != null)
                        {
                            diExclusiveBook = diRelatedFolder.Container.RootExclusiveDocumentBook;
                            sTargetBook = diExclusiveBook.ItemKey;
                        }
                    }
                }

                // A missing source key ends the call with an empty reply before any rights check.
                if (sCopyFrom == null || sCopyFrom.Length == 0)
                    return string.Empty;

                if (diExclusiveBook == null)
                {
                    if (sTargetBook == null || sTargetBook.Length == 0)
                        return string.Empty;
                }

                //simplified DOCUMENT/FOLDER handling - for DOCUMENT management checks are for target book and not for source document
                string sRights = string.Empty;

                //find target book as container
                this.DornenoApp.Item.GetFavoriteData(sTargetBook, ref sTargetBook, ref sItemType);
                // The target is loaded as a CONTAINER unless the folder already supplied it.
                if (diExclusiveBook == null)
                    diExclusiveBook = GaltaNia.GetIGaltaNiaFromKey(sTargetBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;

                bool bExclusiveBook = diExclusiveBook != null && diExclusiveBook.IsExclusiveDocumentBook;
                // && binds tighter than ||, so this reads as: (target is not exclusive, exists and
                // allows adding) OR (a related folder exists and allows editing). A copy into an
                // exclusive book is therefore allowed only through edit rights on the related
                // folder.
                if (!bExclusiveBook && diExclusiveBook != null && diExclusiveBook.Rights.MayAdd || (diRelatedFolder != null && diRelatedFolder.Rights.MayEdit))
                {
                    /* - No need to handle the case where sSourceItem is a container (document type book, viewed in the list view)
                     * since you cannot see the copy button in the list.
                     */
                    IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromKey(sCopyFrom, this.DornenoApp, sItemType);
                    // The source must exist and be viewable; otherwise a read-rights text is built
                    // and the call returns empty.
                    if (diDocument != null && diDocument.Exists && diDocument.Rights.MayView)
                    {
                        //Copy the item as a document type.
                        GaltaNia diNewItem;

                        // When source and target books are both exclusive document books, the
                        // target is switched to the folder container's exclusive book whose TEXT1
                        // matches the source book's TEXT1, case-insensitively; the first match
                        // wins and without a match the earlier target stays.
                        if (bExclusiveBook && diDocument.Container != null && diDocument.Container.IsExclusiveDocumentBook)
                        {
                            if (diRelatedFolder == null && sRelatedFolderKey.Length > 0)
                                diRelatedFolder = GaltaNia.GetIGaltaNiaFromExpiringCache(sRelatedFolderKey, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;

                            if (diRelatedFolder != null)
                            {
                                string sSourceBookDescription = DornenoGlobal.ConvertNullAndTrim(diDocument.Container.ItemDataRow["TEXT1"]);
                                foreach (IGaltaNiaContainer diCurrentBook in diRelatedFolder.Container.ExclusiveDocumentBooks.Values)
                                {
                                    string sCurrentBookDescription = DornenoGlobal.ConvertNullAndTrim(diCurrentBook.ItemDataRow["TEXT1"]);
                                    if (string.Compare(sSourceBookDescription, sCurrentBookDescription, true) == 0)
                                    {
                                        diExclusiveBook = diCurrentBook;
                                        sTargetBook = diExclusiveBook.ItemKey;
                                        break;
                                    }
                                }
                            }
                        }

                        // A fresh item object of the requested type is created and attached to
                        // this App before NewItemFrom copies the source into it.
                        diNewItem = GaltaNia.GetItemFromType(sItemType);
                        diNewItem.Application = this.DornenoApp;

                        // In exclusive-book copies, FOLDER references are excluded from the copy;
                        // the folder link is set explicitly below instead.
                        if (bExclusiveBook)
                            diNewItem.RefCopySkipItemTypes = "|FOLDER|";

                        // Creates the copy from the source key into sTargetBook; the new key is
                        // read only after Commit.
                        diNewItem.NewItemFrom(diDocument.ItemKey, sTargetBook, sItemType);
                        diNewItem.Commit();

                        sRes = diNewItem.ItemKey;
                        // In exclusive copies with a known folder, the new item is linked to that
                        // folder via FOLDERDOC1 and the folder's new document count is appended,
                        // for example "D99|FOLDERDOC1|4".
                        if (bExclusiveBook && sRelatedFolderKey.Length > 0)
                        {
                            diNewItem.LinkItemByKey(sRelatedFolderKey, "FOLDERDOC1", true);
                            int iLinkedItemCount = WebSvcGetLinkedItemCount(sRelatedFolderKey, "DOCUMENT", "FOLDERDOC1", true);
                            if (iLinkedItemCount > 0)
                                sRes = sRes + "|FOLDERDOC1|" + iLinkedItemCount.ToString();
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diDocument, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcHandleCopyAction", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diExclusiveBook, "INSUFFICIENTRIGHTS_ONITEM_ADD", "WebSvcHandleCopyAction", string.Empty);
                }

                // Any rights text ends the call with an empty reply after tracing it.
                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }


        public string WebSvcHandleLinkWorkflowAction(string sItemKey, string sWorkflowKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.HandleLinkWorkflowAction(sItemKey, sWorkflowKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        public string WebSvcHandleLinkManualWorkflowAction(string sItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.LinkManualWorkflowAction(sItemKey);
                }
            }
            catch
            {
            }

            return sRes;
        }




        /// <summary>
        /// Links the activities of a standard route to the selected item (Dossier, Case, Casefile or Document).
        /// </summary>
        /// <param name="sStdRouteKey">Key to the actual Standard route</param>
        /// <param name="sItemKey">Key of the parent item (Dossier, Case, Casefile or Document)</param>
        /// <returns>OK if action has succeeded.</returns>


        public string WebSvcHandleLinkStandardRouteAction(string sItemKey, string sStdRouteKey)
        {
            // Copies every activity of a standard route onto the item, in route order, marks the
            // first copy specially and reopens a processed item.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                // Both keys are required; a missing one gives "FAILED" before any item is loaded.
                if (sItemKey == null || sItemKey.Length == 0)
                    return sRes;
                if (sStdRouteKey == null || sStdRouteKey.Length == 0)
                    return sRes;

                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                // CanEdit on the target item is the only rights test; the route item itself is not
                // checked. A null item also takes the rights branch.
                if (diItem != null && CommonShared.CanEdit(diItem))
                {
                    IGaltaNia diStdRoute = GaltaNia.GetIGaltaNiaFromKey(sStdRouteKey, diItem.Application);
                    GetRelItemKeysParameters RelItemsParameters = new GetRelItemKeysParameters();
                    RelItemsParameters.OrderBy = "SEQUENCE";
                    // Activity keys linked to the route under STDROUTEACT, ordered by SEQUENCE, so
                    // the copies are created in route order. A route key that loads as null throws
                    // here and the catch leaves "FAILED".
                    string[] asActivityKeys = diStdRoute.GetRelItemKeys("ACTIVITY", "STDROUTEACT", true, RelItemsParameters);
                    if (asActivityKeys.Length > 0)
                    {
                        // One activity object is reused for every copy; each NewItemFrom below
                        // turns it into a new item.
                        IGaltaNiaActivity diActivity = GaltaNia.GetIGaltaNiaFromType("ACTIVITY") as IGaltaNiaActivity;
                        diActivity.Application = diItem.Application;
                        // Set for the whole copy loop and cleared after it.
                        diActivity.AddingStandardRoute = true;
                        string sFirstActivity = null;
                        foreach (string sActivityKey in asActivityKeys)
                        {
                            // Each activity is created from the route activity under the target
                            // item; the route's TEXT1 value is written into the copy's TEXT5
                            // before each Commit.
                            diActivity.NewItemFrom(sActivityKey, diItem.ItemKey, "ACTIVITY");
                            if (sFirstActivity == null)
                                sFirstActivity = diActivity.ItemKey;
                            diActivity.ItemDataRow["TEXT5"] = DornenoGlobal.ConvertNullAndTrim(diStdRoute.ItemDataRow["TEXT1"]);
                            diActivity.Commit();
                        }

                        if (sFirstActivity != null)
                        {
                            // Reloads the first copied activity through its key and clears its
                            // BOL1 column, so only that first activity differs in BOL1 from the
                            // others.
                            diActivity.ItemKey = sFirstActivity;
                            diActivity.ItemDataRow["BOL1"] = DBNull.Value;
                            diActivity.Commit();
                        }

                        diActivity.AddingStandardRoute = false;
                        // A processed item gets PROCESSED set to "N" and is committed, so adding
                        // activities reopens it.
                        if (diItem.IsProcessed)
                        {
                            diItem.ItemDataRow["PROCESSED"] = "N";
                            diItem.Commit();
                        }
                    }

                    // "OK" is also returned when the route has no activities and nothing was
                    // created.
                    sRes = "OK";
                }
                else
                {
                    Trace.WriteLine(this.InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleLinkStandardRouteAction", string.Empty));
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Create a new activity on a specified item
        /// </summary>
        /// <param name="sItemKey">Key to the item the create the new activity on</param>
        /// <returns>Order-specific activity key</returns>


        public string WebSvcHandleLinkManualActivityAction(string sItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                // A missing key gives "FAILED" at once.
                if (sItemKey == null || sItemKey.Length == 0)
                    return sRes;

                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);

                string sRights = string.Empty;
                // Two separate checks: the user's AddActivity action-button right first, then edit
                // rights on the existing item; each failure builds its own rights text.
                if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddActivity))
                {
                    if (diItem != null && diItem.Exists && CommonShared.CanEdit(diItem))
                    {
                        IGaltaNiaActivity diNewActivity = (IGaltaNiaActivity)GaltaNia.GetIGaltaNiaFromType("ACTIVITY");
                        diNewActivity.Application = this.DornenoApp;
                        if (diNewActivity != null)
                        {
                            // The reply is whatever LinkNewActivityToItem returns for the new
                            // activity.
                            sRes = diNewActivity.LinkNewActivityToItem(diItem);
                            // As with standard routes, a processed item is reopened by setting
                            // PROCESSED to "N".
                            if (diItem.IsProcessed)
                            {
                                diItem.ItemDataRow["PROCESSED"] = "N";
                                diItem.Commit();
                            }
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleLinkManualActivityAction", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcHandleLinkManualActivityAction", DornenoUser.DornenoActionButtonRights.AddActivity.ToString());
                }
                // A rights text gives "FAILED"; exceptions are swallowed by the bare catch and
                // also leave "FAILED".
                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return "FAILED";
                }
            }
            catch
            {
            }

            return sRes;
        }

        /// <summary>
        /// No try block here: an exception from the service or its disposal reaches the caller.
        /// </summary>
        public string WebSvcValidateAndSaveMemoField(string sItemKey, string sMemoValue)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
            {
                sRes = service.ValidateAndSaveMemoField(sItemKey, sMemoValue);
            }

            return sRes;
        }

        /// <summary>
        /// Turns the posted chapter list into a key-to-memo dictionary and saves it in one service
        /// call; without at least one chapter the service is not called and "FAILED" is returned.
        /// </summary>
        public string WebSvcValidateAndSaveChapters(string sChaptersXml)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
            {
                Dictionary<string, string> chaptersadapter = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(sChaptersXml))
                {
                    // Each child of the root element is one chapter with chapterkey and memovalue
                    // attributes.
                    XmlDocument xdChaptersXml = DornenoGlobal.CreateXmlDocument(sChaptersXml, true, true);
                    if (xdChaptersXml != null && xdChaptersXml.DocumentElement != null)
                    {
                        XmlNode xnChapter = null;
                        string sChapterKey = string.Empty;
                        string sMemoValue = string.Empty;
                        for (int i = 0; i < xdChaptersXml.DocumentElement.ChildNodes.Count; i++)
                        {
                            xnChapter = xdChaptersXml.DocumentElement.ChildNodes[i];
                            sChapterKey = DornenoGlobal.GetAttributeValue(ref xnChapter, "chapterkey");
                            sMemoValue = DornenoGlobal.GetAttributeValue(ref xnChapter, "memovalue");
                            // The indexer overwrites, so a chapter key that appears twice keeps
                            // only its last memo value.
                            chaptersadapter[sChapterKey] = sMemoValue;
                        }
                    }
                }
                if (chaptersadapter != null && chaptersadapter.Count > 0)
                    sRes = service.ValidateAndSaveChapters(chaptersadapter);

            }

            return sRes;
        }

        /// <summary>
        /// Method to CheckIn (SetInEdit False)  or CheckOut(SetInEdit True) D.MailDossier file	
        /// </summary>
        /// <param name="sDMDItemKey">D.mailDossier ItemKey</param>
        /// <param name="bCheckOut">true for CheckOut, false for CheckIn</param>
        /// <returns></returns>

        public string WebSvcCheckOutDMDDocumentInEditMode(string sDMDItemKey, bool bCheckOut)
        {
            // Passed straight to the app's EditFormService; no try block, so exceptions reach the
            // caller.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            return this.DornenoApp.EditFormService.WebSvcCheckOutDMDDocumentInEditMode(sDMDItemKey, bCheckOut);
        }


        public string WebSvcHandleCreateLetterAction(string sDocumentKey, HttpContext Context)
        {
            string sRes = string.Empty;

            try
            {
                if (this.User == null || !this.User.Identity.IsAuthenticated)
                    return string.Empty;

                string sRights = string.Empty;
                // The document is loaded before the action-button check so the rights texts below
                // can name it.
                IGaltaNia diDocumentItem = GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, this.DornenoApp);
                // The user's CreateLetter action-button right and CanEdit on the document are both
                // required.
                if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.CreateLetter))
                {
                    if (diDocumentItem != null && CommonShared.CanEdit(diDocumentItem))
                    {
                        // Uses the document's own letter template and the version-management
                        // setting from Config; the reply on success is the blob-key string built
                        // by WebSvcLinkTemplateAction.
                        sRes = WebSvcHandleLinkTemplateAction(sDocumentKey, diDocumentItem.LetterTemplateKey, string.Empty, this.DornenoApp.Config.UseVersionManagement, Context);
                        // Case-insensitive, so it matches the plain "FAILED" reply. A failure
                        // reply with an appended usage or generation message (for example
                        // "FAILED|...") does not match and is returned unchanged.
                        if (string.Compare(sRes, "Failed", true) == 0)
                        {
                            // template failed?
                            DornenoField dfFailure = diDocumentItem.FormFields.GetMacroField("DefaultTemplate()");
                            // When the document has a DefaultTemplate() macro field, the failure
                            // text names that field via %1; otherwise a generic default-template
                            // failure text is appended after a pipe.
                            if (dfFailure != null)
                            {
                                string sMacroFailure = this.DornenoApp.LoadString("MSG_DEFAULTTEMPLATE_MACRO_FAILED");
                                sMacroFailure = sMacroFailure.Replace("%1", dfFailure.Description);
                                sRes = sRes + "|" + sMacroFailure;
                            }
                            else
                                sRes = sRes + "|" + DornenoApp.LoadString("MSG_DEFAULTTEMPLATE_FAILED");
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diDocumentItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleCreateLetterAction", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diDocumentItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcHandleCreateLetterAction", DornenoUser.DornenoActionButtonRights.CreateLetter.ToString());
                }
                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Maps the bool to 1 or 0; the int overload also accepts negative values meaning "leave
        /// BOL9 unchanged", which this path never passes.
        /// </summary>
        public string WebSvcHandleLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, bool bUseVersionManagement, HttpContext Context)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            return WebSvcLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, bUseVersionManagement ? 1 : 0, Context);
        }

        /// <summary>
        /// Creates a new item in the book linked to the template, links it to the binder item and
        /// fills it from the template through WebSvcLinkTemplateAction, whose reply is returned.
        /// </summary>
        public string WebSvcLinkContentTemplateToItem(string sDocumentKey, string sTemplateKey, string sDescription, bool bUseVersionManagement, HttpContext Context)
        {
            string sRes = string.Empty;

            try
            {
                if (this.User == null || !this.User.Identity.IsAuthenticated)
                    return string.Empty;

                // A null key throws here and the catch returns an empty string.
                if (sDocumentKey.Length > 0)
                {
                    string sRights = string.Empty;

                    IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, this.DornenoApp);
                    // Requires the user's AddLetter action-button right and CanEdit on the given
                    // item.
                    if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddLetter))
                    {
                        if (diDocument != null && CommonShared.CanEdit(diDocument))
                        {
                            Dorneno.GaltaNias.OGaltaNiaTemplate diTemplate = new Dorneno.GaltaNias.OGaltaNiaTemplate(sTemplateKey, this.DornenoApp);
                            if (diTemplate != null && diTemplate.Exists)
                            {
                                // The template's LinkedBook names the book in which the new
                                // content item is created; without it nothing happens and an empty
                                // string is returned.
                                string sContentTemplateBookKey = diTemplate.LinkedBook;
                                if (sContentTemplateBookKey.Length > 0)
                                {
                                    // The item type comes from that book, so the new item matches
                                    // the book rather than the template.
                                    string sNewItemType = this.DornenoApp.Item.GetItemType2(sContentTemplateBookKey);
                                    if (sNewItemType.Length > 0)
                                    {
                                        IGaltaNia diContetnTemplate = GaltaNia.GetIGaltaNiaFromType(sNewItemType);
                                        diContetnTemplate.Application = this.DornenoApp;
                                        if (diContetnTemplate != null && diContetnTemplate.NewItem(sContentTemplateBookKey, sNewItemType))
                                        {
                                            // The binder is the item the new content item is
                                            // linked to. A workflow link instance or an activity
                                            // is replaced by its MainItem, so the link and the
                                            // copied fields come from the main document rather
                                            // than from the workflow step.
                                            IGaltaNia diBinder = GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, this.DornenoApp);

                                            // if sDocumentKey is a Workflow link instance, use the parent item(e.g.: Document) to copy the RelType of the template.
                                            if (string.Compare(diBinder.ItemType, "WORKFLOWLINKINSTANCE", true) == 0)
                                                diBinder = (diBinder as IGaltaNiaWFLinkInstance).MainItem;

                                            // OR if sDocumentKey is an Activity, use the parent workflow link instance and main item(e.g.: Document)
                                            else if (string.Compare(diBinder.ItemType, "ACTIVITY", true) == 0)
                                                diBinder = (diBinder as IGaltaNiaActivity).MainItem;

                                            // Link the document item (input parameter) to the content template
                                            string sRelType = this.DornenoApp.Item.GetRelType(diBinder.ItemType, "DOCUMENT");
                                            // The relation type is looked up from the binder type
                                            // to DOCUMENT; when none exists, no link is made, but
                                            // link fields are still copied and the item committed.
                                            if (sRelType.Length > 0)
                                                diBinder.LinkItemByKey(diContetnTemplate.ItemKey, sRelType, false);

                                            // Copy Doctye link fields
                                            diContetnTemplate.CopyLinkFields(diBinder.ItemKey);

                                            diContetnTemplate.Commit();

                                            // The template is applied to the new content item, not
                                            // to sDocumentKey.
                                            sRes = WebSvcLinkTemplateAction(diContetnTemplate.ItemKey, sTemplateKey, sDescription, bUseVersionManagement ? 1 : 0, Context);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            sRights = InsufficientRights(diDocument, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcLinkContentTemplateToItem", string.Empty);
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diDocument, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcLinkContentTemplateToItem", DornenoUser.DornenoActionButtonRights.AddLetter.ToString());
                    }
                    if (sRights.Length > 0)
                    {
                        Trace.WriteLine(sRights);
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        public string WebSvcLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, int iUseVersionManagement, HttpContext Context)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // An empty blob key makes the six-parameter overload create a new BLOB item.
            return WebSvcLinkTemplateAction(sDocumentKey, sTemplateKey, sDescription, iUseVersionManagement, string.Empty, Context);
        }


        public string WebSvcLinkTemplateAction(string sDocumentKey, string sTemplateKey, string sDescription, int iUseVersionManagement, string sBlobItemKey, HttpContext Context)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Stays "FAILED" for missing keys, missing rights or a failed template; a rights
            // failure returns plain "FAILED", a generation failure may carry extra messages after
            // pipes.
            string sRes = "FAILED";
            string sTemplatePath = string.Empty;
            string sDataSourcePath = string.Empty;
            bool bProcessedCreatedByMe = false;

            try
            {
                if (sDocumentKey == null || sDocumentKey.Length == 0)
                    return sRes;
                if (sTemplateKey == null || sTemplateKey.Length == 0)
                    return sRes;

                string sRights = string.Empty;
                IGaltaNia diDoc = GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, this.DornenoApp);

                // Read before the null test below; a null item throws here and the catch returns
                // "FAILED".
                if (DornenoGlobal.ConvertNullToBool(diDoc.ItemDataRow["PROCESSED"]))
                {
                    // The creator bypass applies only to a document flagged PROCESSED and created
                    // within HANDLED_MAXTIMETOSKIPRIGHTSCHECK minutes; for example 30 seconds ago
                    // gives 0.5, and the creator name is then compared with the current user,
                    // ignoring case.
                    if (DateTime.Now.Subtract(DornenoGlobal.ConvertNullToDate(diDoc.ItemDataRow["ITEM_CREATED"])).TotalMinutes <= HANDLED_MAXTIMETOSKIPRIGHTSCHECK)
                    {
                        bProcessedCreatedByMe = string.Compare(this.DornenoApp.User.UserName, DornenoGlobal.ConvertNullAndTrim(diDoc.ItemDataRow["ITEM_CREATED_BY"]), true) == 0;
                    }
                }

                if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddLetter))
                {
                    // Either normal edit rights or that recent-creator bypass lets the letter be
                    // made.
                    if (diDoc != null && (CommonShared.CanEdit(diDoc) || bProcessedCreatedByMe))
                    {

                        // create dummy BLOB item (NB: this blob is deleted if template is not found/invalid
                        IGaltaNiaBlob diBlob = null;
                        bool bSucceeded = false;
                        // An empty blob key creates a new BLOB under the document; a given key
                        // loads the existing blob from the expiring cache and counts as success.
                        if (sBlobItemKey.Length == 0)
                        {
                            diBlob = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                            diBlob.Application = this.DornenoApp;
                            bSucceeded = diBlob.NewItem(sDocumentKey, "BLOB");
                        }
                        else
                        {
                            diBlob = GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobItemKey, this.DornenoApp, "BLOB") as IGaltaNiaBlob;
                            bSucceeded = true;
                        }

                        if (bSucceeded && diBlob != null)
                        {
                            // A null description throws here and the catch returns "FAILED".
                            if (sDescription.Length > 0)
                                diBlob.ItemDataRow["TEXT1"] = sDescription;

                            // 1 writes "1", 0 writes "0" and any negative value leaves BOL9 as it
                            // is.
                            if (iUseVersionManagement >= 0)
                                diBlob.ItemDataRow["BOL9"] = (iUseVersionManagement == 1 ? "1" : "0");


                            string sExternalProcessingError = string.Empty;
                            // Fills the template path and data-source path; a non-empty
                            // data-source path means the merge is completed on the client, an
                            // empty one means the file was produced on the server.
                            if (diBlob.CreateFileFromTemplate(sTemplateKey, out sTemplatePath, out sDataSourcePath, out sExternalProcessingError))
                            {
                                bool bIsRtf = DornenoGlobal.IsRtf(diBlob.FileName);
                                // A .doc file is converted only when database file storage is
                                // enabled; an RTF file is always converted. The converter is
                                // disposed right after ConvertRtf.
                                if ((Path.GetExtension(diBlob.FileName).ToLower() == ".doc" && DornenoApp.Config.DatabaseFileStorageEnabled) || bIsRtf)
                                {
                                    using (Dorneno.WOPI.Converter.Convert convert = new Dorneno.WOPI.Converter.Convert(diBlob))
                                    {
                                        convert.ConvertRtf();
                                    }
                                }

                                // An error text from external processing becomes the reply body
                                // instead of an open link; it is still prefixed with the blob key
                                // below.
                                if (sExternalProcessingError != null && sExternalProcessingError.Length > 0)
                                    sRes = sExternalProcessingError;
                                else
                                {
                                    CommonWebDAV.OpenFileMethod openFileMethod = CommonWebDAV.OpenFileMethod.Unknown;
                                    // A finished server-side file is opened through the blob's
                                    // open reference; the method used is reported in
                                    // openFileMethod.
                                    if (sDataSourcePath.Length == 0)
                                        sRes = CommonShared.GetOpenFileRefForBlob(diBlob, out openFileMethod);
                                    else
                                    {
                                        // Only the file name of the data source goes into the URL,
                                        // and the template path is shortened by Config before
                                        // encoding.
                                        sDataSourcePath = Path.GetFileName(sDataSourcePath);
                                        diBlob.Application.Config.ToShortDornenoPath(ref sTemplatePath);

                                        // Client merge link with the merge action, template path,
                                        // data source, blob key and template key.
                                        sRes = "DornenoDc.ddc?DDCACTION=merge&TemplatePath=" + DornenoGlobal.UrlEncode(sTemplatePath) + "&DataSource=" + DornenoGlobal.UrlEncode(sDataSourcePath) +
                                            "&B=" + diBlob.ItemKey +
                                            "&TemplateKey=" + sTemplateKey;
                                        
                                        // The tick value makes each URL unique per call; the
                                        // access token is issued for the concatenation of template
                                        // path and data-source name.
                                        sRes = sRes + "&tick=" + DateTime.Now.Ticks.ToString() + "&AccessToken=" + CommonShared.GetAccessToken(Context, sTemplatePath + sDataSourcePath);
                                    }

                                    // Version parameters are appended only for version management;
                                    // VERSION is "1.0" with database file storage, otherwise "0".
                                    if (iUseVersionManagement == 1)
                                        sRes = sRes + "&VERSION=" + (this.DornenoApp.Config.DatabaseFileStorageEnabled ? "1.0" : "0") + "&VERFILEPATH=0&USER=" + DornenoGlobal.UrlEncode(diBlob.Application.User.UserName);

                                    // Only when no template or data source path was produced:
                                    // users with OOSOpenFiles get the WOPI frame URL when one is
                                    // returned, and WebDAV users get the URL-encoded WebDAV link
                                    // when the ActiveX method was chosen.
                                    if (sTemplatePath.Length == 0 && sDataSourcePath.Length == 0)
                                    {
                                        if (diBlob.Application.User.OOSOpenFiles)
                                        {
                                            using (WOPILink oLink = new WOPILink(diBlob.Application))
                                            {
                                                string fileUrlAccessToken = oLink.GetFrameUrl(diBlob);
                                                if (!string.IsNullOrEmpty(fileUrlAccessToken))
                                                {
                                                    sRes = fileUrlAccessToken;
                                                }
                                            }
                                        }
                                        else if (diBlob.Application.User.UseWebDAV)
                                        {
                                            string sWebDAVUrl = CommonShared.GetOpenFileRefForBlob(diBlob, out openFileMethod);
                                            if ((openFileMethod == CommonWebDAV.OpenFileMethod.WebDAVUsingActiveXControl) && !string.IsNullOrEmpty(sWebDAVUrl))
                                            { 
                                                sRes = DornenoGlobal.UrlEncode(sWebDAVUrl);
                                            }
                                        }
                                    }
                                }

                                // Final success reply
                                // "blobKey|link[|ALERTMSG|text]|VerifyOpenFileOption", for example
                                // "B5|DornenoDc.ddc?...|VerifyOpenFileOption".
                                sRes = diBlob.ItemKey + "|" + sRes;
                                // Adds an alert when the addressee of the blob's parent item is no
                                // longer alive.
                                if (!diBlob.Application.Item.AddresseeIsAlive(diBlob.ParentItem))
                                    sRes = sRes + "|ALERTMSG|" + DornenoApp.LoadString("ADDRESSEENOTALIVE");
                                sRes += "|VerifyOpenFileOption";
                            }
                            else
                            {
                                // On a failed template the reply stays "FAILED" and gains the
                                // daily-usage message when no usage record exists, then any
                                // external generation error. The blob is deleted after that,
                                // including a blob that was passed in by key.
                                if (this.DornenoApp.DailyUsage.Status != DailyUsageStatus.DailyUsageRecordExists)
                                    sRes = sRes + "|" + this.DornenoApp.DailyUsage.StatusMessage;

                                if (!string.IsNullOrEmpty(diBlob.ExternalFileGenerationError))
                                    sRes = sRes + "|" + diBlob.ExternalFileGenerationError;

                                //dummy blob mag niet blijven hangen
                                diBlob.DeleteItem();
                            }
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diDoc, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcLinkTemplateAction", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diDoc, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcLinkTemplateAction", DornenoUser.DornenoActionButtonRights.AddLetter.ToString());
                }
                // Rights failures return "FAILED" without any appended text.
                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        public string WebSvcHandleMergeLabel(string sItemKey, string sTemplateKey, HttpContext Context)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                if (sItemKey == null || sItemKey.Length == 0)
                    return sRes;
                if (sTemplateKey == null || sTemplateKey.Length == 0)
                    return sRes;

                string sTemplatePath = string.Empty;
                string sDataSourcePath = string.Empty;
                // The user's merge directory holds both the data file and the output; it is
                // created when missing.
                string sUserDir = this.DornenoApp.User.DotMergeUserDirectory;

                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                // Only view rights are needed for a label merge; a missing item or right gives
                // "FAILED". A template that does not exist leaves "FAILED" as well.
                if (diItem != null && diItem.Exists && diItem.Rights.MayView)
                {
                    GaltaNiaTemplate diTemplate = new GaltaNiaTemplate(sTemplateKey, diItem.Application);  // Load the label template
                    if (diTemplate != null && diTemplate.Exists)
                    {
                        // Chooses between a client-side merge (the URL tells the client to merge)
                        // and a server-side merge (the URL opens the finished file).
                        bool bClientMerge = diTemplate.CanUseClientMerge();

                        Dorneno.EvdaBex.DornenoMerge merge = new Dorneno.EvdaBex.DornenoMerge(diTemplate);
                        if (!DornenoFSO.DirectoryExists(sUserDir))
                            DornenoFSO.CreateDirectory(sUserDir);

                        // A unique .doc name for the merge data file.
                        sTemplatePath = DornenoGlobal.AssemblePath(sUserDir, DornenoGlobal.DornenoGetUID() + ".doc");
                        // The output or template-copy name combines "~label-", a timestamp and the
                        // template's output extension.
                        sDataSourcePath = DornenoGlobal.AssemblePath(sUserDir, "~label-" + DornenoGlobal.TimestampString() + diTemplate.OutputFileExtension);

                        // In client mode the merge data is written to sTemplatePath; below,
                        // sDataSourcePath then receives a copy of the label template, so in that
                        // mode the two names hold the opposite files.
                        if (bClientMerge)
                            merge.MergeDataFile = sTemplatePath;  // Create a data document
                        // One item is added, its template blocks parsed, and the merge file
                        // created, in that order, before either mode runs.
                        merge.AddItemToMergeData(diItem); // Specify which item to fetch the data from
                        merge.ParseTemplateBlocks();            // Merging blocks in templates is complex, decode them first      
                        merge.CreateMergeFile();       // Create the merge file from the merge items

                        if (!bClientMerge)
                        {
                            // Server mode: the item is merged with the template into
                            // sDataSourcePath, the path is shortened, and an open link with
                            // directory and file name is returned.
                            merge.Merge(sDataSourcePath);    // Merge item with template, creating a new Word document.
                            diItem.Application.Config.ToShortDornenoPath(ref sDataSourcePath);

                            sRes = "DornenoDC.ddc?DDCACTION=open" + "&FilePath=" + DornenoGlobal.UrlEncode(Path.GetDirectoryName(sDataSourcePath)) +
                            "&FileName=" + DornenoGlobal.UrlEncode(Path.GetFileName(sDataSourcePath));

                            // The access token is issued for the single output path.
                            sRes = sRes + "&tick=" + DateTime.Now.Ticks.ToString() + "&AccessToken=" + CommonShared.GetAccessToken(Context, sDataSourcePath);

                        }
                        else
                        {
                            // copy the label template to a temp directory
                            DornenoFSO.CopyFile(diTemplate.TemplateFilePath, sDataSourcePath);

                            // Client mode: only the data file name is sent, while TemplatePath
                            // carries the shortened path of the template copy; the token covers
                            // both concatenated.
                            sTemplatePath = Path.GetFileName(sTemplatePath);

                            diItem.Application.Config.ToShortDornenoPath(ref sDataSourcePath);

                            sRes = "DornenoDc.ddc?DDCACTION=merge&TemplatePath=" + DornenoGlobal.UrlEncode(sDataSourcePath) + "&DataSource=" + DornenoGlobal.UrlEncode(sTemplatePath);

                            sRes = sRes + "&tick=" + DateTime.Now.Ticks.ToString() + "&AccessToken=" + CommonShared.GetAccessToken(Context, sDataSourcePath + sTemplatePath);

                        }

                        // Appends an alert when the item's addressee is no longer alive, in either
                        // mode.
                        if (!diItem.Application.Item.AddresseeIsAlive(sItemKey))
                            sRes = sRes + "|ALERTMSG|" + diItem.Application.LoadString("ADDRESSEENOTALIVE");

                    }
                }
                else
                {
                    Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcHandleMergeLabel", string.Empty));
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }



        public string WebSvcHandleCheckInOut(string sItemKey, string sCheckInOut)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                if (sItemKey == null || sItemKey.Length == 0)
                    return sRes;
                if (sCheckInOut == null || sCheckInOut.Length == 0)
                    return sRes;

                // A missing or non-existing item returns "FAILED" without any rights text.
                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                if (diItem != null && diItem.Exists)
                {
                    string strRights = string.Empty;
                    //both checkin and check out actions are associated to single action button
                    //Need to just differentiate the edit/view rights on item based on action

                    if (this.DornenoApp.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.Workflow))
                    {
                        // Any value other than "CHECKIN" or "CHECKOUT" matches no case and leaves
                        // "FAILED".
                        switch (sCheckInOut)
                        {
                            case "CHECKIN": // check in but will require view rights on item
                                // Check-in needs view rights plus one of: the lock owner is the
                                // current user (case-sensitive comparison), the user is an admin,
                                // or the user has the Delegate right and is a delegate of the lock
                                // owner. A viewer meeting none of these gets "FAILED" without a
                                // rights text.
                                if (diItem.Rights.MayView)
                                {
                                    // the user locking the document, an admin or a delegate of the locking user may check it in
                                    if (string.Compare(diItem.CheckedOutBy, this.DornenoApp.User.UserName) == 0 || this.DornenoApp.User.IsAdminUser(false) || (this.DornenoApp.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.Delegate) && this.DornenoApp.User.IsDelegateFor(diItem.CheckedOutBy)))
                                    {
                                        // UpdateCheckInOutStatus(false) checks in; its reply is
                                        // returned, and an empty reply becomes "OK" below.
                                        sRes = diItem.UpdateCheckInOutStatus(false);
                                    }
                                }
                                else
                                {
                                    strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcHandleCheckInOut", string.Empty);
                                }
                                break;
                            case "CHECKOUT":  // check out but will require edit rights on item
                                // Check-out needs edit rights; UpdateCheckInOutStatus(true) then
                                // locks the item.
                                if (diItem.Rights.MayEdit)
                                {
                                    sRes = diItem.UpdateCheckInOutStatus(true);
                                }
                                else
                                {
                                    strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleCheckInOut", string.Empty);
                                }
                                break;
                        }
                        // An empty status from UpdateCheckInOutStatus counts as success; a
                        // non-empty one (for example an error text) is returned unchanged.
                        if (string.IsNullOrEmpty(sRes))
                            sRes = "OK";
                    }
                    // insufficient rights
                    else
                    {
                        // Without the Workflow check-in/out button right neither action is tried.
                        strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcHandleCheckInOut", DornenoUser.DornenoActionButtonRights.Workflow.ToString());
                    }

                    if (strRights.Length > 0)
                    {
                        Trace.WriteLine(strRights);
                        return "FAILED";
                    }
                }   //end-if
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Multiple activities handlen en tegelijk naar het navigatie overzicht terugkeren
        /// </summary>
        /// <param name="sActKeys">String die uit 1 of meer activities bestaat. Gescheiden door '|'</param>
        /// <param name="sNewItemKey">Key van nieuwe item dat gecreeerd moet worden</param>
        /// <param name="sUserName">User waarmee deze handelingen zullen worden uitgevoerd. Vanuit de workflow mag alleen user Admin gebruikt worden</param>
        /// <returns></returns>
        public string WebSvcHandleActivitiesFromAnswer(string sActKeys, string sNewItemKey, string sUserName)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // Keys and user name go to the service unparsed; an exception is traced and
                    // "FAILED" returned.
                    sRes = service.HandleActivitiesFromAnswer(sActKeys, sNewItemKey, sUserName);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;

        }

        public string WebSvcHandleActivities(string sActKeys, string sUserName)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // No try block: an exception from CommonShared.HandleActivities reaches the caller.
            return CommonShared.HandleActivities(sActKeys, sUserName);
        }

        /// <summary>
        /// General method to link/unlink  items with the give relationship between them
        /// </summary>
        /// <param name="sMainItemKey">Main item key (Take the relation as From Item)</param>
        /// <param name="sKeyToLink">Item Key which is to related with sMainItemKey</param>
        /// <param name="sRelTypeKey">RelType Key present in ITEMREL_TYPE table.</param>
        /// <param name="bLink">True to create a Link, False to remove a link</param>
        /// <param name="sItemRelExtra">ItemRelExtra Item key. Used for ITEMREL_EXTRA</param>
        /// <returns>Empty sting if action has succeeded.</returns>

        public string WebSvcLinkUnlinkItemByKeys(String sMainItemKey, string sKeyToLink, String sRelTypeKey, bool bLink, String sItemRelExtra)
        {
            // The service decides link or unlink from bLink; "FAILED" is returned only when it
            // throws.
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.LinkUnlinkItemByKeys(sMainItemKey, sKeyToLink, sRelTypeKey, bLink, sItemRelExtra);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        public string WebSvcPrintItem(string sItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sTargetFile = string.Empty;
            string sTargetFileName = string.Empty;
            string sFileUrl = string.Empty;
            string sRes = string.Empty;

            try
            {
                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                // Only view rights are needed; without them "FAILED" is returned, while other
                // failures give an empty string, so the two can be told apart.
                if (diItem != null && diItem.Rights.MayView)
                {
                    // HTML for the item; an empty result leaves the reply empty and writes no
                    // file.
                    sRes = diItem.CreateItemPrintHTML(); //Method to create HTML print of an item

                    if (sRes.Length > 0)
                    {
                        // A script is appended that opens the print dialog on load, using
                        // execCommand when document.all exists or the top window reports an IE
                        // browser, otherwise window.print().
                        sRes = sRes + @"<script type='text/javascript' language=""javascript"">";
                        sRes = sRes + "  \r\n if (document.all || window.top.IsIEBrowser())\r\n";
                        sRes = sRes + "    document.execCommand('print');\r\n";
                        sRes = sRes + "  else \r\n";
                        sRes = sRes + "    window.print(); \r\n";
                        sRes = sRes + "</script>";
                        // One file per item and user: "print-<itemKey>.html" in a folder named
                        // after the user under ReportRoot, so printing again replaces the old
                        // file.
                        sTargetFileName = "print-" + diItem.ItemKey + ".html";
                        sTargetFile = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(this.DornenoApp.Config.ReportRoot, this.DornenoApp.User.UserName), sTargetFileName);

                        //if the directory does not exist
                        this.DornenoApp.CreateUserReportRoot();
                        // An existing file is deleted before writing, then the HTML is written as
                        // UTF-8.
                        if (DornenoFSO.FileExists(sTargetFile))
                            DornenoFSO.DeleteFile(sTargetFile);

                        DornenoFSO.WriteText(sTargetFile, sRes, false, System.Text.Encoding.UTF8);
                        // The reply is the report URL of the file, returned only when the write
                        // produced the file.
                        if (DornenoFSO.FileExists(sTargetFile))
                        {
                            sFileUrl = DornenoGlobal.GetReportContentUrl(sTargetFileName);
                        }
                    }
                }
                else
                {
                    Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcPrintItem", string.Empty));
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sFileUrl;
        }

        /// <summary>
        /// Create new item and allow Linking of the Item using the given Relationship between them.
        /// </summary>
        /// <param name="sItemKeyToLink">Key of the item to be created and Link</param>
        /// <param name="sContainerKey">Key of the Itemkey to which the new item is related</param>
        /// <param name="sRelTypeKey">Type of relation between the items</param>
        /// <param name="bLinkAsParent">Specifies whethe the new created item will be parent to sContainerKey</param>
        /// <returns>Empty string if the operation fails</returns>
        public string WebSvcLinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent, string sWFLinkInstanceKey)
        {
            if (User == null || !User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            // Never changed, so the finally block always writes false to DisableAutomaticWorkflow,
            // whatever the flag was before the call.
            bool bCurrentAutomaticWorkflowSetting = false;
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // The fixed "item.aspx?I=" prefix is passed to the service along with the
                    // keys.
                    sRes = service.LinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent, sWFLinkInstanceKey, "item.aspx?I=");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                DornenoApp.Config.DisableAutomaticWorkflow = bCurrentAutomaticWorkflowSetting;
            }

            return sRes;
        }

        public int WebSvcGetLinkedItemCount(string sSourceItemKey, string sRelItemType, string sRelTypeKey, bool bIsParent)
        {
            // 0 is returned both for an unauthenticated caller and after an exception, so callers
            // such as WebSvcCheckLinkedItems treat those cases like "no linked items".
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return 0;

            int iCount = 0;
            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // A fresh client is opened for every count; this method is also called from
                    // HandleLinkSingleItem, WebSvcHandleCopyAction and WebSvcCheckLinkedItems.
                    iCount = service.GetLinkedItemCount(sSourceItemKey, sRelItemType, sRelTypeKey, bIsParent);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iCount;
        }



        /// <summary>
        /// Related to the Edit Form. Handles the On Change event for Hierarchical Pulldowns
        /// </summary>
        /// <param name="sClientPrefix">1</param>
        /// <param name="sParentKey">Key of the book for which the sublevels will be prepared</param>
        /// <param name="sParentObjectId">Unique ID of the pull down's parent element</param>
        /// <returns>OK if successful</returns>


        public string WebSvcHierarchySelectorOnChange(string sClientPrefix, string sParentKey, string sParentObjectId)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                string sFirstBookKeyInList = string.Empty;
                bool bLoadOtherRightsDropDown = false;
                // Builds the script for the sub-books of sParentKey and reports whether a
                // read-only sub-book needs its own drop-down.
                sRes = GetListItems(sClientPrefix, sParentKey, sParentObjectId, out sFirstBookKeyInList, out bLoadOtherRightsDropDown);
                // Recurses with that first book key, appending its script to this one; the
                // recursion stops when GetListItems no longer asks for another drop-down.
                if (bLoadOtherRightsDropDown)
                    // sub books are present but do not have the correct rights, show rights options
                    sRes = sRes + WebSvcHierarchySelectorOnChange(sClientPrefix, sFirstBookKeyInList, sParentObjectId);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        public string WebSvcCalculateFormula(string sItemKey, string sTargetField, string sFormula, string sPendingEditFormChanges)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            try
            {
                // Item key, target field and formula are all required; otherwise "FAILED".
                if (string.IsNullOrEmpty(sItemKey) || string.IsNullOrEmpty(sTargetField) || string.IsNullOrEmpty(sFormula))
                    return sRes;

                DornenoFormula formula;
                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                // A null sPendingEditFormChanges throws here and the outer catch returns "FAILED".
                if (sPendingEditFormChanges.Length > 0)
                {
                    try
                    {
                        // Unsaved edit-form values are applied to the loaded item in memory before
                        // calculating, so the formula sees what the user typed; no Commit follows.
                        // A failure here is traced and the calculation still runs.
                        XmlDocument pendingChanges = DornenoGlobal.CreateXmlDocument(sPendingEditFormChanges, true, true);
                        if (pendingChanges != null)
                            diItem.UpdateByEditFormXml(pendingChanges);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                // Edit rights are needed to calculate; a missing item also goes to the rights
                // branch and returns "FAILED".
                if (diItem != null && diItem.Exists && diItem.Rights.MayEdit)
                {
                    // The spec is "formula[|separator[|formula2]]". "F1|cm" gives "v1 cm".
                    // "F1|+|F2" gives "v1 + v2". "F1|*|F1" reuses the first value, giving "v1 *
                    // v1". The parts are joined as text, not computed.
                    string[] sFormulaNames = sFormula.Split('|');
                    if (sFormulaNames.Length > 0)
                    {
                        formula = DornenoFormula.GetFormulaFromName(this.DornenoApp, sFormulaNames[0]);
                        sRes = formula.CalculateNewFormulaValue(diItem, sTargetField);

                        if (sFormulaNames.Length == 2)
                            sRes = sRes + " " + sFormulaNames[1];
                        else if (sFormulaNames.Length > 2)
                        {
                            // Ordinal comparison; an identical second name reuses the first result
                            // instead of calculating again.
                            if (string.Compare(sFormulaNames[0], sFormulaNames[2]) == 0)
                                sRes = sRes + " " + sFormulaNames[1] + " " + sRes;
                            else
                            {
                                formula = DornenoFormula.GetFormulaFromName(this.DornenoApp, sFormulaNames[2]);
                                sRes = sRes + " " + sFormulaNames[1] + " " + formula.CalculateNewFormulaValue(diItem, sTargetField);
                            }
                        }
                    }
                }
                else
                {
                    Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcCalculateFormula", string.Empty));
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Links a new contact to the main item
        /// </summary>
        /// <param name="sMainItemKey"></param>
        /// <param name="sMainItemType"></param>
        /// <param name="sAddressKey"></param>
        /// <param name="sRelTypeKey"></param>
        /// <param name="bFormButtonClicked"></param>
        /// <returns></returns>


        public string WebSvcLinkNewContact(string sMainItemKey, string sMainItemType, string sAddressKey, string sRelTypeKey, bool bFormButtonClicked)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;
            sRes = "FAILED";

            try
            {
                // The fixed "item.aspx?I=" prefix goes to the service with the other parameters;
                // "FAILED" stays when it throws.
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.LinkNewContact(sMainItemKey, sMainItemType, sAddressKey, sRelTypeKey, bFormButtonClicked, "item.aspx?I=");
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Adds the Standard Tabs to an existing case, while unlocking
        /// action that normaly would require edit rights. It is assumed that the standard tabs are within
        /// the context of a standard route, which belongs to the current user.
        /// </summary>
        /// <param name="sMainItemKey">Key of the Case for the tabs to be linked to</param>
        /// <returns>Key of the new item if linking has succeeded</returns>


        public string WebSvcLinkNewStandardTab(string sMainItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";

            try
            {
                string sRights = string.Empty;

                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, this.DornenoApp);

                // Requires the StandardRoutes admin-menu right, and the user must not be a view
                // client; each failure traces its own text and returns "FAILED".
                if (this.DornenoApp.User.CheckAdminMenuRight(DornenoUser.QuanoBexMenuRights.StandardRoutes))
                {
                    if (!this.DornenoApp.User.IsViewclient())
                    {
                        // NewItem is called on the loaded item object with sMainItemKey as parent
                        // and "TABS" as type; the reply is the ItemKey that object holds
                        // afterwards.
                        if (diItem != null && diItem.NewItem(sMainItemKey, "TABS"))
                        {
                            sRes = diItem.ItemKey;
                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_VIEWCLIENTUSER", "WebSvcLinkNewStandardTab", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcLinkNewStandardTab", DornenoUser.QuanoBexMenuRights.StandardRoutes.ToString());
                }

                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return "FAILED";
                }
            }
            catch
            {
            }

            return sRes;
        }

        /// <summary>
        /// Clears all context on the server of specific frames. NB: This method
        /// is only used to clear the context of the Case window on the Edit Form.
        /// </summary>

        public void WebSvcClearFramesContext()
        {
            // Has no authentication test and clears the frames context unconditionally.
            ItemFramesContext.ClearFramesContext();
        }


        public string WebSvcDeleteTableSubLevel(string sTableKey, int iTableLevel)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;
            try
            {
                // An empty table key or a level of 0 or less returns empty without any action.
                if (string.IsNullOrEmpty(sTableKey))
                    return sRes;
                if (iTableLevel <= 0)
                    return sRes;

                GaltaNiaTable diTable = new GaltaNiaTable(sTableKey, this.DornenoApp);
                // Requires the Tables admin-menu right and delete rights on the table.
                if (this.DornenoApp.User.CheckAdminMenuRight(DornenoUser.QuanoBexMenuRights.Tables))
                {
                    if (diTable != null && diTable.Rights.MayDelete)
                    {
                        // Deletes at the level after the given one: a level of 2 deletes sub-level
                        // 3. The reply is empty in every case, success included.
                        diTable.DeleteSubItem(iTableLevel + 1);
                    }
                    else
                    {
                        Trace.WriteLine(InsufficientRights(diTable, "INSUFFICIENTRIGHTS_ONITEM_DELETE", "WebSvcDeleteTableSubLevel", string.Empty));
                        return string.Empty;
                    }
                }
                else
                {
                    Trace.WriteLine(InsufficientRights(diTable, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcDeleteTableSubLevel", DornenoUser.QuanoBexMenuRights.Tables.ToString()));
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Similar to method "HandleLinkAction". But here it supports the userselection of multiple handlers
        /// </summary>
        /// <param name="sSelectionItemKey">commaseperated item key(s) of handler(s)</param>
        /// <param name="sSourceItemKey">main tab itemKey from Edit Form (workflow)</param>
        /// <param name="sSourceItemType">type of related tab</param>
        /// <param name="sMainItemKey">key of parent container from Edit Form (Case or Dossier)</param>
        /// <returns>confirm action (or error description)</returns>


        public string WebSvcLinkMultipleHandlers(string sSelectionItemKey, string sSourceItemKey, string sSourceItemType, string sMainItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // The comma-separated handler keys go to the service unparsed; an exception
                    // gives an empty reply.
                    sRes = service.LinkMultipleHandlers(sSelectionItemKey, sSourceItemKey, sSourceItemType, sMainItemKey);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }



        public string WebSvcHandleLinkPDFFormAction(string sItemKey, string sTemplateKey, HttpContext context)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            string sTemplatePath = string.Empty;
            // Created before the try block, so an exception while loading the template reaches the
            // caller.
            GaltaNiaTemplate itemTemplate = new GaltaNiaTemplate(sTemplateKey, this.DornenoApp);

            try
            {
                if (sItemKey == null || sItemKey.Length == 0)
                    return sRes; // Return from here if itemkey is not specified.

                if (sTemplateKey == null || sTemplateKey.Length == 0)
                    return sRes;

                string sRights = string.Empty;
                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                // The PDFForms licence option is checked before the item's edit rights; without it
                // a rights text naming the licence is traced and "FAILED" returned.
                if (this.DornenoApp.Config.License.LicenseOptionIsEnabled(Dorneno.DornenoApp.ConfigLicense.LicenseOption.PDFForms))
                {
                    if (diItem != null && CommonShared.CanEdit(diItem))
                    {
                        // create dummy BLOB item (NB: this blob will only remain in the database 
                        // if the template was found)


                        IGaltaNiaBlob diBlob = GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                        // The BLOB is created under sItemKey only when NewItem succeeds; otherwise
                        // "FAILED" is returned and nothing is stored.
                        diBlob.Application = this.DornenoApp;


                        sTemplatePath = itemTemplate.TemplateFilePath;

                        if (diBlob.NewItem(sItemKey, "BLOB"))
                        {
                            // The template file is stored as the blob's file, named by the default
                            // file name with an ".xpdf" extension.
                            diBlob.StoreFile(sItemKey, sTemplatePath, diBlob.GetDefaultFileName(".xpdf"));

                            // 0 voor openfile.aspx met message ipv edit
                            // 1 voor server handling 
                            diBlob.ItemDataRow["BOL1"] = "0";
                            // Values "1" for database file and database version, alongside "0" in
                            // BOL1, are written before Commit.
                            diBlob.ItemDataRow["BOL2"] = "1"; // DatabaseFile
                            diBlob.ItemDataRow["BOL9"] = "1"; // DatabaseVersion
                            diBlob.Commit();
                            // sTemplateKey is reused to hold the new blob key for the URL below.
                            sTemplateKey = diBlob.ItemKey;
                            string sFilePath = diBlob.GetFileName();

                            diBlob.Application.Config.ToShortDornenoPath(ref sFilePath);
                            // Open link with directory and file name of the stored file, then blob
                            // key, tick and an access token bound to the shortened path.
                            sRes = "DornenoDC.ddc?DDCACTION=open" + "&FilePath=" + DornenoGlobal.UrlEncode(Path.GetDirectoryName(sFilePath)) +
                                "&FileName=" + DornenoGlobal.UrlEncode(Path.GetFileName(sFilePath));

                            sRes = sRes + "&B=" + sTemplateKey + "&tick=" + DateTime.Now.Ticks.ToString() + "&AccessToken=" + CommonShared.GetAccessToken(context, sFilePath);

                        }
                    }
                    else
                    {
                        sRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleLinkPDFFormAction", string.Empty);
                    }
                }
                else
                {
                    sRights = InsufficientRights(diItem, "PDFFORMSLICENSEISNOTENABLED", "WebSvcHandleLinkPDFFormAction", string.Empty);
                }

                if (sRights.Length > 0)
                {
                    Trace.WriteLine(sRights);
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }
        #endregion



        #region Helper Methods


        /// <summary>
        /// Builds the script that fills the hierarchical pull down with the sub books of a book.
        /// </summary>
        /// <param name="sClientPrefix">Prefix of the select element id</param>
        /// <param name="sParentKey">Key of the book for which the sublevels will be prepared</param>
        /// <param name="sParentObjectId">Unique ID of the pull down's parent element</param>
        /// <param name="sFirstBookKeyInList">First book key that is shown in the list</param>
        /// <param name="bLoadDropDownForReadOnlyBook">True if a read only sub book has sub books the user may add to</param>
        /// <returns>Javascript to create and fill the select list</returns>

        private string GetListItems(string sClientPrefix, string sParentKey, string sParentObjectId, out string sFirstBookKeyInList, out bool bLoadDropDownForReadOnlyBook)
        {
            // Out values are set first so they are defined even when no books are found or an
            // exception occurs.
            sFirstBookKeyInList = string.Empty;
            bLoadDropDownForReadOnlyBook = false;
            string sRes = string.Empty;
            // The select element id is the client prefix followed by the parent key, for example
            // "sel" + "B1" gives "selB1".
            string sElementID = sClientPrefix + sParentKey;
            try
            {
                StringBuilder sbBooks = new StringBuilder();
                // Sub-books of sParentKey as XML, for the current user with "R" access and in
                // hierarchical-list style.
                CommonShared.DornenoApp.Item.GetBooksAsXML(sParentKey, this.DornenoApp.User.UserName, "R", ref sbBooks, Dorneno.DornenoApp.Item.BooksXmlStyle.HierarchicalList, true);
                string sBooksXml = sbBooks.ToString();
                if (!string.IsNullOrEmpty(sBooksXml))
                {
                    // The fragment is wrapped in a BOOKS root when it lacks one, so it parses as
                    // one document.
                    if (!sBooksXml.StartsWith("<BOOKS>"))
                        sBooksXml = "<BOOKS>" + sBooksXml;
                    if (!sBooksXml.EndsWith("</BOOKS>"))
                        sBooksXml += "</BOOKS>";

                    XmlDocument xdBooks = new XmlDocument();
                    xdBooks.LoadXml(sBooksXml);
                    if (xdBooks != null && xdBooks.DocumentElement.ChildNodes.Count > 0)
                    {
                        sbBooks = new StringBuilder();
                        // The parent itself becomes the first option, with empty text, only when
                        // the user may add to it; it then also becomes the default target.
                        bool bParentMayAdd = true;
                        GaltaNiaContainer diContainer = new GaltaNiaContainer(sParentKey, this.DornenoApp);
                        if (!diContainer.Rights.MayAdd)
                            bParentMayAdd = false;

                        if (bParentMayAdd)
                        {
                            sbBooks.Append(sParentKey + "=" + string.Empty);
                            sFirstBookKeyInList = sParentKey;
                        }

                        // Each sub-book is offered when the user may add to it.
                        foreach (XmlNode xnBook in xdBooks.DocumentElement.ChildNodes)
                        {
                            string sBookText = DornenoGlobal.GetAttributeValueFromNode(xnBook, "TEXT1", string.Empty);
                            string sBookKey = DornenoGlobal.GetAttributeValueFromNode(xnBook, "ITEM_KEY", string.Empty);
                            bool bHasChildren = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnBook, "HASCHILDREN", string.Empty));
                            bool bMayAdd = true;
                            diContainer = new GaltaNiaContainer(sBookKey, this.DornenoApp);
                            bMayAdd = diContainer.Rights.MayAdd;

                            // A read-only but viewable sub-book that has children is still offered
                            // when some book below it allows adding ("A"). The first such book,
                            // when no earlier target was chosen, becomes sFirstBookKeyInList and
                            // makes the caller load a further drop-down for it.
                            if (!bMayAdd && diContainer.Rights.MayView && bHasChildren)
                            {
                                // read only book, but sub books may be added to
                                bMayAdd = this.DornenoApp.Item.GetPossibleHierachicalBookKeys(sBookKey, string.Empty, sBookKey, "A").Length > 0;
                                if (sFirstBookKeyInList.Length == 0 && !bLoadDropDownForReadOnlyBook && bMayAdd)
                                {
                                    bLoadDropDownForReadOnlyBook = true;
                                    sFirstBookKeyInList = sBookKey;
                                }
                            }

                            if (bMayAdd)
                            {
                                if (sFirstBookKeyInList.Length == 0)
                                    sFirstBookKeyInList = sBookKey;
                                // Entries are "key=text" joined by pipes; with the parent included
                                // the list looks like "P=|C1=Alpha".
                                if (sbBooks.Length > 0)
                                    sbBooks.Append("|");
                                sbBooks.Append(sBookKey + "=" + sBookText);
                            }
                        }
                    }

                    // The script first creates the select element under the parent element, then
                    // fills it.
                    sRes = "CreateHierarchicalSelectList(" + DornenoGlobal.JSEncodeQuoted(sParentObjectId) + "," + DornenoGlobal.JSEncodeQuoted(sElementID) + ");" + Environment.NewLine;
                    sRes += EditFormUpdateSelectList(sElementID, sbBooks.ToString(), 0);
                    // The default target book is set only when no further drop-down will be
                    // loaded; otherwise the recursive call decides the target.
                    if (!bLoadDropDownForReadOnlyBook && sFirstBookKeyInList.Length > 0)
                        sRes = sRes + "m_sHierarchySelectionTargetBookKey = " + DornenoGlobal.JSEncodeQuoted(sFirstBookKeyInList) + ";" + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Builds the select lists of a select box.
        /// </summary>
        /// <param name="sElementID"></param>
        /// <param name="sNewList">values and descriptions seperated by '|' and equal signs ("value1=description1|value2=description2")</param>
        /// <param name="iForceSelIndex">If greater -1, this value determines to which item the selection index should be set</param>
        /// <returns></returns>


        private string EditFormUpdateSelectList(string sElementID, string sNewList, int iForceSelIndex)
        {
            // update select-list data fields
            StringBuilder sbNewValues = new StringBuilder();
            // The values and texts are collected into two parallel pipe-joined lists.
            StringBuilder sbNewTexts = new StringBuilder();
            // Entries are split at the first '=', so a text may itself contain '='; an entry
            // without '=' is skipped.
            string[] asItems = sNewList.Split(new char[] { '|' });
            int iPos;
            string sValue;
            string sText;
            for (int i = 0; i < asItems.Length; i++)
            {
                sValue = asItems[i];
                iPos = sValue.IndexOf('=');
                if (iPos >= 0)
                {
                    sText = DornenoGlobal.JSEncode(sValue.Substring(iPos + 1));
                    sValue = DornenoGlobal.JSEncode(sValue.Substring(0, iPos));
                    // For "P=|C1=Alpha" the values become "P|C1" and the texts "|Alpha", keeping
                    // positions aligned between the two lists.
                    if (i > 0)
                    {
                        sbNewValues.Append("|");
                        sbNewTexts.Append("|");
                    }
                    sbNewValues.Append(sValue);
                    sbNewTexts.Append(sText);
                }
            }
            // Produces one call such as SetNewSelectList('selB1','P|C1','|Alpha',0); values and
            // texts are JS-encoded, the element id is JS-quoted.
            return "SetNewSelectList(" + DornenoGlobal.JSEncodeQuoted(sElementID) + ",'" + sbNewValues.ToString() +
                "','" + sbNewTexts.ToString() + "'," + iForceSelIndex.ToString() + ");" + Environment.NewLine;
        }


        /// <summary>
        /// Link the tab or folder tab to multiple documents using FOLDERTABDOC1 relation.
        /// </summary>
        /// <param name="sXmlLinkData">XML string that contains Folder tab and Document key's</param>
        /// <returns>True if the operation succeeds.</returns>

        public bool WebSvcLinkFolderTabs(string sXmlLinkData)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return false;

            bool bResult = false;

            try
            {
                if (!string.IsNullOrEmpty(sXmlLinkData))
                {
                    // The root element carries the folder key in "key"; each child holds one
                    // documentkey/foldertabkey pair.
                    XmlDocument xdFolderTabToDocumentLink = DornenoGlobal.CreateXmlDocument(sXmlLinkData, true, true);
                    if (xdFolderTabToDocumentLink != null && xdFolderTabToDocumentLink.DocumentElement != null &&
                        xdFolderTabToDocumentLink.DocumentElement.Attributes["key"] != null)
                    {
                        string sMainItemKey = xdFolderTabToDocumentLink.DocumentElement.Attributes["key"].Value;
                        if (sMainItemKey.Length > 0)
                        {
                            // The folder needs edit rights; otherwise the rights text is traced
                            // and false returned.
                            IGaltaNia diMainItem = GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, this.DornenoApp, "FOLDER");
                            if (diMainItem != null && diMainItem.Rights.MayEdit)
                            {
                                string sDocumentKey = string.Empty;
                                string sFolderTabKey = string.Empty;
                                XmlNode xnItemData = null;
                                // One folder-tab helper object serves all pairs.
                                GaltaNiaFolderTab diFolderTab = new GaltaNiaFolderTab();
                                diFolderTab.Application = this.DornenoApp;
                                GaltaNiaDocument diLinkedDocument = null;
                                for (int i = 0; i < xdFolderTabToDocumentLink.DocumentElement.ChildNodes.Count; i++)
                                {
                                    xnItemData = xdFolderTabToDocumentLink.DocumentElement.ChildNodes[i];
                                    sDocumentKey = DornenoGlobal.GetAttributeValue(ref xnItemData, "documentkey");
                                    sFolderTabKey = DornenoGlobal.GetAttributeValue(ref xnItemData, "foldertabkey");

                                    // Pairs missing either key are skipped.
                                    if (sDocumentKey.Length > 0 && sFolderTabKey.Length > 0)
                                    {
                                        // Each valid pair links the document to the folder tab
                                        // within the folder, then updates the document's
                                        // folder-tab field when the document exists.
                                        diFolderTab.LinkFolderTab(sFolderTabKey, sDocumentKey, sMainItemKey);
                                        diLinkedDocument = new GaltaNiaDocument(sDocumentKey, this.DornenoApp);
                                        if (diLinkedDocument.Exists)
                                            diLinkedDocument.UpdateFolderTabField(sMainItemKey, sFolderTabKey);
                                    }
                                }
                                diLinkedDocument = null;
                                // true is returned once the folder passed the rights test, even
                                // when no pair was valid.
                                bResult = true;
                            }
                            else
                            {
                                Trace.WriteLine(InsufficientRights(diMainItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcLinkFolderTabs", string.Empty));
                                return false;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }



        public string WebSvcBrowseScan(string sIndex, string sScankey, string sMemo)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Result template "page text|scan key|memo".
            string sRes = "{0}|{1}|{2}";

            // The blob is the parent of the given scan page; a missing or non-existing blob gives
            // an empty reply. The method has no try block, so exceptions reach the caller.
            IGaltaNiaBlob diItemBlob = GaltaNia.GetIGaltaNiaFromKey(this.DornenoApp.Item.GetItemParent(sScankey), this.DornenoApp, "BLOB") as IGaltaNiaBlob;
            IGaltaNiaScan[] diScans = null;

            if (diItemBlob == null)
                return string.Empty;

            if (!diItemBlob.Exists)
                return string.Empty;

            if (diItemBlob.Rights.MayView)
            {
                int i = 0;
                string sKey = string.Empty;
                diScans = diItemBlob.GetScanPages(false);

                // String IndexOf is true for "+", "-" and "+-" (first character decides) and also
                // for an empty sIndex; "--" and "++" fall through to the branches below.
                if ("+-".IndexOf(sIndex) != -1)
                {
                    for (; i < diScans.Length; i++)
                    {
                        // Finds the current scan by ordinal key comparison and stores the posted
                        // memo on it before moving.
                        if (string.Compare(diScans[i].ItemKey, sScankey) == 0)
                        {
                            if (sMemo != null)
                                diScans[i].Memo = sMemo;

                            // At an edge the key stays the same: '-' on the first page or '+' on
                            // the last returns the current page.
                            if ((sIndex[0] == '-' && i == 0) || (sIndex[0] == '+' && i == diScans.Length - 1))
                            {
                                sKey = sScankey;
                                break;
                            }
                            else if (sIndex[0] == '-')
                            {
                                // Steps i as well, so the page number in the reply matches the new
                                // key; with 3 pages and the current one at index 1, '+' gives
                                // index 2 and page 3 of 3.
                                sKey = diScans[--i].ItemKey;
                                break;
                            }
                            else if (sIndex[0] == '+')
                            {
                                sKey = diScans[++i].ItemKey;
                                break;
                            }

                            break;
                        }
                    }//end-for
                }
                else if (string.Compare(sIndex, "--") == 0)
                {
                    // "--" jumps to the first page and "++" to the last, without changing any
                    // memo.
                    sKey = diScans[0].ItemKey;
                    i = 0;
                }
                else if (string.Compare(sIndex, "++") == 0)
                {
                    sKey = diScans[diScans.Length - 1].ItemKey;
                    i = diScans.Length - 1;
                }
                else
                {
                    // Any other value is taken as a scan key to show directly; its memo is
                    // updated, and an unknown key gives an empty reply.
                    for (; i < diScans.Length; i++)
                    {
                        if (string.Compare(diScans[i].ItemKey, sIndex) == 0)
                        {
                            sKey = sIndex;
                            if (sMemo != null)
                                diScans[i].Memo = sMemo;
                            break;
                        }
                    }
                    if (sKey.Length == 0)
                        return string.Empty;
                }
                // SCANPAGE_XOFY is formatted with the 1-based position and the page count, for
                // example index 0 of 4 pages gives the values 1 and 4; the memo comes from the
                // chosen page.
                sRes = string.Format(sRes, string.Format(this.DornenoApp.LoadString("SCANPAGE_XOFY"), i + 1, diScans.Length), sKey, diScans[i].Memo);
            }
            else
            {
                Trace.WriteLine(InsufficientRights(diItemBlob, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcBrowseScan", string.Empty));
                return string.Empty;
            }
            return sRes;
        }

        /// <summary>
        /// This method called from the  Validation and Save(<see cref="WebSvcValidateAndSaveEditFormData"/>) when 'Unmatched linked address' pull down is changed.
        /// This method will try to Link the address passed in <paramref name="sExistingAddressKey"/> using <paramref name="sAddressRoleKey"/>.
        /// This method will also delete the address specifed in the <paramref name="sDuplicateAddressKey"/>
        /// </summary>
        /// <param name="sDuplicateAddressKey">New Address Key</param>
        /// <param name="sExistingAddressKey">Addressitemkey specified in one of the 'Unmatched Linked Address' receiver</param>
        /// <param name="sMainItemKey">Main item being edited in edit form</param>
        /// <param name="sAddressRoleKey">Addressitemkey in 'Uumatched Address Roles' reciver</param>
        /// <returns>returns followup data, if any</returns>


        public string WebSvcPreventDuplicateAddress(string sDuplicateAddressKey, string sExistingAddressKey, string sMainItemKey, string sAddressRoleKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";
            bool bAlreadyLinked = false;
            try
            {
                // All three keys are required; the role key is optional.
                if (!string.IsNullOrEmpty(sDuplicateAddressKey) &&
                    !string.IsNullOrEmpty(sExistingAddressKey) &&
                    !string.IsNullOrEmpty(sMainItemKey))
                {
                    IGaltaNiaAddress diAddress = GaltaNia.GetIGaltaNiaFromKey(sDuplicateAddressKey, this.DornenoApp) as IGaltaNiaAddress;
                    IGaltaNia diMainItem = GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, this.DornenoApp);
                    if (diAddress != null && diMainItem != null)
                    {
                        // The duplicate address is deleted first; the relation-type lookup that
                        // follows still uses that address object and the duplicate key.
                        diAddress.DeleteItem();

                        GaltaNia.RelTypeInfo relTypeInfo = diAddress.GetRelTypeInfo(sDuplicateAddressKey, diMainItem.ItemType);
                        // Addresses already linked to the main item, including both record kinds,
                        // are checked so the existing address is not linked twice.
                        string[] asLinkedAddress = diMainItem.GetRelItemKeys("ADDRESS", false, GaltaNia.ItemRelIncludeRecords.Both);
                        if (asLinkedAddress != null && asLinkedAddress.Length > 0)
                        {
                            foreach (string sAddressKey in asLinkedAddress)
                            {
                                // Plain == is an ordinal comparison of the keys.
                                if (sAddressKey == sExistingAddressKey)
                                {
                                    bAlreadyLinked = true;
                                    break;
                                }
                            }
                        }

                        // The existing address is linked under the same relation type the
                        // duplicate had.
                        if (!bAlreadyLinked)
                            diMainItem.LinkItemByKey(sExistingAddressKey, relTypeInfo.RelTypeKey, true);

                        if (!string.IsNullOrEmpty(sAddressRoleKey))
                        {
                            XmlDocument xdSelectId = new XmlDocument();
                            // A one-row INPUT document with id SELECT is built so the same role
                            // handler used by list rows can apply the chosen role; passing
                            // "SELECT" as the changed id makes the role branch run.
                            xdSelectId.LoadXml(string.Format("<ROW><INPUT type=\"select\" id=\"SELECT\" value=\"{0}\"/></ROW>", sAddressRoleKey));
                            HandleAddressRoleInput(sMainItemKey, diMainItem.ItemType, relTypeInfo.RelTypeKey,
                                sExistingAddressKey, "ADDRESS", xdSelectId.SelectNodes("//INPUT"), "SELECT");
                        }

                        // The reply is the follow-up XML for the address link, returned by the
                        // app's EditFormService.
                        sRes = this.DornenoApp.EditFormService.GetAddressLinkFollowUpXml(diMainItem, sExistingAddressKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Add a new scan page to a parent blob item
        /// </summary>
        /// <param name="sMainItemKey">The key of the blob</param>
        /// <returns>String in the format: memo|key|width|height|normanscanned</returns>


        public string WebSvcLinkScan(string sMainItemKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    // The reply format memo|key|width|height|normanscanned is produced by the
                    // service; an empty string marks failure.
                    sRes = service.LinkScan(sMainItemKey);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Delete a scan page
        /// </summary>
        /// <param name="sScankey">Item key of the scanpage</param>
        /// <returns>Empty string if operation fails</returns>


        public string WebSvcDeleteScanPage(string sScankey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = string.Empty;

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.DeleteScanPage(sScankey);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }


        public string WebSvcDoOcrScan(string sScanItemKey)
        {
            string sRes = "FAILED";

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return sRes;

            try
            {
                if (!string.IsNullOrEmpty(sScanItemKey))
                {
                    // A key that is not a SCAN yields null from the cast, and the rights access
                    // below then throws, which the catch turns into "FAILED".
                    IGaltaNiaScan diItemScan = GaltaNia.GetIGaltaNiaFromKey(sScanItemKey, this.DornenoApp, "SCAN") as IGaltaNiaScan;
                    // Edit rights are checked before existence; an existing page with rights and a
                    // successful OCR returns "OK|" followed by the recognized memo.
                    if (diItemScan.Rights.MayEdit)
                    {
                        if (diItemScan.Exists && diItemScan.PerformOcr())
                        {
                            sRes = "OK|" + diItemScan.Memo;
                        }
                        else
                            sRes = "FAILED";
                    }
                    else
                    {
                        Trace.WriteLine(InsufficientRights(diItemScan, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcDoOcrScan", string.Empty));
                        return "FAILED";
                    }

                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }


        /// <summary>
        /// De action archive of unarchive op een item uitvoeren
        /// </summary>
        /// <param name="sItemKey">Key van het item waarvoor de actie wordt uitgevoerd</param>
        /// <param name="bArchive">Archivactie uitvoeren of unarchiveactie uitvoeren</param>
        /// <param name="bCanArchiveLinkedDocuments">Verwerken alleen actie uitvoeren indien gekoppelde documenten ook gearchiveerd mogen worden</param>
        /// <returns>OK als de actie wordt uitgevoerd.</returns>


        public string WebSvcArchive(string sItemKey, bool bArchive, bool bCanArchiveLinkedDocuments)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            string sRes = "FAILED";

            try
            {
                if (string.IsNullOrEmpty(sItemKey))
                    return sRes;

                // A key that loads as null throws on CanArchive and the catch returns "FAILED".
                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                bool allowedToArchive = false;
                string strRights = string.Empty;

                Dorneno.GaltaNia.CanArchiveStatusCode canArchiveStatus = diItem.CanArchive();
                // Archiving proceeds only for items that can be archived or are already archived;
                // any other status produces a rights text naming the Archive button.
                if (diItem.CanArchive() == Dorneno.GaltaNia.CanArchiveStatusCode.CAN_ARCHIVE || canArchiveStatus == Dorneno.GaltaNia.CanArchiveStatusCode.AlreadyArchived)
                {
                    if (bArchive)
                    {
                        // Archiving needs edit rights and NormalMode.
                        allowedToArchive = diItem.Rights.MayEdit && this.DornenoApp.User.Mode == DornenoUser.UserMode.NormalMode;
                        if (!allowedToArchive)
                        {
                            strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcArchive", string.Empty);
                        }
                    }
                    else
                    {
                        // Requirement: for un-archive users can use their 'personal' mode to read items.
                        allowedToArchive = diItem.Rights.MayView && this.DornenoApp.User.Mode == DornenoUser.UserMode.PersonalMode;
                        // Unarchiving needs only view rights but PersonalMode; failing either
                        // gives a read-rights text.
                        if (!allowedToArchive)
                        {
                            strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_READ", "WebSvcArchive", string.Empty);
                        }
                    }
                    if (allowedToArchive)
                    {
                        // Folders, and items whose type inherits folder behaviour, pass
                        // bCanArchiveLinkedDocuments so their linked documents are handled too;
                        // other items use the single-argument overload.
                        if (diItem is IGaltaNiaFolder || diItem.InheritFolderItemType)
                            diItem.Archive(bArchive, bCanArchiveLinkedDocuments);
                        else
                            diItem.Archive(bArchive);

                        // Committed only after an allowed archive action, then "OK".
                        diItem.Commit();
                        sRes = "OK";
                    }
                }
                else
                {
                    strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcArchive", DornenoUser.DornenoActionButtonRights.Archive.ToString());
                }
                if (strRights.Length > 0)
                {
                    Trace.WriteLine(strRights);
                    return "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        public bool WebSvcLinkRoles(string sXmlLinkData)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return false;

            try
            {
                if (!string.IsNullOrEmpty(sXmlLinkData))
                {
                    XmlDocument xdDocLink = DornenoGlobal.CreateXmlDocument(sXmlLinkData, true, true);
                    // The root "mainitemkey" attribute names the item whose roles are linked;
                    // without it false is returned.
                    if (xdDocLink != null && xdDocLink.DocumentElement != null && xdDocLink.DocumentElement.Attributes["mainitemkey"] != null)
                    {
                        string sItemKey = DornenoGlobal.ConvertNullAndTrim(xdDocLink.DocumentElement.Attributes["mainitemkey"].Value);
                        if (sItemKey.Length > 0)
                        {
                            // Loaded from the expiring cache without an item type.
                            IGaltaNia diItemForRoles = GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, this.DornenoApp, null);
                            // With edit rights the whole XML is handed to ItemRole.LinkRoleFromXML
                            // and its result returned; otherwise the rights text is traced and
                            // false returned.
                            if (diItemForRoles != null && diItemForRoles.Rights.MayEdit)
                                return ItemRole.LinkRoleFromXML(diItemForRoles, sXmlLinkData);
                            else
                                Trace.WriteLine(InsufficientRights(diItemForRoles, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcLinkRoles", string.Empty));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        #endregion


        private XmlDocument CreateItemDataXmlDocument(string sXmlItemData)
        {
            // Shared parser for posted item XML, always with both flags true, the same flags used
            // where CreateXmlDocument is called directly.
            return DornenoGlobal.CreateXmlDocument(sXmlItemData, true, true);
        }

        public string WebSvcUpdateItemDataFromEditForm(string sXmlData)
        {
            string sRes = "FAILED";

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return sRes;

            try
            {
                if (!string.IsNullOrEmpty(sXmlData))
                {
                    XmlDocument xdEditFormXml = CreateItemDataXmlDocument(sXmlData);
                    // The root element's "key" attribute names the item; without it "FAILED" is
                    // returned.
                    string sKey = DornenoGlobal.GetAttributeValueFromNode(xdEditFormXml.DocumentElement, "key", string.Empty);
                    if (sKey.Length > 0)
                    {
                        IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sKey, this.DornenoApp);
                        // The item must exist and be editable; otherwise the rights text is traced
                        // and "FAILED" returned.
                        if (diItem != null && diItem.Exists && diItem.Rights.MayEdit)
                        {
                            // key and parentkey attributes are stripped from the field elements
                            // before the XML is applied to the item.
                            RemoveItemFieldAttributes(xdEditFormXml, "key|parentkey");
                            // Set before UpdateByEditFormXml so the item knows the update comes
                            // from this path.
                            diItem.DisplayContext["UpdateItemDataFromEditForm"] = true;
                            if (diItem.UpdateByEditFormXml(xdEditFormXml))
                            {
                                bool bCancelTimestamp = false;
                                // Changed XML data is appended to the item's memo and marks the
                                // timestamp for setting.
                                if (diItem.XmlDataChanged)
                                {
                                    diItem.Application.Item.AppendXmlDataInToMemo(diItem.ItemKey, diItem.XmlData);
                                    bCancelTimestamp = true;
                                }
                                // A macro recalculation that commits cancels the explicit
                                // timestamp. Changed XML without recalculation calls SetTimestamp;
                                // changed XML with recalculation does not; no XML change never
                                // does.
                                if (diItem.RecalcAndCommitMathMacros(true))
                                    bCancelTimestamp = false;
                                if (bCancelTimestamp)
                                    diItem.SetTimestamp();
                                sRes = "OK";
                            }
                        }
                        else
                        {
                            Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcUpdateItemDataFromEditForm", string.Empty));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sRes;
        }

        private void RemoveItemFieldAttributes(XmlDocument xdItemData, string sAttributesToRemove)
        {
            // sAttributesToRemove is pipe-separated, for example "key|parentkey".
            foreach (string sAttribute in sAttributesToRemove.Split(new char[] { '|' }))
            {
                foreach (XmlElement xeItemField in xdItemData.DocumentElement.SelectNodes("/ITEM/*[@" + sAttribute + "]"))
                {
                    xeItemField.RemoveAttribute(sAttribute);
                }
            }

        }

        public void WebSvcUpdateButtonMru(string sXmlButtonId)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return;

            string sButtonId = string.Empty;
            string sItemRelTab = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(sXmlButtonId))
                {
                    XmlDocument xdButtonIdContainer = DornenoGlobal.CreateXmlDocument(sXmlButtonId, true, true);
                    if (xdButtonIdContainer != null)
                    {
                        // The button id and related tab come from BUTTON and RELITEMTAB anywhere
                        // in the posted XML and are added to the form button MRU.
                        sButtonId = DornenoGlobal.GetXmlNodeValue(xdButtonIdContainer, "//BUTTON");
                        sItemRelTab = DornenoGlobal.GetXmlNodeValue(xdButtonIdContainer, "//RELITEMTAB");
                        AppStatus.AddKeyToFormButtonMru(sButtonId, sItemRelTab);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

        }

        public string WebSvcHandleMoveAction(string sMoveItemKey, string sTargetBook, string sItemType)
        {
            string sRes = "FAILED";

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return sRes;

            try
            {
                // Source key, target book and the Move action-button right are all required;
                // otherwise "FAILED" without a rights text.
                if (string.IsNullOrEmpty(sMoveItemKey) || string.IsNullOrEmpty(sTargetBook) || !this.DornenoApp.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.Move))
                    return sRes;

                Dorneno.GaltaNia.IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sMoveItemKey, this.DornenoApp, sItemType);

                string strRights = string.Empty;
                bool bAllowedToMove = false;

                //For exclusive document move operation, user's must have  Write rights to the source folder or container.
                string sCheckRightsActionOnItem = "DELETE";
                // The item whose rights are reported on failure; replaced by the exclusive parent
                // folder below.
                IGaltaNia diForCheckRights = diItem;
                if (diItem != null && diItem.Exists)
                {
                    // A document in an exclusive document book is moved through its folder: edit
                    // rights on the exclusive parent folder are required. Any other item needs
                    // delete rights on itself.
                    if (diItem is IGaltaNiaDocument && diItem.Container != null && diItem.Container.IsExclusiveDocumentBook)
                    {
                        sCheckRightsActionOnItem = "EDIT";
                        IGaltaNiaFolder diParentFolder = ((IGaltaNiaDocument)diItem).ExclusiveParentFolderItem;
                        diForCheckRights = diParentFolder;
                        bAllowedToMove = diParentFolder != null && diParentFolder.Rights.MayEdit;
                    }
                    else
                    {
                        bAllowedToMove = diItem.Rights.MayDelete;
                    }
                }

                // The rights failure text uses "INSUFFICIENTRIGHTS_ONITEM_" plus DELETE or EDIT,
                // matching whichever check was made.
                if (bAllowedToMove)
                {
                    IGaltaNiaContainer diTargetContainerBook = null;

                    // The target's item type decides between the folder path and the container
                    // path.
                    string sTargetItemType = this.DornenoApp.Item.GetItemType(sTargetBook);

                    // If a document is moved to a folder, find the exclusive document book of that folder;
                    // the found book is exclusive and belongs to the folder book so check folder rights
                    string sTargetBookForFavFolder = sTargetBook;
                    // Separate rights result for the target side; it names ADD for containers and
                    // EDIT for folders in the failure text.
                    bool bAllowedToMoveFavorite = false;
                    string sCheckRightsActionOnFavItem = "ADD";
                    IGaltaNia diFavForCheckRights = null;
                    IGaltaNiaFolder diTargetFolder = null;
                    // A DOCUMENT moved onto a FOLDER needs edit rights on that folder and a root
                    // exclusive document book in its container; GetExclusiveTargetBook then picks
                    // the actual book, the key to remember and whether the move is allowed.
                    if (string.Compare(sTargetItemType, "FOLDER") == 0 && string.Compare(sItemType, "DOCUMENT") == 0)
                    {
                        diTargetFolder = GaltaNia.GetIGaltaNiaFromKey(sTargetBook, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;
                        diFavForCheckRights = diTargetFolder;
                        sCheckRightsActionOnFavItem = "EDIT";

                        if (diTargetFolder != null && diTargetFolder.Rights.MayEdit &&
                        diTargetFolder.Container != null && diTargetFolder.Container.RootExclusiveDocumentBook != null)
                        {
                            diTargetContainerBook = ((IGaltaNiaDocument)diItem).GetExclusiveTargetBook(diTargetFolder,
                                ref sTargetBookForFavFolder, ref bAllowedToMoveFavorite);

                            if (diTargetContainerBook != null)
                                sTargetBook = diTargetContainerBook.ItemKey;
                        }
                    }
                    else
                    {
                        // Any other move targets a CONTAINER and needs add rights; for a
                        // hierarchical book the remembered key is its root book.
                        diTargetContainerBook = GaltaNia.GetIGaltaNiaFromKey(sTargetBook, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                        diFavForCheckRights = diTargetContainerBook;
                        bAllowedToMoveFavorite = diTargetContainerBook != null && diTargetContainerBook.Rights.MayAdd;
                        if (bAllowedToMoveFavorite && diTargetContainerBook.IsHierarchicalBook)
                            sTargetBookForFavFolder = diTargetContainerBook.HierarchicalRootBookKey;
                    }

                    if (bAllowedToMoveFavorite)
                    {
                        // Draai Move uit met de volgende condities
                        this.DornenoApp.User.SetUserVar(string.Format("SELMENU_{0}_MOVE", sItemType), sTargetBookForFavFolder);
                        // The remembered target is stored in the user variable
                        // SELMENU_<type>_MOVE, and the target's list filter ("L") is cleared so
                        // the moved item shows.
                        AppStatus.ClearFilter(sTargetBookForFavFolder, "L");

                        //Unlink old parent folder before moving an exclusive document, unless source and target folder are the same.

                        if (diItem.Container != null && diItem.Container.IsExclusiveDocumentBook && diItem is IGaltaNiaDocument &&
                            ((IGaltaNiaDocument)diItem).ExclusiveParentFolderItem != null)
                        {
                            // Before moving an exclusive document, its link to the old folder is
                            // removed, unless the old folder's MARK equals the "MoveTo" value in
                            // the display context; MoveFrom is then set to that MARK.
                            IGaltaNiaFolder diOldExclusiveFolder = ((IGaltaNiaDocument)diItem).ExclusiveParentFolderItem;
                            string sMoveFromValue = DornenoGlobal.ConvertNullAndTrim(diOldExclusiveFolder.ItemDataRow["MARK"]);
                            string sMoveToValue = (string)diItem.DisplayContext["MoveTo"];
                            bool bDisableFolderUnlink = false;
                            if (!string.IsNullOrEmpty(sMoveFromValue) && !string.IsNullOrEmpty(sMoveToValue) && string.Compare(sMoveFromValue, sMoveToValue) == 0)
                                bDisableFolderUnlink = true;

                            if (!bDisableFolderUnlink)
                            {
                                diItem.UnlinkItemByKey(diOldExclusiveFolder.ItemKey, "FOLDERDOC1", true);
                            }
                            diItem.DisplayContext["MoveFrom"] = DornenoGlobal.ConvertNullAndTrim(diOldExclusiveFolder.ItemDataRow["MARK"]);
                        }

                        // Global setting DDWSRENUMBER, default "false"; passed by reference to
                        // MoveItem.
                        bool bRenumber = DornenoGlobal.ConvertNullToBool(this.DornenoApp.Config.GetGlobalVar("DDWSRENUMBER", "false"));
                        //If the document is moved to another position on the same container, we don't actually need to do
                        //anything because we just put it back where it was.
                        if (string.Compare(diItem.ParentItem, sTargetBook) == 0)
                        {
                            // Moving onto the current parent does nothing and returns "OK", but
                            // still writes a SortItem audit record when MoveFrom and MoveTo are
                            // both set and differ.
                            sRes = "OK";

                            //log move changes even when the item is moved onto itself
                            string sMoveFrom = (string)diItem.DisplayContext["MoveFrom"];
                            string sMoveTo = (string)diItem.DisplayContext["MoveTo"];
                            if (!string.IsNullOrEmpty(sMoveFrom) && !string.IsNullOrEmpty(sMoveTo) && string.Compare(sMoveFrom, sMoveTo) != 0)
                            {
                                // Audit detail "<MOVE><FROM>old</FROM><TO>new</TO></MOVE>".
                                string strMDA = string.Format("<MOVE><FROM>{0}</FROM>"
                                    + "<TO>{1}</TO>"
                                    + "</MOVE>", sMoveFrom, sMoveTo);

                                diItem.Application.AuditRecord("ITEM", diItem.ItemKey, Dorneno.DornenoApp.App.AuditType.SortItem, string.Empty, Dorneno.DornenoApp.Db.Index.None, strMDA);
                            }

                        }
                        else
                        {
                            // Only a successful MoveItem turns the reply into "OK".
                            bool bMoveWasSuccessfull = diItem.MoveItem(sTargetBook, ref bRenumber);
                            if (bMoveWasSuccessfull)
                                sRes = "OK";
                        }

                        // After an exclusive document reaches a folder, it takes the folder's link
                        // fields, has references to the old folder replaced and is committed.
                        if (string.Compare(sRes, "OK", true) == 0 && diItem.Container != null && diItem.Container.IsExclusiveDocumentBook && diTargetFolder != null)
                        {
                            diItem.CopyLinkFields(diTargetFolder.ItemKey);
                            UpdateFolderReferencesAfterMove(diItem);
                            diItem.Commit();
                        }

                        // Return the target container, folder and moved item so they can be repainted
                        if (this.DornenoApp.Config.ShowMoveTarget && diTargetContainerBook != null)
                        {
                            // With ShowMoveTarget, the target's sort column is reset and the reply
                            // is extended so the client can repaint the affected lists.
                            this.DornenoApp.EditFormService.SetSortColumn(diTargetContainerBook.ItemKey, string.Empty, string.Empty);
                            StringBuilder sbMoveInfo = new StringBuilder(sRes);
                            sbMoveInfo.AppendFormat("|B={0}|I={1}|T={2}", diTargetContainerBook.ItemKey, diItem.ItemKey, diItem.ItemType);
                            if (diTargetContainerBook.IsHierarchicalBook)
                                sbMoveInfo.AppendFormat("|R={0}", diTargetContainerBook.HierarchicalRootBookKey);

                            if (diTargetFolder != null)
                            {
                                sbMoveInfo.AppendFormat("|F={0}", diTargetFolder.ItemKey);
                                if (diTargetFolder.Container != null)
                                {
                                    this.DornenoApp.EditFormService.SetSortColumn(diTargetFolder.Container.ItemKey, string.Empty, string.Empty);
                                    sbMoveInfo.AppendFormat("|FB={0}", diTargetFolder.Container.ItemKey);
                                    if (diTargetFolder.Container.IsHierarchicalBook)
                                        sbMoveInfo.AppendFormat("|FR={0}", diTargetFolder.Container.HierarchicalRootBookKey);
                                }
                            }
                            sRes = sbMoveInfo.ToString();
                        }
                    }
                    else
                    {
                        strRights = InsufficientRights(diFavForCheckRights, "INSUFFICIENTRIGHTS_ONITEM_" + sCheckRightsActionOnFavItem, "WebSvcHandleMoveAction", string.Empty);

                        // For a folder EDIT failure the display text is cut at its first pipe and
                        // a target-edit sentence is appended.
                        if (this.m_sDisplayInsufficentRight.Length > 0 && string.Compare(sCheckRightsActionOnFavItem, "EDIT") == 0)
                            this.m_sDisplayInsufficentRight = this.m_sDisplayInsufficentRight.Split('|')[0] + " " + this.m_App.LoadString("INSUFFICIENTRIGHTS_TARGET_EDIT");
                    }
                }
                else
                {
                    strRights = InsufficientRights(diForCheckRights, "INSUFFICIENTRIGHTS_ONITEM_" + sCheckRightsActionOnItem, "WebSvcHandleMoveAction", string.Empty);
                }
                if (strRights.Length > 0)
                {
                    Trace.WriteLine(strRights);
                    // Replies "FAILED" or "FAILED|text", with any pipes in the text turned into
                    // spaces so the reply keeps two fields.
                    if (m_sDisplayInsufficentRight.Length == 0)
                        return "FAILED";
                    else
                        return "FAILED|" + m_sDisplayInsufficentRight.Replace('|', ' ');
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        private void UpdateFolderReferencesAfterMove(IGaltaNia diItem)
        {
            try
            {
                // Only when linked fields are always copied, change references in the item from the old folder
                // to the new folder, so the item remains in sync with the folder fields.
                if (diItem.Application.Config.AlwaysCopyLinkedFields)
                {
                    // MoveFrom and MoveTo come from the display context, filled during the move.
                    string sMoveFrom = (string)diItem.DisplayContext["MoveFrom"];
                    string sMoveTo = (string)diItem.DisplayContext["MoveTo"];

                    if (!string.IsNullOrEmpty(sMoveFrom) && !string.IsNullOrEmpty(sMoveTo) && string.Compare(sMoveFrom, sMoveTo) != 0)
                    {
                        // Go through all columns of the item. If a column value equals the referenced folder,
                        // update it to the new selected folder
                        object[] asItemDataColums = diItem.ItemDataRow.ItemArray;
                        // Every column value whose text starts with MoveFrom, ignoring case, and
                        // whose converted value equals MoveFrom is set to MoveTo. With MoveFrom
                        // "F-01", "f-01" is replaced while "F-010" passes the prefix test but
                        // fails the full comparison.
                        for (int i = 0; i < asItemDataColums.Length; i++)
                        {
                            if (asItemDataColums[i] is string
                                && ((string)asItemDataColums[i]).StartsWith(sMoveFrom, StringComparison.InvariantCultureIgnoreCase)
                                && string.Compare(DornenoGlobal.ConvertNullAndTrim(asItemDataColums[i]), sMoveFrom, true) == 0)
                            {
                                // Each replacement is traced with item key, column name, old and
                                // new value; the caller commits afterwards.
                                diItem.ItemDataRow[i] = sMoveTo;
                                Trace.WriteLine(string.Format("Exclusive document {0}: updated {1} from {2} to {3}", diItem.ItemKey, diItem.ItemDataRow.Table.Columns[i].ColumnName, sMoveFrom, sMoveTo));
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public string WebSvcNextItemKey(string sParentPageUrl, string sItemKey, string sItemType, string sRelType, bool bIsChild)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Moves one step forward; the navigation session key is built from the parent page,
            // item type, relation type and direction.
            return this.NavigateFromItem(sItemKey, GetNavigationSessionKey(sParentPageUrl, sItemType, sRelType, bIsChild), 1);
        }

        public string WebSvcPrevItemKey(string sParentPageUrl, string sItemKey, string sItemType, string sRelType, bool bIsChild)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return string.Empty;

            // Same as next but one step back.
            return this.NavigateFromItem(sItemKey, GetNavigationSessionKey(sParentPageUrl, sItemType, sRelType, bIsChild), -1);
        }

        /// <summary>
        /// This method is used to support Up And Down arrow buttons on item.aspx.
        /// It will load the previous/next item from listbody.aspx based on the <paramref name="sItemKey"/> and <paramref name="sNavigationSessionKey"/> provided.
        /// </summary>
        /// <param name="sItemKey">Current  ItemKey</param>
        /// <param name="sNavigationSessionKey">Navigation sesssion key build by <see cref="GetNavigationSessionKey"/>.</param>
        /// <param name="iNavigate">Up(-1) or Down(1) items </param>
        /// <returns>ItemKey to which the action  goes.</returns>

        public string NavigateFromItem(string sItemKey, string sNavigationSessionKey, int iNavigate)
        {
            string[] asItemKeys;
            int iItemKeyNdx;
            CommonShared.BrowsePosition browsePosition;
            try
            {
                // Haalt de 'string[] navigatieItems' op uit de sessie 
                asItemKeys = GetNavigationItemKeys(sNavigationSessionKey);
                if (asItemKeys != null)
                {
                    // An unknown current key returns itself with BrowsePosition.None.
                    iItemKeyNdx = Array.IndexOf(asItemKeys, sItemKey);
                    if (iItemKeyNdx < 0)
                        return sItemKey + "|" + ((int)CommonShared.BrowsePosition.None).ToString();

                    // Bepaald het volgende/vorige item voor het 'browsen'
                    iItemKeyNdx = Math.Min(Math.Max(iItemKeyNdx + iNavigate, 0), asItemKeys.Length - 1);

                    // First and Last flags are combined; in a one-item list both are set.
                    browsePosition = CommonShared.BrowsePosition.NotFirstOrLast;
                    if (iItemKeyNdx == 0) { browsePosition |= CommonShared.BrowsePosition.First; }
                    if (iItemKeyNdx == asItemKeys.Length - 1) { browsePosition |= CommonShared.BrowsePosition.Last; }

                    // After clamping, the step cannot leave the list: in a 5-item list at index 4,
                    // +1 stays at 4 and gets Last.
                    sItemKey = asItemKeys[iItemKeyNdx];

                    // A key still linked to the navigation parent is returned with its position
                    // flags, for example "K7|<flags>".
                    if (ItemLinkedToNavigationParent(sItemKey, sNavigationSessionKey, ref asItemKeys))
                    {
                        return sItemKey + "|" + ((int)browsePosition).ToString();
                    }
                    else
                    {
                        //Bepaal recursief 
                        if (asItemKeys != null && asItemKeys.Length > 0)
                        {
                            // An unlinked key has been removed from the list; the index is clamped
                            // to the shorter list and the search restarts from the key now at that
                            // index, moving again by iNavigate.
                            iItemKeyNdx = Math.Min(iItemKeyNdx, asItemKeys.Length - 1);
                            return NavigateFromItem(asItemKeys[iItemKeyNdx], sNavigationSessionKey, iNavigate);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            // Nog geen resultaat?
            return sItemKey + "|" + ((int)(CommonShared.BrowsePosition.First | CommonShared.BrowsePosition.Last)).ToString();
        }

        /// <summary>
        /// This method is used to verify if given ItemKey is linked to Navigation Parent.
        /// </summary>
        /// <param name="sItemKey">ItemKey to be check with parent</param>
        /// <param name="sNavigationSessionKey">Navigation session key build by <see cref="GetNavigationSessionKey"/>.</param>
        /// <param name="asNavigationItemKeys">NavigationKey string array. Based on this key we will remove ItemKey if not related to parent</param>
        /// <returns>True if <paramref name="sItemKey"/> is related to parent</returns>


        private bool ItemLinkedToNavigationParent(string sItemKey, string sNavigationSessionKey, ref string[] asNavigationItemKeys)
        {
            try
            {
                // Key parts: page, parent key, item type, relation type and "#0"/"#1"; fewer than
                // five parts return false without touching the list.
                string[] asNavigationSessionKey = sNavigationSessionKey.Split('|');
                if (asNavigationSessionKey.Length >= 5)
                {
                    string sParentKey = asNavigationSessionKey[1];
                    // "#1" (browsing children) makes the parent the left side of the relation
                    // tested below.
                    bool bParentIsLeftKey = DornenoGlobal.ConvertNullToBool(asNavigationSessionKey[4].TrimStart('#'));

                    // Tests parent→item when the parent is the left key, otherwise item→parent.
                    bool bItemLinkedToParent = (bParentIsLeftKey && DornenoApp.Item.ItemRelExists(sParentKey, sItemKey)) ||
                        (!bParentIsLeftKey && DornenoApp.Item.ItemRelExists(sItemKey, sParentKey));

                    if (!bItemLinkedToParent)
                    {
                        if (asNavigationItemKeys != null)
                        {
                            int iNavIndex = Array.IndexOf(asNavigationItemKeys, sItemKey);
                            if (iNavIndex >= 0)
                            {
                                // Pas de navigatie-identifier aan om verwijderde items niet teveel meer in acht te nemen
                                string sSessionKey = TrimNavigationSessionKey(sNavigationSessionKey);

                                // The unlinked key is removed from the session array stored under
                                // the trimmed key, keeping the order of the rest; the caller's
                                // array is replaced too.
                                if (asNavigationItemKeys.Length > 1)
                                {
                                    // Maak nieuwe lijst met sItemKey eruit
                                    string[] asNavigationItemKeysNew = new string[asNavigationItemKeys.Length - 1];
                                    int iNew = 0;
                                    for (int i = 0; i < asNavigationItemKeys.Length; i++)
                                    {
                                        if (i != iNavIndex)
                                        {
                                            asNavigationItemKeysNew[iNew++] = asNavigationItemKeys[i];
                                        }
                                    }
                                    HttpContext.Current.Session[sSessionKey] = asNavigationItemKeysNew;
                                    asNavigationItemKeys = asNavigationItemKeysNew;
                                }
                                else
                                {
                                    // When the removed key was the only one, the session entry is
                                    // dropped and the caller's array becomes null, which ends
                                    // navigation with the First|Last default.
                                    HttpContext.Current.Session.Remove(sSessionKey);
                                    asNavigationItemKeys = null;
                                }
                            }
                        }
                    }
                    return bItemLinkedToParent;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns a navigation key (as used in the session) based on the value of sParentpage
        /// and on the value of the issent parameter.
        /// </summary>
        /// <param name="sParentPageUrl">The current listbody or item parent page url as sent by the client</param>
        /// <param name="sRelType">Relation type (Designides wether NextItemkey searches parent or child in session)</param>
        /// <returns>A string with the page, parentkey, rectype, issent info</returns>


        public string GetNavigationSessionKey(string sParentPageUrl, string sItemType, string sRelType, bool bIsChild)
        {
            // Only listbody.aspx (PARENTKEY) and item.aspx (I) yield a parent key; any other page
            // gives an empty navigation key.
            string sPageName = CommonShared.GetWebPageName(sParentPageUrl);
            int iQueryStringStart = sParentPageUrl.ToLower().IndexOf(sPageName) + sPageName.Length;
            System.Collections.Specialized.NameValueCollection qs =
                System.Web.HttpUtility.ParseQueryString(sParentPageUrl.Substring(iQueryStringStart).TrimStart('?'));
            string sParentKey = string.Empty;

            switch (sPageName)
            {
                case "listbody.aspx":
                    sParentKey = DornenoGlobal.ConvertNullAndTrim(qs["PARENTKEY"]);
                    break;
                case "item.aspx":
                    sParentKey = DornenoGlobal.ConvertNullAndTrim(qs["I"]);
                    break;
            }

            if (sParentKey.Length > 0)
            {
                // For example "item.aspx|K12|DOCUMENT|REL1|#1"; the "|#1" or "|#0" suffix is
                // trimmed off before session access.
                return sPageName + "|" + sParentKey + "|" + sItemType + "|" + sRelType + "|#" + (bIsChild ? "1" : "0");
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the 'navigation session array', if any is present in the current session based on the passed sNavigationSessionKey.
        /// </summary>
        /// <param name="sNavigationSessionKey">The current navigation session key (from the client)</param>
        /// <returns>A string array containing the item keys to search in</returns>


        private string[] GetNavigationItemKeys(string sNavigationSessionKey)
        {
            if (HttpContext.Current.Session != null)
            {
                // Looks up the array under the key without its "|#x" suffix; a stored value that
                // is not a string array throws, which NavigateFromItem catches.
                object oLinkedItems = HttpContext.Current.Session[TrimNavigationSessionKey(sNavigationSessionKey)];
                if (oLinkedItems != null)
                {
                    return (string[])oLinkedItems;
                }
            }
            return null;
        }

        /// <summary>
        /// Trims the #0 or #1 from a navigation session key.
        /// </summary>
        /// <param name="sNavigationSessionKey">original key</param>
        /// <returns>trimmed one</returns>


        private string TrimNavigationSessionKey(string sNavigationSessionKey)
        {
            int iPos = sNavigationSessionKey.LastIndexOf("|#");
            // Removes "|#x" only when it forms the last three characters: "a|b|c|d|#1" becomes
            // "a|b|c|d", while "a|#10" stays unchanged.
            if (iPos > 0 && iPos == sNavigationSessionKey.Length - 3)
                sNavigationSessionKey = sNavigationSessionKey.Substring(0, iPos);
            return sNavigationSessionKey;
        }


        private string InsufficientRights(Dorneno.GaltaNia.IGaltaNia diItem, string sRight, string sMethodName, string sUserRight)
        {
            // Cleared before each call so a stale text from an earlier check is never reported.
            m_sDisplayInsufficentRight = string.Empty;
            // Returns the text for the trace and fills the display text through the out parameter.
            return this.DornenoApp.EditFormService.InsufficientRights(diItem, sRight, sMethodName, sUserRight, out m_sDisplayInsufficentRight);
        }

        /// <summary>
        /// Checks whether the current user may delete the passed item.
        /// </summary>
        /// <param name="diItem">Item to delete or of whom the restrictions code will be checked.</param>
        /// <returns>True if the current user has the right to delete the
        /// passed item</returns>
        private bool CanDelete(IGaltaNia diItem)
        {
            bool bCanDelete = false;
            try
            {
                if (diItem != null)
                {
                    // Starts from the item's delete right; BLOB and WORKFLOWLINKINSTANCE then
                    // replace it with their own rules.
                    bCanDelete = diItem.Rights.MayDelete;

                    string sItemType = diItem.ItemType;

                    // The pipe-wrapped list makes the test an exact type match.
                    if ("|BLOB|WORKFLOWLINKINSTANCE|".IndexOf("|" + sItemType + "|") >= 0)
                    {
                        string strRights;

                        switch (sItemType)
                        {
                            case "BLOB":
                                    // A BLOB needs the DeleteBlob button right plus edit rights,
                                    // not delete rights.
                                    if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.DeleteBlob))
                                    {

                                        if (diItem.Rights.MayEdit)
                                            bCanDelete = true;
                                        else
                                        {
                                            bCanDelete = false;
                                            Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcDeleteItems", string.Empty));
                                        }

                                    }
                                    else
                                    {
                                        bCanDelete = false;
                                        Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcDeleteItems", DornenoUser.DornenoActionButtonRights.DeleteBlob.ToString()));
                                    }
                                    break;
                            case "WORKFLOWLINKINSTANCE":
                                    // A workflow link instance needs the DeleteWorkFlow button
                                    // right plus delete rights.
                                    if (this.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.DeleteWorkFlow))
                                    {

                                        if (diItem.Rights.MayDelete)
                                            bCanDelete = true;
                                        else
                                        {
                                            bCanDelete = false;
                                            strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_DELETE", "WebSvcDeleteItems", string.Empty);
                                            Trace.WriteLine(strRights);
                                        }
                                    }
                                    else
                                    {
                                        bCanDelete = false;
                                        strRights = InsufficientRights(diItem, "INSUFFICIENTRIGHTS_FORUSER", "WebSvcDeleteItems", DornenoUser.DornenoActionButtonRights.DeleteWorkFlow.ToString());
                                        Trace.WriteLine(strRights);
                                    }
                                    break;
                        }
                    }
                    else if (!bCanDelete)
                    {
                        Trace.WriteLine(InsufficientRights(diItem, "INSUFFICIENTRIGHTS_ONITEM_DELETE", "WebSvcDeleteItems", string.Empty));
                    }

                }
                // JoinNow may always delete the item it created
                bool bAllowDeleteByJoinNow = (!Dorneno.DornenoApp.Config.IsJoinNow)
                    && string.Compare(this.DornenoApp.AppId, "MIDETEC", true) == 0
                    && string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow["ITEM_CREATED_BY"]), this.DornenoApp.User.UserName, true) == 0
                    && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(diItem.ItemDataRow["ITEM_CREATED"]) == DateTime.MinValue;
                // Either condition makes the result true regardless of the checks above. The
                // second one holds when the app id equals the fixed value, the item was created by
                // the current user, and ITEM_CREATED converts to DateTime.MinValue.
                if (Dorneno.DornenoApp.Config.IsJoinNow || bAllowDeleteByJoinNow)
                    bCanDelete = true;
            }

            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bCanDelete;
        }

        public string WebSvcUnlockFiles(string sItemKeys)
        {
            string sRes = "FAILED";

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return sRes;

            try
            {
                // Only admins may unlock, and at least one key is required; otherwise "FAILED"
                // without a message.
                if (!string.IsNullOrEmpty(sItemKeys) && this.DornenoApp.User.IsAdminUser(false))
                {
                    // Pipe-separated blob keys; each is handled on its own.
                    string[] asItemKeys = sItemKeys.Split(new char[] { '|' });
                    string sLockedFileDescription = string.Empty;

                    bool bSomethingWasUnlocked = false;
                    IGaltaNiaBlob diItemBlob = null;

                    foreach (string sItemKey in asItemKeys)
                    {
                        diItemBlob = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp, "BLOB") as IGaltaNiaBlob;

                        if (diItemBlob != null && diItemBlob.Exists)
                        {
                            // Blobs without a lock owner are skipped and traced.
                            string sUserNameLocking = diItemBlob.LockedBy;
                            // Holds the SUBJECT2 of the last existing blob visited, used in the
                            // single-file message.
                            sLockedFileDescription = DornenoGlobal.ConvertNullAndTrim(diItemBlob.ItemDataRow["SUBJECT2"]);
                            if (!string.IsNullOrEmpty(sUserNameLocking))
                            {
                                // One successful admin unlock makes the reply "OK".
                                if (diItemBlob.UnlockForAdmin())
                                {
                                    if (!bSomethingWasUnlocked)
                                        bSomethingWasUnlocked = true;
                                    sRes = "OK";
                                }
                            }
                            else
                            {
                                Trace.WriteLine(string.Format("File {0} is not locked, tried by admin user {1}", diItemBlob.ItemKey, this.m_App.User.UserName));
                            }
                        }
                        else
                        {
                            Trace.WriteLine(string.Format("File with key '{0}' does not exist", sItemKey));
                        }
                    }

                    string sMsg = string.Empty;

                    // With one key the message says unlocked or not locked, with %1 replaced by
                    // the file description; with several keys the message is general.
                    if (asItemKeys.Length == 1)
                    {
                        if (bSomethingWasUnlocked)
                            // EDITFORM_FILE_UNLOCKED can contain both %1(item decription) and %2(user name locking) marking to be replaced by item description
                            sMsg = DornenoGlobal.JSEscape(this.DornenoApp.LoadString("EDITFORM_FILE_UNLOCKED").Replace("%1", sLockedFileDescription));
                        else
                            sMsg = DornenoGlobal.JSEscape(this.DornenoApp.LoadString("EDITFORM_FILEISNOTLOCKED").Replace("%1", sLockedFileDescription));
                    }
                    else
                    {
                        if (bSomethingWasUnlocked)
                            sMsg = DornenoGlobal.JSEscape(this.DornenoApp.LoadString("EDITFORM_SELECTEDFILES_UNLOCKED"));
                        else
                        {
                            // Several keys with nothing unlocked still reply "OK" plus a message,
                            // while a single unlocked-nothing key stays "FAILED" plus its message.
                            sRes = "OK";
                            sMsg = DornenoGlobal.JSEscape(this.DornenoApp.LoadString("EDITFORM_NONEOFTHEFILESWERELOCKED"));
                        }
                    }

                    // Reply format "OK|ALERTMSG|message" or "FAILED|ALERTMSG|message".
                    if (sMsg.Length > 0)
                        sRes = sRes + "|ALERTMSG|" + sMsg;
                }
                else
                {
                    Trace.WriteLine(string.Format("No itemkey's given or '{0}' is not an admin, key: '{1}' admin: '{2}'", this.DornenoApp.User.UserName,
                        string.IsNullOrEmpty(sItemKeys), this.DornenoApp.User.IsAdminUser(false)));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }


        /// <summary>
        /// Check the external addressItem is in write mode or not
        /// </summary>
        /// <param name="dia"> external Address Item</param>
        /// <returns> True if the address is in write mode</returns>


        private bool ExternalAddressIsWritable(IGaltaNiaAddress dia)
        {
            // Delegates to the app's EditFormService.
            return this.DornenoApp.EditFormService.ExternalAddressIsWritable(dia);
        }

        /// <summary>
        /// Activiteit afronden.
        /// </summary>
        /// <param name="sWFLinkInstanceKey">De activiteit.</param>
        /// <returns>True indien de activiteit is afgerond.</returns>


        public bool WebSvcHandleResumeAction(string sWFLinkInstanceKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return false;

            bool bRes = false;
            try
            {
                if (!string.IsNullOrEmpty(sWFLinkInstanceKey))
                {
                    IGaltaNiaWFLinkInstance diWFLinkInstance = GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, this.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                    // Requires a postponement and edit rights; the reply is the result of Resume.
                    if (diWFLinkInstance != null && diWFLinkInstance.Postponement != null && diWFLinkInstance.Rights.MayEdit)
                        bRes = diWFLinkInstance.Postponement.Resume();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bRes;
        }

        /// <summary>
        /// Show the next action(form) in case of  resuming decision while a workflow-condition required the user to answer a question.
        /// </summary>
        /// <param name="sWFLinkInstanceKey">The activity that needs to be handled</param>
        /// <returns>A tab string or an error message</returns>


        public string WebSvcHandleActivity(string sWFLinkInstanceKey)
        {
            // Has no authentication test; the service builds the tab string or error message.
            string sRes = "FAILED";

            try
            {
                using (EditFormServiceClient service = new EditFormServiceClient(this.DornenoApp))
                {
                    sRes = service.HandleActivity(sWFLinkInstanceKey);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Handles cancelling a pending item on client side. This method will result
        /// in delete of the pending item and relations of the item. They cannot be
        /// restored
        /// </summary>
        /// <param name="sWFLinkInstanceKey">Item key of workflow instance to cancel</param>
        /// <returns>True if the pending has be unlinked from its item</returns>


        public bool WebSvcHandleCancelPendingItem(string sWFLinkInstanceKey)
        {
            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return false;

            bool bResult = false;

            try
            {
                IGaltaNiaWFLinkInstance diWFCLInstance = GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, this.DornenoApp) as IGaltaNiaWFLinkInstance;
                // Edit rights are checked only when the key loads as a workflow link instance.
                if (diWFCLInstance != null && !diWFCLInstance.Rights.MayEdit)
                {
                    Trace.WriteLine(InsufficientRights(diWFCLInstance, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcHandleCancelPendingItem", string.Empty));
                    return false;
                }
                // A key that is not a workflow link instance, or one without a workflow instance,
                // skips the unlink and still returns true.
                if (diWFCLInstance != null && diWFCLInstance.WorkflowInstance != null)
                {
                    diWFCLInstance.WorkflowInstance.UnlinkFromItem();
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);

            }
            return bResult;
        }
        /// <summary>
        /// Method to resume pending item for FO server. Based on the sWFLinkInstance key, workflow condition is resumed  
        /// </summary>
        /// <param name="sWFLinkInstanceKey"> Key for WorkflowLinkInstance Item</param>
        /// <returns>true if process is concluded successfully.</returns>
        //Req: FO-1135


        public bool WebSvcResumePendingItem(string sWFLinkInstanceKey)
        {
            bool bResult = false;

            try
            {
                IGaltaNiaWFLinkInstance diWFLinkInstance = GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, this.DornenoApp) as IGaltaNiaWFLinkInstance;
                if (diWFLinkInstance != null && diWFLinkInstance.Postponement != null)
                {
                    // Set before Resume, so resuming here adds no postponement note; the resume
                    // note below is added instead.
                    diWFLinkInstance.Postponement.DoNotAddPostponementNote = true;
                    diWFLinkInstance.Postponement.Resume();
                }

                // When ACTIVITY_RESUME_ACTION has text, %ACTCODE% is replaced by the instance's
                // TEXT7 and the result is added as a note on the main item, which is then
                // committed. A null instance throws here and the catch returns false.
                string sBuildResumeAction = this.DornenoApp.LoadString("ACTIVITY_RESUME_ACTION");
                if (sBuildResumeAction.Length > 0)
                {
                    string sActCode = DornenoGlobal.ConvertNullAndTrim(diWFLinkInstance.ItemDataRow["TEXT7"]);
                    sBuildResumeAction = sBuildResumeAction.Replace("%ACTCODE%", sActCode);
                    diWFLinkInstance.MainItem.AddNote(sBuildResumeAction, Note.enNoteType.EntryOnBlob);
                    diWFLinkInstance.MainItem.Commit();
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bResult;
        }


        /// <summary>
        /// Method to make a case extensible.
        /// If case type settings are changed, all cases are notr usable anymore after cleanup.
        /// To solve this, cases can be made extensible (BOL5 in FOLDER table)
        /// Then: cases can use new relation types and the case is unmovable 
        /// </summary>
        /// <param name="sCaseItemKey">ItemKey of a case to make extensible</param>
        /// <returns>OK if case is made extensible</returns>


        public string WebSvcExtendCase(string sCaseItemKey)
        {
            string sRes = "FAILED";

            try
            {
                // No authentication test; all conditions below must hold before BOL5 is set.
                IGaltaNiaFolder diFolderDossier = GaltaNia.GetIGaltaNiaFromKey(sCaseItemKey, this.DornenoApp, "FOLDER") as IGaltaNiaFolder;

                // Only a dossier or case is a folder type
                if (diFolderDossier != null &&
                        diFolderDossier.Container.ItemDataRow != null &&
                        diFolderDossier.CaseType.Extensible &&
                        diFolderDossier.ItemDataRow.Table.Columns.Contains("BOL5") &&
                        !DornenoGlobal.ConvertNullToBool(diFolderDossier.ItemDataRow["BOL5"]) &&
                        diFolderDossier.Rights.MayEdit)
                {
                    // Requires an extensible case type, a BOL5 column, BOL5 currently false and
                    // edit rights; a case already extended returns "FAILED".
                    diFolderDossier.ItemDataRow["BOL5"] = "1";
                    diFolderDossier.Commit();
                    sRes = "OK";
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Create new item and link it using the given relationship
        /// </summary>
        /// <param name="sItemKeyToLink">Key of the item to be created and Link</param>
        /// <param name="sContainerKey">Key of the Itemkey to which the new item is related</param>
        /// <param name="sRelTypeKey">Type of relation between the items</param>
        /// <param name="bLinkAsParent">Specifies whethe the new created item will be parent to sContainerKey</param>
        /// <returns>Empty string if the operation fails</returns>

        public string WebSvcLinkNewItemByKey(string sItemKeyToLink, string sContainerKey, string sRelTypeKey, bool bLinkAsParent)
        {
            // Same as the five-argument overload with no workflow link instance.
            return WebSvcLinkNewItemByKey(sItemKeyToLink, sContainerKey, sRelTypeKey, bLinkAsParent, string.Empty);
        }



        /// <summary>
        /// Webservice to get itemdata and  values including item memo value in readable (HTML) format
        /// </summary>
        /// <param name="sItemKey">ItemKey to displayed item data values and memo value</param>
        /// <returns>Html string containing the itemdata and item memo values</returns>
        /// <remarks>Called from DornenoApp.js </remarks>

        public string WebSvcShowFileItemMetaData(string sItemKey)
        {
            try
            {
                if (this.User == null || !this.User.Identity.IsAuthenticated)
                    return string.Empty;

                IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                if (diItem != null && diItem.Exists)
                {
                    // A viewable item gets its metadata HTML table; a hidden item gets an encoded
                    // notice; a missing one gets an empty string.
                    if (diItem.Rights.MayView)
                        return CommonShared.ItemMetaDataTable(diItem);
                    else
                        return DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("SHOWFILE_HIDDENITEM"));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return string.Empty;
        }


        public string WebSvcSaveItemNotes(string sXmlItemData)
        {
            string sRes = "FAILED";

            try
            {
                if (this.User == null || !this.User.Identity.IsAuthenticated)
                    return sRes;

                // The first child node of the parsed XML is the item element, carrying the "key"
                // attribute.
                XmlNode xnItemData = CreateItemDataXmlDocument(sXmlItemData).ChildNodes[0];
                if (xnItemData != null && xnItemData.Attributes.Count > 0 && xnItemData.Attributes["key"] != null)
                {
                    string sItemKey = DornenoGlobal.GetAttributeValueFromNode(xnItemData, "key", string.Empty);
                    if (!string.IsNullOrEmpty(sItemKey))
                    {
                        IGaltaNia diItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp);
                        if (diItem != null && diItem.Exists)
                        {
                            // Edit rights are required except for decision chapters, which are
                            // accepted without them.
                            if (diItem.Rights.MayEdit || diItem is IGaltaNiaDecisionChapter)
                            {
                                // A completed workflow link instance blocks the note update; any
                                // workflow link instance is replaced by its main item, which
                                // receives the note.
                                bool bEditWF = (diItem is IGaltaNiaWFLinkInstance) ? ((IGaltaNiaWFLinkInstance)diItem).IsCompleted : false;
                                if (diItem is IGaltaNiaWFLinkInstance)
                                    diItem = ((IGaltaNiaWFLinkInstance)diItem).MainItem;
                                if (diItem != null && diItem.Exists)
                                {
                                    // NOTESKEY and NEWNOTE are child elements; a missing NOTESKEY
                                    // throws and the catch returns "FAILED".
                                    string sNotesKey = DornenoGlobal.ConvertNullAndTrim(xnItemData.SelectSingleNode("NOTESKEY").InnerText);
                                    if (!string.IsNullOrEmpty(sNotesKey) && !bEditWF)
                                        sRes = diItem.UpdateNote(sNotesKey, DornenoGlobal.ConvertNullAndTrim(xnItemData.SelectSingleNode("NEWNOTE").InnerText));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Webservice to update handler panel state collapse /expanded . This state will be stored in UserVar of the user
        /// </summary>
        /// <param name="bCollapsed">True if the panel need to be collapsed</param>

        public void WebSvcUpdateActiveHandlerPanelState(bool bCollapsed)
        {
            try
            {
                // No authentication test; the state is stored as "1" or "0" in the user variable
                // HANDLER_PANELCOLLAPSE.
                this.DornenoApp.User.SetUserVar("HANDLER_PANELCOLLAPSE", (bCollapsed ? "1" : "0"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// This method determine whether or not the current item has  links to existing item using bij a given tiem type and  link type.
        /// </summary>
        /// <param name="sSelectData">Item key of current item|ItemType|LinkType|IsParent</param>
        /// <see cref="WebSvcGetLinkedItemCount"/>
        /// <returns>OK if the item has  links to existing item</returns>
        /// <remarks>Called from DornenoApp.js [FO-746]</remarks>


        public string WebSvcCheckLinkedItems(string sSelectData)
        {
            try
            {
                if (sSelectData != null)
                {
                    // sSelectData contains 4 values seperated by '|'
                    string[] sHandler = sSelectData.Split('|');
                    // Needs "key|type|relation|isParent", where "1" means parent; extra parts are
                    // ignored for counting but echoed back.
                    if (sHandler.Length >= 4)
                    {
                        // A count of 0 or less gives "ERROR|<message>|<input>". The message names
                        // the plural of the item type with '&' removed. For example
                        // "K1|DOCUMENT|R1|1" with no links gives "ERROR|...|K1|DOCUMENT|R1|1";
                        // otherwise "OK|K1|DOCUMENT|R1|1".
                        if (WebSvcGetLinkedItemCount(sHandler[0], sHandler[1], sHandler[2], sHandler[3].Equals("1")) <= 0)
                        {
                            return "ERROR|" + DornenoGlobal.JSEscape(string.Format(this.DornenoApp.LoadString("NOLINKEDITEMS"),
                                this.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", sHandler[1], "PLURAL").Replace("&", string.Empty))) + "|" + sSelectData;
                        }
                        else
                            return "OK|" + sSelectData;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return "ERROR";
        }

        /// <summary>
        /// Persist the changes submitted by user on listbody.aspx in list data managemet mode
        /// including  row type and sequence number to set in database.
        /// </summary>
        /// <param name="sInputDataXml"><![CDATA[<DATA mainkey="item_key_of parent" maintype="main_item_type"><ROW rowtype="ROW_TYPE" rowkey="item_key" sequence="number">
        ///                             <INPUT type="value_type" id="control_id" value="new_value"/></ROW></DATA>]]></param>
        public void WebSvcHandleListRowInput(string sInputDataXml)
        {
            try
            {
                if (this.User == null || !this.User.Identity.IsAuthenticated)
                    return;

                // The first child of the parsed XML is the DATA element; mainkey and rowkey must
                // both be non-empty.
                XmlNode xnInputData = CreateItemDataXmlDocument(sInputDataXml).ChildNodes[0];
                string sMainItemKey = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "mainkey", string.Empty);
                string sRowItemKey = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "rowkey", string.Empty);
                if (sMainItemKey.Length > 0 && sRowItemKey.Length > 0)
                {
                    // "//INPUT" selects every INPUT in the document, not only those under this
                    // row.
                    XmlNodeList xnInput = xnInputData.SelectNodes("//INPUT");
                    if (xnInput.Count > 0)
                    {
                        // The "changed" attribute names the control the user just edited; the role
                        // handler uses it to tell a role change from a date change.
                        string sChangedInputId = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "changed", string.Empty);
                        string sMainItemType = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "maintype", string.Empty);
                        // Without a maintype attribute the type is looked up from the main key.
                        if (string.IsNullOrEmpty(sMainItemType))
                            sMainItemType = this.DornenoApp.Item.GetItemType(sMainItemKey);

                        string sRowItemType = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "rowtype", string.Empty);

                        string sRelType = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "reltype", string.Empty);

                        // Only address, contact and folder rows carry role data; other row types
                        // are ignored.
                        if (sRowItemType == "ADDRESS" || sRowItemType == "CONTACT" || sRowItemType == "FOLDER")
                            HandleAddressRoleInput(sMainItemKey, sMainItemType, sRelType, sRowItemKey, sRowItemType, xnInput, sChangedInputId);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Method to support Role +  startdate and enddate editing in the LISTBODY.ASPX.
        /// </summary>
        /// <param name="sMainItemKey">Main item key.</param>
        /// <param name="sMainItemType">Main Item Type <paramref name="sRowItemType"/> will be founded </param>
        /// <param name="sRelType">Relation type connecting the Main item and rowitem</param>
        /// <param name="sRowItemKey">Row Item key matchin <paramref name="sMainItemKey"/>  with relation <paramref name="sRelType"/></param>
        /// <param name="sRowItemType">Type of the detail row item</param>
        /// <param name="xnInput">xml of INPUT control type from details of list body</param>


        private void HandleAddressRoleInput(string sMainItemKey, string sMainItemType, string sRelType, string sRowItemKey, string sRowItemType, XmlNodeList xnInput, string sChangedInputId)
        {
            IGaltaNia diMainItem = GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, this.DornenoApp, sMainItemType);
            if (diMainItem != null)
            {
                // Without edit rights on the main item nothing happens and no rights text is
                // traced.
                if (diMainItem.Rights.MayEdit)
                {
                    string sRole = null;
                    string sStartDate = null;
                    string sEndDate = null;
                    // Collects the values of the SELECT, ROLESTARTDATE and ROLEENDDATE inputs; a
                    // repeated id keeps its last value.
                    foreach (XmlNode xnInputData in xnInput)
                    {
                        string sValue = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "value", string.Empty);
                        string sId = DornenoGlobal.GetAttributeValueFromNode(xnInputData, "id", null);
                        switch (sId)
                        {
                            case "SELECT":
                                sRole = sValue;
                                break;
                            case "ROLESTARTDATE":
                                sStartDate = sValue;
                                break;
                            case "ROLEENDDATE":
                                sEndDate = sValue;
                                break;
                        }
                    }//next xnInputData

                        // Nothing changes unless a role value was posted.
                        if (sRole != null)
                        {
                            // True when a relation type exists from the row type to the main type;
                            // passed to SetItemRelExtension.
                            bool bIsFolder = (diMainItem.Application.Item.GetRelType(sRowItemType, sMainItemType).Length > 0);

                            // Loads the relation extension for this row and relation; RelExtension
                            // then refers to it.
                            diMainItem.SetItemRelExtension(sRowItemKey, string.Empty, sRelType, bIsFolder);
                            IGaltaNiaRelExtension diRelExt = diMainItem.RelExtension;
                            bool bCommit = false;
                            // "NONE" (any case) removes the role only when the select itself
                            // changed: the role item's ROLEITEMRELEXT link is removed, and the
                            // role and both dates are cleared.
                            if (string.Compare(sRole, "NONE", true) == 0)
                            {
                                if (sChangedInputId == "SELECT")
                                {
                                    diRelExt.RoleItem.UnlinkItemByKey(diRelExt.ItemKey, "ROLEITEMRELEXT", false);
                                    diRelExt.Role = string.Empty;
                                    diRelExt.StartDate = DateTime.MinValue;
                                    diRelExt.EndDate = DateTime.MinValue;

                                    bCommit = true;
                                }
                            }
                            else
                            {
                                // A changed select links the chosen role to the main item; only a
                                // successful link sets the role name.
                                if (sChangedInputId == "SELECT")
                                {
                                    IGaltaNiaRole diRole = GaltaNia.GetIGaltaNiaFromKey(sRole, diMainItem.Application, "ROLE") as IGaltaNiaRole;
                                    if (diRole.LinkRole(diMainItem))
                                    {
                                        diRelExt.Role = diRole.Name;
                                        bCommit = true;
                                    }
                                }

                                // Dates are written only when both were posted, and only after a
                                // role change or when the changed control's id ends with "DATE".
                                // For example, changed id "ROLEENDDATE" with role "R1" writes only
                                // DATE1 and DATE2.
                                if (sStartDate != null && sEndDate != null)
                                {
                                    if (bCommit || sChangedInputId.EndsWith("DATE"))
                                    {
                                        diMainItem.RelExtension.ItemDataRow["DATE1"] = DornenoGlobal.Parse("DATE1", sStartDate);
                                        diMainItem.RelExtension.ItemDataRow["DATE2"] = DornenoGlobal.Parse("DATE2", sEndDate);
                                        bCommit = true;
                                    }
                                }
                            }

                            // The relation extension is committed only when something was changed.
                            if (bCommit)
                                diMainItem.RelExtension.Commit();
                        }
                }
            }
        }


        /// <summary>
        /// Called from JavaScript in InteractiveDecision.js. The javascript checks if the decision structure
        /// has Checklist type conditions. If it does, this method is called to retrieve the updated checklist
        /// For the javascript to show it on screen. 
        /// </summary>
        /// <param name="sWFLinkInstanceKey">Key to the current workflow link instance where the question
        /// is presented.</param>
        /// <returns>A string in XML where each element is <CHECK ID="someid" automatic=
        /// "yesorno" checked="countsechecked" /> and all elements are wrapped into <CHECKLIST>
        ///  element. If something fails, FAILED is returned.</returns>


        public string WebSvcGetUpdatedChecklist(string sWFLinkInstanceKey)
        {
            string sRes = "FAILED";
            try
            {
                // Only an existing workflow link instance is considered; otherwise "FAILED".
                IGaltaNiaWFLinkInstance diWFLinkInstance = GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, this.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;

                if (diWFLinkInstance != null && diWFLinkInstance.Exists)
                {
                    IGaltaNiaDecisionLinkInstance diDecisionLinkInstance = null;
                    // Do the update only for decision link instances
                    if (diWFLinkInstance.LinkInstanceType == Dorneno.DornenoApp.WorkFlow.LinkType.InteractiveDecision)
                        diDecisionLinkInstance = diWFLinkInstance as IGaltaNiaDecisionLinkInstance;

                    // Check the prerequisites
                    if (diDecisionLinkInstance.ChecklistInstance != null && diDecisionLinkInstance.ChecklistInstance.Count > 0)
                    {
                        // Update the automatic checks
                        diDecisionLinkInstance.ChecklistInstance.EvaluateAutoChecks();
                        // Create the xml snipplet and collect the data
                        XmlDocument xdChecklistXml = new XmlDocument();
                        // Automatic checks are evaluated first, then one CHECK element per check
                        // under a CHECKLIST root is built with ID, automatic "1"/"0", checked
                        // "true"/"false" and a localized label.
                        XmlElement xeRootChecklist = xdChecklistXml.CreateElement("CHECKLIST");
                        XmlElement xeCheck = null;
                        foreach (IDornenoCheckInstance dciCheck in diDecisionLinkInstance.ChecklistInstance)
                        {
                            xeCheck = xdChecklistXml.CreateElement("CHECK");
                            xeCheck.SetAttribute("ID", dciCheck.ItemKey);
                            xeCheck.SetAttribute("automatic", dciCheck.IsAutomatic ? "1" : "0");
                            xeCheck.SetAttribute("checked", dciCheck.Checked ? "true" : "false");
                            xeCheck.SetAttribute("labelText", dciCheck.Checked ? this.DornenoApp.LoadString("CHECKLIST_CHECKED_STRING") : this.DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
                            xeRootChecklist.AppendChild(xeCheck);
                        }
                        xdChecklistXml.AppendChild(xeRootChecklist);
                        // The reply is the XML text, for example "<CHECKLIST><CHECK ID=\"K1\"
                        // automatic=\"1\" checked=\"true\" labelText=\"...\" /></CHECKLIST>".
                        sRes = xdChecklistXml.InnerXml;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Service method to link sFiles to D.mailDossier File. Used by wfControl.htm.
        /// </summary>
        /// <param name="sItemKey">D.mailDossier ItemKey</param>
        /// <param name="sFiles">Files pipe seperated (blobss itemkeys)</param>
        /// <returns>OK - if successs. </returns>
        /// <remarks>FO-1177</remarks>


        public string WebSvcLinkFilestoDMDAndCheckOut(string sItemKey, string sFiles)
        {
            // No authentication test; "OK" is returned when at least one file was linked or found
            // already linked.
            string sRes = "FAILED";
            try
            {
                if (!string.IsNullOrEmpty(sItemKey) && !string.IsNullOrEmpty(sFiles))
                {
                    App oApp = this.DornenoApp;
                    string[] sarrFiles = sFiles.Split(new char[] { '|' });
                    if (sarrFiles.Length >= 1)
                    {
                        IGaltaNiaDocument diDocItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, oApp, "DOCUMENT") as IGaltaNiaDocument;
                        IGaltaNiaDocument diDMailDoc = null;
                        IGaltaNiaBlob diBlobItem = null;
                        if (diDocItem != null)
                        {
                            string sDocumentRank = string.Empty;
                            // The document's TITLE, when that column exists and is not empty, is
                            // the rank used to look up confidentiality; otherwise a fixed default
                            // rank is used.
                            if (diDocItem.ItemDataRow.Table.Columns.Contains("TITLE"))
                                sDocumentRank = DornenoGlobal.ConvertNullAndTrim(diDocItem.ItemDataRow["TITLE"]);
                            if (string.IsNullOrEmpty(sDocumentRank))
                                sDocumentRank = "Openbaar";

                            // The confidentiality table comes from the CONFIDENTIALITYTABLE
                            // mapping; without it files are linked without setting
                            // confidentiality.
                            string sTableKeyConfidentiality = oApp.Item.GetMappingKeyForZTCRootAttributes("CONFIDENTIALITYTABLE");
                            string sTableValueKey = string.Empty;
                            IGaltaNia diConfidentialityItem = null;
                            if (!string.IsNullOrEmpty(sTableKeyConfidentiality))
                            {
                                IGaltaNiaTable diConfidentialityTable = GaltaNia.GetIGaltaNiaFromKey(sTableKeyConfidentiality, oApp, "TABLE") as IGaltaNiaTable;
                                if (diConfidentialityTable != null)
                                {
                                    // The table value is searched by the rank with the arguments
                                    // string.Empty and 1; a found key loads the TABLECON item used
                                    // for every file.
                                    sTableValueKey = diConfidentialityTable.FindTableValueKey(string.Empty, 1, sDocumentRank);
                                    if (sTableValueKey.Length > 0)
                                        diConfidentialityItem = GaltaNia.GetIGaltaNiaFromKey(sTableValueKey, oApp, "TABLECON");
                                }
                            }

                            // Blank entries, missing blobs and blobs whose parent is not an
                            // existing DOCUMENT are skipped.
                            foreach (string sBlobItemKey in sarrFiles)
                            {
                                if (!string.IsNullOrWhiteSpace(sBlobItemKey))
                                {
                                    diBlobItem = GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, oApp, "BLOB") as IGaltaNiaBlob;
                                    if (diBlobItem != null && diBlobItem.Exists)
                                    {
                                        diDMailDoc = GaltaNia.GetIGaltaNiaFromKey(diBlobItem.ParentItem, oApp, "DOCUMENT") as IGaltaNiaDocument;
                                        if (diDMailDoc != null && diDMailDoc.Exists)
                                        {
                                            //Link file to FormItem the namespace  is DECISIONATTACHMENT (ITEM_TYPE_SOURCE: DECISION)
                                            if (!m_App.Item.ItemRelExists(sItemKey, sBlobItemKey, "DOCUMENT", "BLOB", "DECISIONATTACHMENT"))
                                                diDocItem.LinkItemByKey(sBlobItemKey, "DECISIONATTACHMENT", false);

                                            //Set confidentiality
                                            if (diConfidentialityItem != null)
                                                oApp.Item.CreateorUpdateFileConfidentiality(diBlobItem, diDocItem, diConfidentialityItem);


                                            // Each file linked here (or found already linked under
                                            // DECISIONATTACHMENT) also gets its confidentiality
                                            // set when a table value was found.
                                            sRes = "OK";
                                        }
                                    }//end-if
                                }//end-if
                            }//end-foreach
                        }//end-if
                    }//end-if
                }//end-if
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Service method to UnLink sFiles to D.mailDossier File. Used by wfControl.htm.
        /// After unlink: actions
        ///  - Re-set Confidentially to public for the D.mailDossier File
        ///  - UnLock File, if locked by ~DMD
        ///  - CheckIn D.mailDossier File
        /// </summary>
        /// <param name="sMainItemKey">Main CreateAnswer Item</param>
        /// <param name="sBlobItemKey">File to UnLink</param>
        /// <returns>OK - if successs. </returns>
        /// <remarks>Req FO-1177</remarks>


        public string WebSvcUnLinkDMDFilesandCheckIn(string sMainItemKey, string sBlobItemKey)
        {
            string sRes = "FAILED";
            try
            {
                if (!string.IsNullOrEmpty(sMainItemKey) && !string.IsNullOrEmpty(sBlobItemKey))
                {
                    App oApp = this.DornenoApp;
                    IGaltaNiaDocument diDocItem = GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, oApp, "DOCUMENT") as IGaltaNiaDocument;
                    IGaltaNiaBlob diBlobItem = GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, oApp, "BLOB") as IGaltaNiaBlob;
                    if (diDocItem == null || diBlobItem == null)
                        return sRes;

                    // The blob's parent document must exist; otherwise "FAILED" is returned.
                    IGaltaNiaDocument diDMailDoc = GaltaNia.GetIGaltaNiaFromKey(diBlobItem.ParentItem, oApp, "DOCUMENT") as IGaltaNiaDocument;
                    if (diDMailDoc == null || !diDMailDoc.Exists)
                        return sRes;

                    string sUserName = diDMailDoc.CheckedOutBy;
                    bool bIsCheckedOutForUser = string.Compare(sUserName, oApp.User.UserName, true) == 0;
                    // A document checked out by another user blocks the whole unlink; unchecked
                    // documents and documents checked out by the current user go ahead.
                    if (!string.IsNullOrEmpty(sUserName) && !bIsCheckedOutForUser)
                        return sRes;

                    //Now perform unlink action
                    //1) Handle confidentiality, set it back PUBLIC
                    oApp.Item.CreateorUpdateFileConfidentiality(diBlobItem, diDocItem, null, true);

                    //2) Unlink this file 
                    diDocItem.UnlinkItemByKey(sBlobItemKey, "DECISIONATTACHMENT", false);

                    //3) Unlock file
                    if (!string.IsNullOrEmpty(diBlobItem.LockedBy) && string.Compare(diBlobItem.LockedBy, "~DMD") == 0)
                        diBlobItem.Unlock(diBlobItem.LockedBy);

                    // "OK" is set after the confidentiality reset, the unlink and an unlock that
                    // happens only when the lock owner is exactly "~DMD".
                    sRes = "OK";

                    // A document that was not checked out by the current user is not checked in.
                    if (!bIsCheckedOutForUser)
                        return sRes;

                    //4) Check In DMD Dossier
                    if (ShouldCheckInDocumentItem(sMainItemKey, sBlobItemKey, diDMailDoc))
                        diDMailDoc.UpdateCheckInOutStatus(false);

                }//end-if
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

        /// <summary>
        /// Helper method to check conditions if the attachment should be checkedin or not.
        /// If current document file is last one in attachment AND current document is only linked to main item , then 
        /// only file should be checked in.
        /// </summary>
        /// <param name="sMainItemKey"></param>
        /// <param name="sBlobItemKey"></param>
        /// <param name="diDoc"></param>
        /// <returns></returns>


        private bool ShouldCheckInDocumentItem(string sMainItemKey, string sBlobItemKey, IGaltaNiaDocument diDoc)
        {
            bool bShouldCheckInDocumentItem = true;

            // The document's blobs are read with both record kinds included.
            string[] asRelItemKeys = diDoc.GetRelItemKeys("BLOB", true, GaltaNia.ItemRelIncludeRecords.Both);
            // With one blob or none the document is checked in without further tests.
            if (asRelItemKeys != null && asRelItemKeys.Length > 1)
            {
                foreach (string sRelItem in asRelItemKeys)
                {
                    // Any other blob (case-insensitive key comparison) still attached to the main
                    // item under DECISIONATTACHMENT keeps the document checked out. For example,
                    // the document holds B1 and B2, B1 is being unlinked and B2 is still attached,
                    // so there is no check-in.
                    if (!string.IsNullOrWhiteSpace(sRelItem) && string.Compare(sBlobItemKey, sRelItem, true) != 0
                        && m_App.Item.ItemRelExists(sMainItemKey, sRelItem, "DOCUMENT", "BLOB", "DECISIONATTACHMENT"))
                    {
                        bShouldCheckInDocumentItem = false;
                        break;
                    }
                }//end-foreach                            
            }

            return bShouldCheckInDocumentItem;
        }

        /// <summary>
        /// D.mailDossier for File Confidentiality
        /// </summary>
        /// <param name="sTableValueItemKey">Table value Key to find confidentialty</param>
        /// <param name="sFileKey">BLOB key</param>
        /// <param name="sDocumentItemKey">Document Key</param>
        /// <returns></returns>
        /// <remarks>Req FO-1179</remarks>


        public string WebSvcChangeFileConfidentiality(string sTableValueItemKey, string sFileKey, string sDocumentItemKey)
        {
            string sRes = "FAILED";

            if (this.User == null || !this.User.Identity.IsAuthenticated)
                return sRes;
            try
            {
                if (!string.IsNullOrEmpty(sTableValueItemKey) && !string.IsNullOrEmpty(sFileKey) && !string.IsNullOrEmpty(sDocumentItemKey))
                {
                    App oApp = this.DornenoApp;
                    IGaltaNiaBlob diBlobItem = GaltaNia.GetIGaltaNiaFromKey(sFileKey, oApp, "BLOB") as IGaltaNiaBlob;
                    IGaltaNia diConfidentialityItem = GaltaNia.GetIGaltaNiaFromKey(sTableValueItemKey, oApp, "TABLECON");
                    IGaltaNiaDocument diDocItem = GaltaNia.GetIGaltaNiaFromKey(sDocumentItemKey, oApp, "DOCUMENT") as IGaltaNiaDocument;
                    if (diBlobItem != null && diDocItem != null && diConfidentialityItem != null)
                    {
                        // Needs edit rights on the document and view rights on the blob; either
                        // failure returns "FAILED" after tracing the document's rights text.
                        if (!diDocItem.Rights.MayEdit || !diBlobItem.Rights.MayView)
                        {
                            Trace.WriteLine(InsufficientRights(diDocItem, "INSUFFICIENTRIGHTS_ONITEM_EDIT", "WebSvcChangeFileConfidentiality", string.Empty));
                            return sRes;
                        }
                        // "OK" only when CreateorUpdateFileConfidentiality reports success.
                        if (oApp.Item.CreateorUpdateFileConfidentiality(diBlobItem, diDocItem, diConfidentialityItem))
                            sRes = "OK";
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sRes;
        }

        /// <summary>
        /// Method to auto answer pending feedback activities for decision making concept activity and 
        /// skipp extra approval phase if lastapproval setting is set in concept item 
        /// </summary>
        /// <param name="sItemKey">ItemKey (decision link instance) where answer is found from pending feedback</param>
        /// <param name="bHandleMainItem">Indicates whether answer is found in main item controls</param>
        /// <param name="sConceptActivityKey">Decision making concept instance key</param>
        /// <returns>returns success when answer is found from pending activies and/or last approval is skipped</returns>
        /// <remarks>Method introduced Decision making feature for Openspace </remarks>


        public string WebSvcHandleDecisionMakingConcept(string sItemKey, bool bHandleMainItem, string sConceptActivityKey)
        {
            string sRes = "FAILED";
            try
            {
                if (!string.IsNullOrEmpty(sItemKey))
                {
                    // No authentication test; sItemKey only has to be non-empty, and the instance
                    // is loaded from sConceptActivityKey.
                    IDecisionMakingWFLinkInstance diLinkInstance = GaltaNia.GetIGaltaNiaFromKey(sConceptActivityKey, this.DornenoApp) as IDecisionMakingWFLinkInstance;
                    if (diLinkInstance != null)
                    {
                        // Handle activities when they are not filled in in the main activity but in feedback activities
                        if (!bHandleMainItem)
                            diLinkInstance.HandleFeedbackActivities();

                        // "OK" is set after the optional feedback handling, whether or not the
                        // approval phase is skipped.
                        sRes = "OK";

                        // if skip approval phase enabled/checked the print extra approval phase(first approval condition always wf link instance for decision making feature)
                        if (diLinkInstance.MainItem.Container.SkipApprovalPhase && !string.IsNullOrEmpty(sConceptActivityKey) && diLinkInstance != null)
                        {
                            // When the main item's container has SkipApprovalPhase, MARK is set to
                            // a fixed status value and SKIPAPPROVALPHASE is set in the display
                            // context before Commit; the reply becomes "APPROVALSKIPPED".
                            diLinkInstance.ItemDataRow["MARK"] = "Afgehandeld";
                            diLinkInstance.DisplayContext["SKIPAPPROVALPHASE"] = true;
                            diLinkInstance.Commit();
                            sRes = "APPROVALSKIPPED";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sRes;
        }

    }
}
