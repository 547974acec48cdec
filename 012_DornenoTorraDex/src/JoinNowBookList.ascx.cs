/*
 * Builds the book picker shown in the JoinNow wizard. SetBookListData reads the step arguments
 * into fields, loads the books as XML, and filters each BOOK node by rights, app mode and flags.
 * It turns each kept node into a BookListItems row with client-side click scripts, then binds all
 * rows to the rpBooks repeater. AddExtraBookListNodesOnTop can put up to two fixed rows ahead of
 * the XML books: an exclusive-document entry and a "new item here" entry. The Create*Url helpers
 * serialise either JoinNowNewItemData or JoinNowStepChangedArgs into the JavaScript that each row
 * runs when clicked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.Utils.JoinNow;
using JoinNow.Entities;

namespace Dorneno.TorraDex
{
    public partial class JoinNowBookList : UserControl
    {
        /// <summary>
        /// Book whose children are listed; it falls back to "DOCUMENT" when the step arguments
        /// carry no key.
        /// </summary>
        private string m_sBookKey = string.Empty;
        private const string IMAGEDIR = "Images/JoinNow/";
        /// <summary>
        /// These keys are copied from the step arguments' NewItemData and read later by
        /// AddExtraBookListNodesOnTop, so SetBookListData must fill them before that call.
        /// </summary>
        private string m_sCaseKeyToLink = string.Empty, m_sRootExclusiveDocumentBookKey = string.Empty, m_sCreateNewDocumentHereBookKey = String.Empty;
        /// <summary>
        /// Rows collect here in display order: the extra top rows first, then the XML books in
        /// document order.
        /// </summary>
        private List<BookListItems> m_lstBooks = new List<BookListItems>();

        Dorneno.DornenoApp.App m_App = Common.DornenoApp;
        protected void Page_Load(object sender, EventArgs e)
        {
            DornenoGlobal.ConvertNullToInt32(this.Session["JoinNowCurrentStep"]);
        }

        /// <summary>
        /// A null argument is allowed: the key then falls back to "DOCUMENT" and the action stays
        /// "BookList". When NewItemData is present, its CurrentStep becomes the action, and only
        /// the value "BookSelection" changes the filtering and the click behaviour below.
        /// </summary>
        public void SetBookListData(JoinNowStepChangedArgs oNewStepChangeArgs)
        {
            try
            {
                string sBookListAction = "BookList";
                if(oNewStepChangeArgs != null)
                {
                    m_sBookKey = DornenoGlobal.ConvertNullAndTrim(oNewStepChangeArgs.BookKey);
                }
                if(oNewStepChangeArgs != null && oNewStepChangeArgs.NewItemData != null)
                {
                    m_sCaseKeyToLink = oNewStepChangeArgs.NewItemData.CaseKeyToLink;
                    m_sRootExclusiveDocumentBookKey = oNewStepChangeArgs.NewItemData.RootExclusiveDocumentBookKey;
                    m_sCreateNewDocumentHereBookKey = oNewStepChangeArgs.NewItemData.CreateNewDocumentHereBookKey;
                    sBookListAction = oNewStepChangeArgs.NewItemData.CurrentStep;
                }
                if (m_sBookKey.Length == 0)
                    m_sBookKey = "DOCUMENT";

                string sBookFilter = "R";
                // Only opening an existing document from Outlook mail or calendar sets this, and
                // it lets a book without add or "C" rights stay listed in non-open modes.
                bool bUserHasPublicDocument = m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.OpenExistingJoinNowDocument &&
                                              (m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookEmail || m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookCalendar);
                // Only books matching filter "R" under m_sBookKey are requested; an empty result
                // skips parsing and leaves the list empty.
                StringBuilder sXml = JoinNowGlobal.GetBooksAsXML(sBookFilter, Common.DornenoUser, m_sBookKey, m_App, Dorneno.DornenoApp.Item.BooksXmlStyle.Complete);
                if (sXml.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(sXml.ToString());
                    string sBookKey = string.Empty, sBookName = string.Empty, sBookType = string.Empty, sChildType = string.Empty;
                    bool bAddBook = true;
                    BookListItems afCaseListItem = null;
                    String sClickJS = String.Empty;
                    bool bBookHasAddRight = false, bHasChildren = false;
                    String sCaseKeyToLink = DornenoGlobal.ConvertNullAndTrim(m_sCaseKeyToLink);
                    // Called before the loop so the fixed rows end up above every XML book.
                    AddExtraBookListNodesOnTop(sCaseKeyToLink);
                    // Declared outside the loop, so once set to BookList in selection mode it
                    // stays so for all later books of the same call.
                    JoinNowStep eNextStep = JoinNowStep.ItemList;
                    // The descendant axis also picks up nested BOOK nodes, so sub-books appear in
                    // the same flat list.
                    foreach (XmlNode xBook in xmlDoc.SelectNodes("/BOOKS//BOOK"))
                    {
                        if (xBook != null)
                        {
                            sBookKey = DornenoGlobal.GetAttributeValueFromNode(xBook, "ITEM_KEY");
                            sBookName = DornenoGlobal.GetAttributeValueFromNode(xBook, "TEXT1");
                            sBookType = DornenoGlobal.GetAttributeValueFromNode(xBook, "CHILD_TYPE");
                            bHasChildren = DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xBook, "HASCHILDREN", "0"));

                            // An add right decides both whether the book is offered for new items
                            // and which icon and click scripts the row gets.
                            bBookHasAddRight = JoinNowGlobal.BookHasRights(xBook, "A");
                            bAddBook = true;
                            // Favorites lists keep only books whose child type occurs as a
                            // pipe-delimited entry of the main file types plus FOLDER. For
                            // example, a list "|DOCUMENT|" becomes "|DOCUMENT|FOLDER|", so
                            // "|DOCUMENT|" and "|FOLDER|" match and any other type is dropped.
                            if (m_sBookKey.StartsWith("FAVORITES_"))
                            {
                                if ((m_App.FileMainItemTypes + "FOLDER|").IndexOf("|" + sBookType + "|") < 0)
                                    bAddBook = false;
                            }
                            else if (m_App.User.CurrentJoinNowAppMode != JoinNowAppMode.OpenExistingJoinNowDocument)
                            {
                                // Outside open-existing mode, a leaf book without add right is
                                // kept only with the "C" right or the Outlook public-document
                                // case.
                                if (!bBookHasAddRight && !bHasChildren)
                                {
                                    if (!(JoinNowGlobal.BookHasRights(xBook, "C") || bUserHasPublicDocument))
                                        bAddBook = false;
                                }
                            }
                            if (bAddBook)
                            {
                                if (string.Compare(sBookListAction, "BookSelection", true) != 0)
                                {
                                    // Outside selection mode, a book whose BP attribute has bit
                                    // 0x2000 set is dropped. For example, BP 8193 (0x2001) ANDed
                                    // with 0x2000 gives 0x2000, so the book is removed.
                                    if ((DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValueFromNode(xBook, "BP")) & 0x2000) == 0x2000)
                                        bAddBook = false;
                                }
                            }
                            if (bAddBook)
                            {
                                sClickJS = String.Empty;
                                // The new-item script exists only for books with add right; for
                                // the others this stays empty.
                                sClickJS = bBookHasAddRight ? CreateNewItemUrl(sBookKey, sBookType, sCaseKeyToLink) : string.Empty;

                                string sDefaultOnClientClick = "";
                                // In selection mode, clicking the row itself starts a new item
                                // through sClickJS instead of opening the item list.
                                bool bShowItemlistExternal = String.Equals(DornenoGlobal.ConvertNullAndTrim(sBookListAction), "BookSelection", StringComparison.OrdinalIgnoreCase);
                                JoinNowStepChangedArgs eJoinNowStepChangedArgs = new JoinNowStepChangedArgs { BookKey = sBookKey, Action = "ItemList", PreviousStep = JoinNowStep.BookList, ItemType = sBookType };
                                if (bShowItemlistExternal)
                                {
                                    eNextStep = JoinNowStep.BookList;
                                    eJoinNowStepChangedArgs.Action = "BookSelection";
                                }
                                
                                eJoinNowStepChangedArgs.NewStep = eNextStep;
                                // The default click moves the wizard to eNextStep for this book:
                                // the ItemList step normally, or BookList with action
                                // "BookSelection" in selection mode.
                                sDefaultOnClientClick = "ShowJoinNowStep(" + Dorneno.Utils.JoinNow.JoinNowGlobal.GetJoinNowStepChangeJSON(eJoinNowStepChangedArgs) + ");";

                                // A book with children in selection mode drills down into its
                                // sub-books instead. Clearing the flag makes OnClientClick use
                                // that drill-down script rather than the new-item script.
                                if (bShowItemlistExternal && bHasChildren)
                                {
                                    bShowItemlistExternal = false;
                                    eNextStep = JoinNowStep.BookList;
                                    sDefaultOnClientClick = CreateSubBookNavigationUrl(sBookKey, sBookType, sCaseKeyToLink, bBookHasAddRight);
                                }

                                // The icon name comes from the child type; a type without its own
                                // PNG falls back to the "document" images.
                                if (!Common.ImageFileExists(DornenoGlobal.AssembleURL(IMAGEDIR, sBookType + ".png")))
                                    sBookType = "document";

                                // The "new" icon, tooltip and image click need both the book's add
                                // right and the user's permission to add items. For example,
                                // "FOLDER" then gives "Images/JoinNow/FOLDERnew.png", and without
                                // them "FOLDER.png".
                                bool bBookHasAddRightAndJoinNowAllowToAddNewItem = bBookHasAddRight && m_App.User.JoinNowAllowToAddNewItem;
                                afCaseListItem = new BookListItems
                                {
                                    BookName = sBookName,
                                    BookKey = sBookKey,
                                    ImageUrl = IMAGEDIR + sBookType + (bBookHasAddRightAndJoinNowAllowToAddNewItem ? "new.png" : ".png"),
                                    Title = bBookHasAddRightAndJoinNowAllowToAddNewItem
                                        ? m_App.LoadString("JOINNOW_NEWITEM_TOOLTIP")
                                        : string.Empty,
                                    OnClientClick = bShowItemlistExternal ? sClickJS : sDefaultOnClientClick,
                                    OnImageClick = bBookHasAddRightAndJoinNowAllowToAddNewItem ? sClickJS : string.Empty,
                                };
                                m_lstBooks.Add(afCaseListItem);
                            }
                        }
                    }
                }
                // The repeater is bound even when the XML was empty, which then shows an empty
                // list.
                rpBooks.DataSource = m_lstBooks;
                rpBooks.DataBind();
            }
            catch (Exception ex)
            {
                // Any failure, such as malformed XML at LoadXml, is only traced; the repeater is
                // then left unbound for this call.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Both rows link new items to the same case key as the regular rows. The
        /// exclusive-document row is added before the "new item here" row.
        /// </summary>
        private void AddExtraBookListNodesOnTop(String sCaseKeyToLink)
        {
            //add [this folder]
            string sRootExclusiveDocumentBookKey = DornenoGlobal.ConvertNullAndTrim(m_sRootExclusiveDocumentBookKey);
            if (!string.IsNullOrEmpty(sRootExclusiveDocumentBookKey)) {
                // The session title becomes the title of the new exclusive item.
                string title = DornenoGlobal.ConvertNullAndTrim(Session["Title"]);
                string navigationUrl = CreateNewExclusiveItemUrl(sRootExclusiveDocumentBookKey, sCaseKeyToLink, title);
                m_lstBooks.Add(AddThisFolderInBookList(sRootExclusiveDocumentBookKey, navigationUrl));                
            }

            //add [New item here]
            string sCreateNewDocumentHereBookKey = DornenoGlobal.ConvertNullAndTrim(m_sCreateNewDocumentHereBookKey);
            if (!string.IsNullOrEmpty(sCreateNewDocumentHereBookKey))
            {
                // The row appears only if the key resolves to a container in the expiring cache
                // and that container allows adding.
                Dorneno.GaltaNia.IGaltaNiaContainer con = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sCreateNewDocumentHereBookKey, m_App, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
                if (con != null && con.Rights.MayAdd)
                {
                    string itemtype = "DOCUMENT";
                    string navigationUrl = CreateNewItemUrl(sCreateNewDocumentHereBookKey, itemtype, sCaseKeyToLink);
                    m_lstBooks.Add(AddNewItemHereNodeInBookList(sCreateNewDocumentHereBookKey, navigationUrl));
                }
            }
        }

        /// <summary>
        /// The row's text and image clicks both run the exclusive new-item script; its name is the
        /// book's TEXT1 or a fallback string.
        /// </summary>
        private BookListItems AddThisFolderInBookList(string sRootExclusiveDocumentBookKey, string sNavigationUrl)
        {
            //Toevoegen van [dit dossier]
            return new BookListItems
            {
                BookName = GetThisFolderText(sRootExclusiveDocumentBookKey),
                BookKey = sRootExclusiveDocumentBookKey,
                ImageUrl = IMAGEDIR + "DOCUMENT.png",
                Title = string.Empty,
                OnClientClick = sNavigationUrl,
                OnImageClick = sNavigationUrl,
            };
        }

        /// <summary>
        /// The key is the parent book, so the new DOCUMENT is created in it; the icon path becomes
        /// "Images/JoinNow/new_DOCUMENT.png".
        /// </summary>
        private BookListItems AddNewItemHereNodeInBookList(string sParentBookKey, string sNavigationUrl)
        {
            string itemtype = "DOCUMENT";
            return new BookListItems
            {
                BookName = GetNewItemHereText(itemtype),
                BookKey = sParentBookKey,
                ImageUrl = IMAGEDIR + "new_" + itemtype + ".png",
                Title = m_App.LoadString("JOINNOW_NEWITEM_TOOLTIP"),
                OnClientClick = sNavigationUrl,
                OnImageClick = sNavigationUrl,
            };
        }

        /// <summary>
        /// The result is the script that GetNewItemScript produces from the filled
        /// JoinNowNewItemData; the row's click attributes run it.
        /// </summary>
        private string CreateNewItemUrl(string sItemkey, string sItemType, string sCaseKeyToLink)
        { 
            JoinNowNewItemData newItemData = new JoinNowNewItemData();            
            newItemData.Itemkey = sItemkey;
            newItemData.ItemType = sItemType;
            newItemData.TaskId = "NewItem";
            newItemData.CaseKeyToLink = sCaseKeyToLink;
            newItemData.Title = m_App.LoadString("JOINNOWNEWITEM");
            newItemData.PreviousStep = "BookSelection";
            // Address keys stored in the session travel with the new item so they can be linked to
            // it.
            newItemData.AddressKeysToLink = DornenoGlobal.ConvertNullAndTrim(System.Web.HttpContext.Current.Session["AddressKeysToLink"]);

            // Only FOLDER items get explicit steps, running from NewItem to NewCaseDocument.
            if (String.Compare(sItemType, "FOLDER", true) == 0)
            {
                newItemData.CurrentStep = "NewItem";
                newItemData.NextStep = "NewCaseDocument";
            }

            // When adding from Outlook without a case to link, the task becomes address loading.
            // An AddressCount of -1 is the value JoinNowItemList.SetItemListData checks before it
            // opens the address window automatically.
            if (m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookEmail || m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookCalendar)
            {
                if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.AddToJoinNowFolder && string.IsNullOrEmpty(sCaseKeyToLink))
                {
                    newItemData.TaskId = "LoadAddress";
                    newItemData.AddressCount = -1;
                }
            }

            return Dorneno.Utils.JoinNow.JoinNowGlobal.GetNewItemScript(newItemData);
        }

        private string GetNewItemHereText(string sItemType)
        {
            // "%1" in the localized text is replaced by the type's display name, lowercased with
            // its first letter raised. For example, a loaded "DOCUMENT" yields "Document".
            return m_App.LoadString("JOINNOWNEWITEMHERE").Replace("%1", DornenoGlobal.FirstUpper(m_App.LoadString("TE_" + sItemType).ToLower()));
        }

        /// <summary>
        /// Returns the root book's TEXT1, or the exclusive-documents string if that is empty. If
        /// the lookup throws, the exception is traced and the value held so far is returned,
        /// possibly empty.
        /// </summary>
        private string GetThisFolderText(String sRootExclusiveDocumentBookKey)
        {
            String sBookName = String.Empty;
            try
            {
                if (!String.IsNullOrEmpty(sRootExclusiveDocumentBookKey))
                {
                    sBookName = this.m_App.Item.QueryField("TEXT1", sRootExclusiveDocumentBookKey);
                }

                if (string.IsNullOrEmpty(sBookName))
                {
                    sBookName = this.m_App.GetDornenoString("STR_EXCLUSIVEDOCS");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sBookName;
        }

        /// <summary>
        /// The exclusive item is always a DOCUMENT filed under the root exclusive book and ends the
        /// wizard right after the NewItem step. It uses the same Outlook address-loading switch as
        /// CreateNewItemUrl.
        /// </summary>
        private string CreateNewExclusiveItemUrl(String sRootExclusiveDocumentBookKey, String sCaseKeyToLink, string sNewItemText)
        {
            string sClientJS = string.Empty;
            JoinNowNewItemData newItemData = new JoinNowNewItemData();

            //Structure required as always saved exclusive to a case (folder)
            newItemData.Itemkey = sRootExclusiveDocumentBookKey;
            newItemData.RootExclusiveDocumentBookKey = sRootExclusiveDocumentBookKey;
            newItemData.ItemType = "DOCUMENT";
            newItemData.PreviousStep = "BookSelection";
            newItemData.TaskId = "NewItem";
            newItemData.Title = sNewItemText;
            newItemData.CurrentStep = "NewItem";
            newItemData.NextStep = "Finish";
            newItemData.CaseKeyToLink = sCaseKeyToLink;
            newItemData.AddressKeysToLink = DornenoGlobal.ConvertNullAndTrim(System.Web.HttpContext.Current.Session["AddressKeysToLink"]);

            if (m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookEmail || m_App.User.CurrentJoinNowAppType == JoinNowAppType.OutlookCalendar)
            {
                if (m_App.User.CurrentJoinNowAppMode == JoinNowAppMode.AddToJoinNowFolder && string.IsNullOrEmpty(sCaseKeyToLink))
                {
                    newItemData.TaskId = "LoadAddress";
                    newItemData.AddressCount = -1;
                }
            }

            return Dorneno.Utils.JoinNow.JoinNowGlobal.GetNewItemScript(newItemData);
        }

        /// <summary>
        /// The step JSON reopens BookList for this book with CurrentStep "BookSelection", so the
        /// next SetBookListData keeps selection mode. It also sets CreateNewDocumentHereBookKey to
        /// this book, which adds a "new item here" row when the book allows adding.
        /// </summary>
        private string CreateSubBookNavigationUrl(string sItemkey, string sItemType, string sCaseKeyToLink, bool bBookHasAddRight)
        {
            string sNewItemText = Dorneno.Utils.JoinNow.JoinNowGlobal.GetNewItemText(m_App, string.Empty);
            JoinNowStepChangedArgs eJoinNowStepChangedArgs = new JoinNowStepChangedArgs
            {
                BookKey = sItemkey,
                NewStep = JoinNowStep.BookList,
                ItemType = sItemType,
                PreviousStep = JoinNowStep.BookList,
                Title = sNewItemText,
                NewItemData = new JoinNowNewItemData
                {
                    CaseKeyToLink = sCaseKeyToLink,
                    CreateNewDocumentHereBookKey = sItemkey,
                    CurrentStep = "BookSelection"
                }
            };
            return "ShowJoinNowStep(" + Dorneno.Utils.JoinNow.JoinNowGlobal.GetJoinNowStepChangeJSON(eJoinNowStepChangedArgs) + ");";
        }
    }

    /// <summary>
    /// One repeater row: display name, key, icon path, tooltip, and the scripts run on row click
    /// and on icon click.
    /// </summary>
    internal class BookListItems
    {
        public String BookName { get; set; }
        public String BookKey { get; set; }
        public String ImageUrl { get; set; }
        public String OnClientClick { get; set; }
        public String OnImageClick { get; set; }
        public String Title { get; set; }
    }
}
