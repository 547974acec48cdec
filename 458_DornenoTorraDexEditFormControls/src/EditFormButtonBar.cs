/*
 * Builds the list of toolbar buttons for an edit form from the item, tab panel, display mode and
 * selected book given to the constructor. LoadButtons resets a shared result list and calls the
 * private Add…Button helpers in a fixed order. Each helper checks rights, the active tab, the
 * display mode and configuration, builds a client-side click script, and appends a MenuItem, a
 * primary-layout wrapper or a separator. Every editor button goes through CreateEditFormButton,
 * which fills event arguments, lets OnBeforeCreateButton subscribers change or cancel the button,
 * and then calls the static CreateButton. Values computed once, such as the file count, the
 * item-template flag and the contact-rights flag, are reused by later helpers, so the call order
 * inside LoadButtons matters.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.BAG;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using System.Linq;
using System.Diagnostics;
using Dorneno.Search.Enums;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex.EditFormControls
{
	/// <summary>
	/// Class to create and return EditForm buttons dynamically.
	/// </summary>
	public class EditFormButtonBar
	{
		/// <summary>
		/// Item passed to the constructor. Almost every helper reads its type, rights, container
		/// and key. LoadButtons returns an empty list when it is null, so the helpers can assume it
		/// is set.
		/// </summary>
		IGaltaNia m_di				= null;
		/// <summary>
		/// Application taken from the item in the constructor. It stays null when no item is given,
		/// which is why LoadButtons has to stop before any helper reaches it.
		/// </summary>
		App m_App					= null;
		/// <summary>
		/// Selected book key. Helpers compare it with fixed book names or test it for the AB_ACTIVE
		/// prefix, and AddSubLevelButton splits it at '|' into a book key and a level.
		/// </summary>
		string m_sSelectedBook		= string.Empty;
		/// <summary>
		/// Related item type of the tab panel. The constructor turns null into an empty string, so
		/// an empty value means the main tab and MEMO means the memo tab; any other value is a
		/// related tab.
		/// </summary>
		string m_sActiveTab         = null;
        /// <summary>
        /// Read once from static configuration when the instance is created. When true, LoadButtons
        /// leaves out desktop-only buttons such as HTML e-mailing, signing, PDF forms, print, Excel
        /// reports and labels.
        /// </summary>
        bool m_bIsMobile            = Config.TabletDetected || Config.IsMobileWebKit;
        /// <summary>
        /// Starts from configuration, and on item.aspx the constructor overwrites it from the JN
        /// query value. When true, LoadButtons leaves out most buttons; only a few remain, such as
        /// save for contacts and addresses and new items on the ADDRESS tab.
        /// </summary>
        bool m_bIsJoinNow           = Config.IsJoinNow;
        /// <summary>
        /// Display mode of the form. Many helpers add a button only in RelItemForm or RelItemList,
        /// and several skip SidePanel, Answer or NewWindow.
        /// </summary>
        EditFormGlobal.EditFormDisplayMode m_efdMode;
        /// <summary>
        /// Result list built by LoadButtons. Each helper appends to it, so it holds a mix of
        /// MenuItem objects, primary-layout wrappers and separators. It is null until LoadButtons
        /// creates it, so no Add helper may run before that.
        /// </summary>
        ArrayList m_micReturnValue	= null;
		/// <summary>
		/// Client id of the edit form. Joined with m_sIdSeparator and a suffix such as
		/// ButtonBar_SAVE or ButtonBar_FORMMODE, it forms the control ids that the click scripts
		/// pass back to the page.
		/// </summary>
		string m_sClientId			= string.Empty;
		/// <summary>
		/// Placed between the client id and the ButtonBar_ suffix in every generated control id.
		/// </summary>
		string m_sIdSeparator		= string.Empty;
		/// <summary>
		/// Count of the result list right after the last separator that AddSeparator added; -1
		/// means that none has been added yet.
		/// </summary>
		int m_iMostRecentSeparatorIndex		= -1;
		/// <summary>
		/// Set by LoadButtons from ShowItemTemplateButton for AB_ACTIVE books. When true,
		/// AddAnswerButton adds nothing and AddCreateNewFile may add the template-based ANSWER
		/// button instead.
		/// </summary>
		bool m_bShowItemTemplateButton		= false;
		/// <summary>
		/// Number of templates with a linked book counted by ShowItemTemplateButton.
		/// AddCreateNewFile opens the template window when it is above one and selects the single
		/// template directly when it is exactly one.
		/// </summary>
		int m_iItemTemplateCount			= 0;
		/// <summary>
		/// Key of the last counted template, used for direct selection when exactly one template
		/// was found.
		/// </summary>
		string m_sItemTemplateKey			= string.Empty;
		/// <summary>
		/// Set by InitContactTabRights. It lets CanEdit be true on an address's CONTACT tab when
		/// the user may add to the default contact book, even without edit rights on the address
		/// itself.
		/// </summary>
		bool m_bContactsAreWritableForExternalAddresses = false;

		/// <summary>
		/// Page used to register startup scripts for custom buttons that save on click; when it is
		/// null those scripts are not registered.
		/// </summary>
		private System.Web.UI.Page m_Page	= null;

		/// <summary>
		/// DornenoTabPanel of EditForm.
		/// </summary>
		DornenoTabPanel m_dtp					= null;

		/// <summary>
		/// Property for private memeber m_Page 
		/// </summary>
		public System.Web.UI.Page Page
		{
			get{ return m_Page;}
			set{m_Page = value;}
		}

		/// <summary>
		/// This event is raised before creating the button, and allows modifying some
		/// button properties or even preventing the button from being created; this event
		/// is raised only by buttons that are configured in EditFormButtonBar.
		/// </summary>
		public event BeforeCreateButtonEvent OnBeforeCreateButton;

		/// <summary>
		/// Signature of OnBeforeCreateButton handlers. A handler may change the text, image, click
		/// script, pressed and enabled state held in the arguments, or set Cancel so that
		/// CreateEditFormButton returns null.
		/// </summary>
		public delegate void BeforeCreateButtonEvent(object sender, CreateButtonEventArgs e);

		//===========================================
		//========CONSTRUCTOR METHOD STARTS HERE=====
		//===========================================

		/// <summary>
		/// Constructor of the class dorneno EditFormButtonBar
		/// </summary>
		/// <param name="diMainItem">IGaltaNiaBase objects</param>
		/// <param name="dtp">DornenoTabPanel object</param>
		/// <param name="efdMode"><see cref="EditFormGlobal.EditFormDisplayMode"/></param>
		/// <param name="sEditFormClientId">ClientId of EditForm</param>
		/// <param name="sIdSeparator"></param>
		/// <param name="sSelectedBookKey">Selected book of the item</param>
		public EditFormButtonBar(IGaltaNia diMainItem, DornenoTabPanel dtp, EditFormGlobal.EditFormDisplayMode efdMode, string sEditFormClientId, string sIdSeparator, string sSelectedBookKey)
		{
			// The application is only taken when an item is given, so with a null item m_App stays
			// null.
			m_di			= diMainItem;
			if(m_di != null)
			{
				m_App = m_di.Application;
			}
			m_dtp           = dtp;
			if(m_dtp != null)
			{
				// The panel's RelItemType fixes the active tab for the whole instance; it is read
				// once here and never updated.
				m_sActiveTab	= m_dtp.RelItemType;
			}

			// Normalising null to empty lets IsMainTab, IsRelatedItemTab and the many tab compares
			// use Length and string compares without null checks.
			if(m_sActiveTab == null)
			{
				m_sActiveTab = string.Empty;
			}
			m_efdMode		= efdMode;
			m_sClientId		= sEditFormClientId;
			m_sIdSeparator	= sIdSeparator;
			m_sSelectedBook = sSelectedBookKey;
			// On item.aspx the JN query value replaces the configured join-now flag entirely; on
			// other pages the configured value stays.
			if(CommonShared.WebPageName == "item.aspx")
			{
				m_bIsJoinNow = DornenoGlobal.ConvertNullToBool(HttpContext.Current.Request.QueryString["JN"]);
			}
		}

		#region PRIVATE PROPERTIES

		/// <summary>True when a related item tab (other than the memo tab) is active.</summary>
		private bool IsRelatedItemTab
		{
			get
			{
				// Case-sensitive compare with MEMO. On the memo tab both IsRelatedItemTab and
				// IsMainTab are false, so memo-specific rules must test the tab name directly.
				return m_sActiveTab.Length > 0 && string.Compare(m_sActiveTab,"MEMO") != 0;
			}
		}

		/// <summary>True when the main tab is active.</summary>
		private bool IsMainTab
		{
			get
			{
				// Empty tab name means the main tab; the constructor guarantees the field is never
				// null.
				return m_sActiveTab.Length == 0;
			}
		}

		/// <summary>True when there is an item with a key.</summary>
		private bool IsNonEmpty
		{
			get
			{
				// Requires a non-empty key as well as an item, so an item without a key gets no
				// delete, history, hyperlink, e-mail or print buttons.
				return m_di != null && !string.IsNullOrEmpty(m_di.ItemKey);
			}
		}

		/// <summary>True when the user may edit the item.</summary>
		private bool CanEdit
		{
			get
			{
				// Edit right on the item, or the contact-tab exception computed by
				// InitContactTabRights. That method must run first in LoadButtons, otherwise the
				// exception flag is still false.
				return CommonShared.CanEdit(m_di) || m_bContactsAreWritableForExternalAddresses;
			}
		}

		/// <summary>True when items may be linked on the active tab.</summary>
		private bool CanLink
		{
			get
			{
				// Defaults to true. Any exception raised during the checks is traced and the
				// default is returned.
				bool bCanLink = true;
				try
				{
					// The exclusive-item rules take priority; when they forbid linking the
					// quantity rule is not even evaluated.
					if(!CanLinkUnlinkForExclusiveItems())
					{
						return false;
					}
					// The quantity rule only matters when the tab already holds at least one
					// related item.
					if(m_dtp.RelItemCount > 0)
					{
						// RelType may carry a parent flag after a '|'. For example "R|0" yields
						// rel type R and bIsParent false, overriding the panel's IsParent; without
						// a '|' the panel's IsParent is used.
						string[] sRelTypeParts = m_dtp.RelType.Split(new char[]{'|'});
						bool bIsParent = m_dtp.IsParent;
						if(sRelTypeParts.Length > 1)
						{
							bIsParent = DornenoGlobal.ConvertNullToBool(sRelTypeParts[1]);
						}
						Item.RelTypeQuantity rtqQuantity = m_App.Item.GetQuantityFromRelType(sRelTypeParts[0], m_dtp.RelItemType, bIsParent, m_dtp.MainItemType);
						// A relation limited to a single item cannot take a second one: with one
						// related item already present and quantity One or ZeroOrOne, CanLink
						// returns false.
						if(rtqQuantity == Item.RelTypeQuantity.One || rtqQuantity == Item.RelTypeQuantity.ZeroOrOne)
						{
							bCanLink = false;
						}
					}
				}
				catch(Exception exc)
				{
					Trace.WriteLine(exc);
				}
				return bCanLink;
			}
		}

		/// <summary>Checks whether linking or unlinking is allowed with respect to exclusive items.</summary>
		private bool CanLinkUnlinkForExclusiveItems()
		{
			// Three independent cases block linking and unlinking; the first one that matches
			// decides, and an exception leaves the default true.
			bool bCanLinkUnlink = true;
			try
			{
				// On a FOLDER tab, an exclusive document or any decision that already has an
				// exclusive parent folder cannot be linked or unlinked. The last test casts the
				// item to the exclusive-item interface, so both kinds of item are expected to
				// implement it.
				if(string.Compare(m_sActiveTab,"FOLDER",true) == 0 &&
					((m_di is IGaltaNiaDocument && ((IGaltaNiaDocument) m_di).IsExclusiveDocumentItem) || m_di is IGaltaNiaDecision) &&
					((IDornenoExclusiveItem) m_di).ExclusiveParentFolderItem != null)
				{
					bCanLinkUnlink = false;
				}
				else if(m_di is IGaltaNiaFolder && AlwaysSaveDocumentsInThisBook)
				{
					// A folder whose document tab always saves into this book manages those
					// documents itself, so link and unlink are both turned off.
					bCanLinkUnlink = false;
				}
				else if(string.Compare(m_dtp.RelType,"FOLDERCDECISION",true) == 0)
				{
					// The FOLDERCDECISION relation never offers link or unlink; the compare
					// ignores case.
					bCanLinkUnlink = false;
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
			return bCanLinkUnlink;
		}

		/// <summary>True when documents of the active document tab are always saved in the book of the (decision) folder.</summary>
		private bool AlwaysSaveDocumentsInThisBook
		{
			get
			{
				// Only the DOCUMENT tab is considered; on any other tab the property returns
				// false.
				if(string.Compare(m_sActiveTab,"DOCUMENT",true) == 0)
				{
					if(m_di is IGaltaNiaDecision)
					{
						// For a decision, the folder comes from the DecisionFolderKey query value,
						// sanitised and then loaded through the expiring cache as a FOLDER.
						string sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DecisionFolderKey"]);
						if(sDecisionFolderKey.Length > 0)
						{
							IGaltaNiaFolder idfDecisionFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sDecisionFolderKey,m_App,"FOLDER") as IGaltaNiaFolder;
							// When the folder has no container the property falls through to
							// false.
							if(idfDecisionFolder.Container != null)
							{
								return idfDecisionFolder.Container.AlwaysSaveDocumentsInThisBook;
							}
						}
					}
					else if(m_di is IGaltaNiaFolder)
					{
						// For a folder the item's own container decides the rule.
						return m_di.Container.AlwaysSaveDocumentsInThisBook;
					}
				}
				return false;
			}
		}

		/// <summary>False for containers, except table containers that are not the contact mailing code book.</summary>
		private bool ButtonAllowed
		{
			get
			{
				// Items that are not containers always pass; any exception leaves the default
				// true.
				bool bAllowed = true;
				try
				{
					if(m_di != null && string.Compare(m_di.ItemType,"CONTAINER",true) == 0)
					{
						// A container passes only when ItemType2 is TABLECON and its key is not
						// CONTACTMAILINGCODE. The key is wrapped in pipes so only an exact match
						// is excluded; for example the key CONTACTMAILINGCODE2 gives
						// "|CONTACTMAILINGCODE2|", which is not found, so the button is allowed.
						bAllowed = string.Compare(m_di.ItemType2,"TABLECON",true) == 0 && "|CONTACTMAILINGCODE|".IndexOf("|" + m_di.ItemKey + "|") == -1;
					}
				}
				catch(Exception exc)
				{
					Trace.WriteLine(exc);
				}
				return bAllowed;
			}
		}

		#endregion

		#region PRIVATE HELPER METHODS

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddSeparator()
		{
			// Adds a separator only when buttons were appended since the last one, so consecutive
			// calls never stack separators. Example: with 4 items and index -1 a separator is
			// added, Count becomes 5 and the index 5; a second call at Count 5 adds nothing.
			// Because the index starts at -1, the first call on an empty list still adds one.
			if(m_micReturnValue.Count > m_iMostRecentSeparatorIndex)
			{
				m_micReturnValue.Add(CreateButtonSeparator());
				m_iMostRecentSeparatorIndex = m_micReturnValue.Count;
			}
		}
        /// <summary>
        /// Button to summarize the documents of the item.
        /// </summary>
        private void AddSummarizeButton()
        {
            try
            {
                string fileRef;
                int fileCount;
                IGaltaNia di;
                // The conditions short-circuit left to right, so GetFileCount, the potentially
                // costly call, runs only after every cheaper check has passed; its result is then
                // cached for the other helpers.
                if (!m_bIsJoinNow &&
                    IsMainTab && // Add only in main tab
                    m_App.Config.JoinAiCanUsePaidFeatures && // knob to enable/disable the paid AI features
                    m_di.Rights.MayEdit && // Add button only if user may edit a case
                    m_App.FileMainItemTypes.Contains("|" + m_di.ItemType + "|") && // Add only for file item types i.e. case, registration, or document
                    GetFileCount(out fileRef, out di, out fileCount) > 0 // Add only if the case/registration/document has at least one document
                )
                {

                    // The script returns false after calling the client function, so the click
                    // result is always false.
                    string sClientClickFunction = "javascript:SaveAndSummarize('" + m_di.ItemKey + "');return false;";
                    MenuItem mi = CreateEditFormButton("SUMMARIZE", false, null, sClientClickFunction);
                    this.m_micReturnValue.Add(mi);
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }

        }
		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddNewButton()
		{
			try
			{
				// No new button for disallowed containers, nor in the default display mode when
				// the item lives in an exclusive document book.
				if(!ButtonAllowed || (m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && m_di.Container != null && m_di.Container.IsExclusiveDocumentBook))
				{
					return;
				}
				// The new button belongs only to the main tab of a normal form with add rights;
				// side panel, answer and new-window modes, any non-empty tab and ADMINDATA items
				// are excluded.
				if(m_efdMode == EditFormGlobal.EditFormDisplayMode.SidePanel || 
					m_efdMode == EditFormGlobal.EditFormDisplayMode.Answer || 
					m_efdMode == EditFormGlobal.EditFormDisplayMode.NewWindow || 
					m_sActiveTab.Length > 0 || 
					string.Compare(m_di.ItemType,"ADMINDATA") == 0 || 
						!m_di.Rights.MayAdd)
				{
					return;
				}
				string sNavigationBaseFolderKey = string.Empty;
                // In a hierarchical book the add right is checked on the root book. When the root
                // does not allow adding, the item's own container key is passed so the new item
                // starts from that book; otherwise the key stays empty.
                if(m_di.Container != null && m_di.Container.IsHierarchicalBook)
                {
                    IGaltaNiaContainer icBase = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_di.Container.HierarchicalRootBookKey, m_App, "CONTAINER") as IGaltaNiaContainer;
                    if(icBase != null)
                    {
                        if(!icBase.Rights.MayAdd)
                        {
                            sNavigationBaseFolderKey = m_di.ContainerItemKey;
                        }
                    }
                }

				// The key is JS-quoted even when empty, so the client function always receives a
				// string argument followed by the clicked element.
				string sClientClickFunction = "{return SaveAndCreateItem(" + DornenoGlobal.JSEncodeQuoted(sNavigationBaseFolderKey) + ",this);}";
				MenuItem mi = CreateEditFormButton("NEW", false, null, sClientClickFunction);
				// CreateEditFormButton returns null when a subscriber cancels the button, so only
				// a real button is wrapped with the primary layout.
				if(mi != null)
				{
                    m_micReturnValue.Add(new DornenoButtonProperties(mi, DornenoButtonProperties.ButtonLayout.Primary));
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddSaveButton()
		{
			try
			{
				// Requires edit rights (or the contact-tab exception) and an allowed item; the
				// active tab then decides which save script, if any, is added.
				if(CanEdit && this.ButtonAllowed)
				{
					switch(m_sActiveTab)
					{
						case "":
							// On the main tab, workflow link instances save through the
							// ButtonBar_FORMMODE id; every other item uses the ButtonBar_SAVE id.
							if(string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE",true) == 0)
							{
								AddWorkflowLinkInstanceSaveButton();
							}
							else
							{
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_SAVE") + ",null,this);}"), DornenoButtonProperties.ButtonLayout.Primary));
							}
							break;
						case "MEMO":
							// The memo additionally needs the item's own MayEdit right, and for
							// e-mail items only when AllowEditEmailMemo is switched on.
							if(m_di.Rights.MayEdit && (!m_di.IsEmailItem || m_di.Application.Config.AllowEditEmailMemo))
							{
                                // Unlike the form save, this script returns false itself after
                                // calling the memo save, so its click result is always false.
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{ValidateAndSaveMemoField(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_SAVE") + ",null); return false;}"), DornenoButtonProperties.ButtonLayout.Primary));
 							}
							break;
						case "WORKFLOWINSTANCE":
							// Related tabs save only when a single related item is shown as a
							// form; in list mode there is no form to save.
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								AddWorkflowLinkInstanceSaveButton();
							}
							break;
						case "ACTIVITY":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
                                // Related forms report through the ButtonBar_FORMMODE id rather
                                // than ButtonBar_SAVE.
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ",null,this);}"), DornenoButtonProperties.ButtonLayout.Primary));
 							}
							break;
						case "BLOB":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ",null,this);}"), DornenoButtonProperties.ButtonLayout.Primary));
 							}
							break;
						case "CONTACT":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ",null,this);}"), DornenoButtonProperties.ButtonLayout.Primary));
 							}
							break;
						default:
							// Any other related tab gets a save button only for related custom
							// item types shown as a form.
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && m_App.Item.IsRelatedCustomItemType(m_sActiveTab))
							{
                                m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ",null,this);}"), DornenoButtonProperties.ButtonLayout.Primary));
 							}
							break;
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddRefreshButton()
		{
			// The refresh button needs edit rights, an allowed item, the main tab, an item that
			// BAGObjectItem recognises and BAG2Enabled.
			if(CanEdit && ButtonAllowed)
			{
				if(m_sActiveTab.Length == 0 && BAGObjectItem.IsBAGObject(m_di) && m_App.Config.BAG2Enabled)
				{
					string sClientClickFunction = "{return RefreshBAGObjectData(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_BAGREFRESH") + ",null,this);}";
                    m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("BAGREFRESH", false, null, sClientClickFunction), DornenoButtonProperties.ButtonLayout.Primary));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddHandleButton()
		{
			try
			{
				// Only on WORKFLOWINSTANCE or ACTIVITY tabs, in list mode, for users who may
				// handle activities in the item's book or hold the HandleActivity right.
				if(string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0 || string.Compare(m_sActiveTab,"ACTIVITY") == 0)
				{
					if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
					{
						if(m_App.User.CanHandleBookActivity(m_di.ParentItem) || 
							m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.HandleActivity))
						{
							// With workflow on, the item needs a workflow and active workflow
							// links; without workflow, at least one ACTIVITY child is enough. The
							// active tab name is passed to the client function.
							if(m_App.Config.UseWorkflow)
							{
								if(m_di.HasWorkflow() && m_App.WorkFlow.HasActiveWorkflowLinks(m_di.ItemKey))
								{
									m_micReturnValue.Add(CreateEditFormButton("HANDLE", false, null, "{return HandleActivitiesEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sActiveTab) + ");}"));
								}
							}
							else
							{
								int iActChildren = m_di.CountChildren("ACTIVITY");
								if(iActChildren > 0)
								{
									m_micReturnValue.Add(CreateEditFormButton("HANDLE", false, null, "{return HandleActivitiesEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sActiveTab) + ");}"));
								}
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddMainDeleteButton()
		{
			try
			{
				if(ButtonAllowed)
				{
					// Only for an existing item on the main tab of a full form (not side panel or
					// answer) with delete rights.
					if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && 
						m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && 
						IsNonEmpty && 
						IsMainTab && 
						m_di.Rights.MayDelete)
					{
						string sClientClickFunction = string.Empty;
						// Items that are neither folders nor custom item types get the standard
						// confirmation; folders and custom types may get a longer warning about
						// their documents.
						if(string.Compare(m_di.ItemType,"FOLDER") != 0 && !m_App.Item.IsCustomItemType(m_di.ItemType))
						{
							sClientClickFunction = "{return DeleteItem(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_DELETE_CONFIRMATION")) + ",null);}";
						}
						else if(m_App.Config.DeleteExclusiveLinkedDocuments || m_di.InheritFolderItemType)
						{
							// This branch is reached only when linked exclusive documents are
							// deleted too or the item inherits the folder item type; otherwise the
							// standard confirmation below is used.
							string sRelType = string.Empty;
							string sMsg1 = m_App.LoadString("EDITFORM_FOLDER_DELETE");
							string sMsg2 = m_App.LoadString("EDITFORM_DELETE_DOCUMENT");

							// Folders count documents through FOLDERDOC1. Custom types look up
							// their own document rel type and use type-specific texts in which %1
							// or %2 is replaced by the singular name of the item type.
							if(string.Compare(m_di.ItemType,"FOLDER",true) == 0)
							{
								sRelType	= "FOLDERDOC1";
							}
							else if(m_App.Item.IsCustomItemType(m_di.ItemType))
							{
								sRelType = m_App.Item.GetRelType(m_di.ItemType,"DOCUMENT");
								string sItemTypeName = m_App.GetDornenoString("STR_" + m_di.ItemType,m_App.User.Language,"SINGULAR");
								sMsg1 = m_App.LoadString("EDITFORM_CUSTOMITEM_DELETE").Replace("%1",sItemTypeName);
								sMsg2 = m_App.LoadString("EDITFORM_CUSTOMITEM_DELETE_DOCUMENT").Replace("%2",sItemTypeName);
							}

							// Example: 60 documents exceed the limit of 50, so the exclusive check
							// is skipped and the general document text is shown with %1 replaced
							// by 60. With 10 documents of which at least one is exclusive, the
							// exclusive-documents text is shown; with none exclusive, only the
							// delete text and confirmation.
							long lDocCount = m_App.Item.CountChildren(m_di.ItemKey,"DOCUMENT",sRelType);
							if(lDocCount > 50)
							{
								// Too many docs to check if they are exclusive.
								sClientClickFunction = "{return DeleteItem(" + DornenoGlobal.JSEncodeQuoted( sMsg1 + "\r\n\r\n" + sMsg2.Replace("%1",lDocCount.ToString()) + "\r\n\r\n" + m_App.LoadString("EDITFORM_DELETE_CONFIRMATION")) + ",null);}";
							}
							else if(m_di.ExclusiveChildKeys("DOCUMENT",sRelType,null,null).Count > 0)
							{
								sClientClickFunction = "{return DeleteItem(" + DornenoGlobal.JSEncodeQuoted( sMsg1 + "\r\n\r\n" + m_App.LoadString("EDITFORM_DELETE_EXCLUSIVE_DOCUMENTS").Replace("%1",lDocCount.ToString()) + "\r\n\r\n" + m_App.LoadString("EDITFORM_DELETE_CONFIRMATION")) + ",null);}";
							}
							else
							{
								sClientClickFunction = "{return DeleteItem(" + DornenoGlobal.JSEncodeQuoted(sMsg1 + "\r\n\r\n" + m_App.LoadString("EDITFORM_DELETE_CONFIRMATION")) + ",null);}";
							}
						}
						else
						{
							sClientClickFunction = "{return DeleteItem(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_DELETE_CONFIRMATION")) + ",null);}";
						}
						
						// The whole confirmation text lives inside the click script; no separate
						// confirmation message is passed.
						m_micReturnValue.Add(CreateEditFormButton("DELETE", false, null, sClientClickFunction));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCancelButton()
		{
			try
			{
				// Uses the same tab and mode rules as AddSaveButton, but LoadButtons calls this
				// helper even in answer or join-now mode where it skips the save button.
				if(CanEdit && ButtonAllowed)
				{
					switch (m_sActiveTab)
					{
						case "":
							m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							break;
						case "MEMO":
							if(m_di.Rights.MayEdit && (!m_di.IsEmailItem || m_di.Application.Config.AllowEditEmailMemo))
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
						case "WORKFLOWINSTANCE":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
						case "ACTIVITY":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
						case "BLOB":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
						case "CONTACT":
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
						default:
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && m_App.Item.IsRelatedCustomItemType(m_sActiveTab))
							{
								m_micReturnValue.Add(CreateEditFormButton("UNDO", false, null, "{return CancelEditForm();}"));
							}
							break;
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddListFormButtons()
		{
			try
			{
				// The list/form switch appears only when the tab supports a form view and already
				// has related items.
				if(EditFormGlobal.RelFormViewPossible(m_dtp.MainItemKey,m_sActiveTab) && m_dtp.RelItemCount > 0)
				{
					// From form mode the list button saves first through the ButtonBar_LISTMODE
					// id; in other modes it only switches the view and is shown pressed in list
					// mode.
					if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
					{
						m_micReturnValue.Add(CreateEditFormButton("LISTMODE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_LISTMODE") + ",null,this);}"));
					}
					else
					{
                        m_micReturnValue.Add(CreateEditFormButton("LISTMODE", m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList, null, "{return SetEditFormRelItemViewMode('LIST');}"));
					}

					// The form button is pressed in form mode, so in list or form mode exactly one
					// of the two buttons appears pressed.
					m_micReturnValue.Add(CreateEditFormButton("FORMMODE", m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm, null, "{return RelItemFormModeButtonClick();}"));
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>
		/// Cache for GetFileCount: -1 means not counted yet; the next three fields hold the out
		/// values of the same count.
		/// </summary>
		int m_iFileCount = -1;
		int m_iDocumentCount = -1;
		string m_sFileItemType;
		IGaltaNia m_dig = null;
		/// <summary>
		/// Returns the number of files/images belonging to the related item (or the main item) of the item.
		/// Used by <see cref="AddOpenFileButton">AddOpenFileButton()</see> and several other methods.
		/// </summary>
		/// <param name="sItemType">Is set to the type (registration or catchword) of the item on which the number of available documents are counted.</param>
		/// <param name="dig">Is set to the item (registration or catchword) that owns the related documents.</param>
		/// <param name="iDocumentCount">Is set to the number of documents.</param>
		/// <returns>The approximate number of files.</returns>
		private int GetFileCount(out string sItemType, out IGaltaNia dig, out int iDocumentCount)
		{
			// The count is taken at most once per instance and shared by all helpers; later calls
			// only copy the stored values. With no item the fields keep their defaults, so the
			// call returns -1 with out values null, null and -1.
			if(m_iFileCount < 0 && m_di != null)
			{
				m_iFileCount = this.m_di.Application.Item.GetApproxLinkDocFileCount(this.m_di, out m_sFileItemType, out m_dig, out m_iDocumentCount);
			}
			sItemType = m_sFileItemType;
			dig = m_dig;
			iDocumentCount = m_iDocumentCount;
			return m_iFileCount;
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddOpenFileButton()
		{
			try
			{
				// Only root item types plus WORKFLOWLINKINSTANCE and ACTIVITY qualify; the item
				// type is wrapped in pipes so only an exact entry of the pipe-delimited list
				// matches.
				if((m_App.Item.RootItemTypes + "WORKFLOWLINKINSTANCE|ACTIVITY|").IndexOf("|" + m_di.ItemType + "|") == -1)
				{
					return;
				}
				if(IsNonEmpty && 
                    (m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel) &&
                    (m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer))
				{
					// Shown on the main tab, or on a BLOB tab where a single related file is shown
					// as a form.
					if(IsMainTab || (string.Compare(m_sActiveTab,"BLOB",true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm))
					{
						IGaltaNia dig = null;
						int iFileCount = -1, iDocumentCount = 0;
						string slItemType = "BLOB";
						bool customSystemFile = false;
						// On the BLOB tab the shown item itself is the file; it counts as one file
						// only when the blob reports that the file exists.
						if(m_sActiveTab == "BLOB")
						{
							// Any item that implements the blob interface matches here.
							if(m_di is IGaltaNiaBlob && ((IGaltaNiaBlob)m_di).FileExists)
							{
								iFileCount = 1;
								dig = m_di;
							}
						}
						else
						{
                            // Root items first get a type-specific count. When that returns -1, or
                            // the type is not a root type, the cached GetFileCount supplies the
                            // count and the item owning the files.
                            if(m_App.Item.RootItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0)
							{
								iFileCount = this.m_di.Application.Item.DetermineApproxFileCountForOpenFilePopup(m_di, out iDocumentCount, out customSystemFile);
								dig = m_di;
							}
							if(iFileCount == -1)
							{
								iFileCount = GetFileCount(out slItemType, out dig, out iDocumentCount);
							}
						}

						if(iFileCount > 0 && dig != null)
						{
							// The total passed is files plus documents, for example 2 files and 3
							// documents give 5.
							string sClientClickFunction = CommonShared.GetOpenFileRef(dig, iFileCount + iDocumentCount, false, true, false, string.Empty, customSystemFile);
							// Only javascript: references get a trailing return false; other
							// references are used unchanged.
							if(sClientClickFunction.StartsWith("javascript:"))
							{
								sClientClickFunction += "return false;";
							}
                            m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("OPENFILE", false, null, sClientClickFunction), DornenoButtonProperties.ButtonLayout.Primary));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}		

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddHyperlinkButton()
		{
			try
			{
				// Shown on the main tab, the memo tab or a related item shown as a form, never in
				// related lists.
				if(!IsRelatedItemTab || m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
				{
					if(IsNonEmpty && string.Compare(m_di.ItemType,"ADMINDATA") != 0)
					{
						// The full item URL is the configured item page URL followed by the key;
						// setclip receives it with the confirmation text and the button label, all
						// JS-quoted.
						string sItemPageFullStartUrl = m_App.Config.ItemPageFullUrl + m_di.ItemKey;
						string sClientClickFunction = "setclip(" 
													+ DornenoGlobal.JSEncodeQuoted(sItemPageFullStartUrl)
													+ "," + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_HYPERLINK_CONFIRMATION"))
													+ "," + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORMBUTTON_HYPERLINK"))
													+ ");return false;";
						m_micReturnValue.Add(CreateEditFormButton("HYPERLINK", false, null, sClientClickFunction));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddEmailButton()
		{
            try
            {
                // A disabled e-mail service removes the button at once.
                if (m_App.Config.EmailServiceIsDisabled)
                {
                    return;
                }
                // Containers, reports, relation extensions, Excel reports and admin data never get
                // an e-mail button.
                if ("|CONTAINER|REPORT|ITEMREL_EXTENSION|EXCELREPORT|ADMINDATA|".IndexOf("|" + m_di.ItemType + "|") >= 0)
                {
                    return;
                }
                if (m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && IsMainTab && IsNonEmpty &&
                    m_App.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.FullMailing) &&
                    m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.ReadEmail))
                {
                    // Opens the send window with size arguments 2/3 and 2/3, the second becoming
                    // 0.8 on mobile. The window name carries a timestamp taken when the page is
                    // built, so it differs from one page load to the next.
                    String sClientClickFunction = "javascript:SaveAndShowSendEmailWindow("
                                                + DornenoGlobal.JSEncodeQuoted("DornenoSendEmail.aspx?I=" + m_di.ItemKey)
                                                + "," + DornenoGlobal.JSEncodeQuoted("SendEmail" + DornenoGlobal.TimestampString())
                                                + ", " + DornenoGlobal.JSEncode("2/3") + ", " + DornenoGlobal.JSEncode((m_bIsMobile) ? "0.8" : "2/3")
                                                + ", false , true); return false;";
                    m_micReturnValue.Add(CreateEditFormButton("EMAIL", false, null, sClientClickFunction));
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddDownloadButton()
		{
		    try
			{
                // Needs a keyed item, the download option, a user without the tablet UI, and an
                // item that is not a container.
                if (IsNonEmpty
                    && m_di.Application.Config.AllowToDownloadFiles 
                    && !m_di.Application.User.CanViewTabletUI
                    && string.Compare(m_di.ItemType, "CONTAINER", true) != 0)
                {
                    string fileItemType;
                    int approxFileCountForOpenFilePopup;
                    IGaltaNia fileLinkedItem = null;
                    int fileCount = -1;
                    bool customSystemFile = false;

                    // Same counting as AddOpenFileButton: a root-type count first, and the cached
                    // GetFileCount when that count is -1.
                    if (m_App.Item.RootItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0)
                    {
                        fileCount = m_App.Item.DetermineApproxFileCountForOpenFilePopup(m_di, out approxFileCountForOpenFilePopup, out customSystemFile);
                        fileLinkedItem = m_di;
                    }
                    if (fileCount == -1)
                    {
                        fileCount = GetFileCount(out fileItemType, out fileLinkedItem, out approxFileCountForOpenFilePopup);
                    }

                    if (fileCount > 0)
                    {
                        var extraParameters = "download";
                        // On a related tab with a simple rel type, the tab and rel type are
                        // appended; for example tab DOCUMENT with rel type R gives
                        // "download&AT=DOCUMENT&RT=R". Rel types containing '|' are not appended.
                        if (!IsMainTab && !string.IsNullOrEmpty(this.m_dtp.RelType) && this.m_dtp.RelType.IndexOf('|') < 0)
                        {
                            extraParameters = string.Format("{0}&AT={1}&RT={2}", extraParameters, this.m_sActiveTab, this.m_dtp.RelType);
                        }

                        String sClientClickFunction = CommonShared.GetOpenFileRef(fileLinkedItem, fileCount, true, false, false, extraParameters, CommonShared.OpenFileMode.FilesWithinADMSystem, m_App.LoadString("DOWNLOADFILEPOPUPTITLE"), customSystemFile);

                        // Image and text are overwritten after creation, so changes made by
                        // OnBeforeCreateButton subscribers to them do not survive; the text is a
                        // fixed HTML-encoded word rather than a loaded string.
                        MenuItem btn = CreateEditFormButton("DOWNLOAD", false, null, sClientClickFunction);
                        btn.ImageUrl = "~/images/btn_download-24.gif";
                        btn.Text = DornenoGlobal.HtmlEncode("Download");
                        m_micReturnValue.Add(btn);
                    }
                }
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

        private void AddCollaborationButton()
        {
            try
            {
                // Needs the user's collaboration right, the Collaboration book property and view
                // rights on the item.
                if (this.m_di.Application.User.MayCollaborateOnItems && this.m_di.Container.CheckBookProperty(App.BookProperty.Collaboration) && m_di.Rights.MayView)
                {
                    // File item types qualify directly; other types qualify when they have a
                    // DOCUMENT rel type.
                    if (this.m_di.Application.FileMainItemTypes.IndexOf("|" + this.m_di.ItemType + "|") > -1 || !string.IsNullOrEmpty(this.m_App.Item.GetRelType(this.m_di.ItemType, "DOCUMENT")))
                    {
                        string fileRef;
                        int fileCount;
                        IGaltaNia di;
                        // The DOCUMENT tab must be printable for the type and at least one file
                        // must exist; the out values of the count are not used.
                        if (this.m_App.Config.MayPrintTab(this.m_di.ItemType, "DOCUMENT") && GetFileCount(out fileRef, out di, out fileCount) > 0 )
                        {
                            var checkedOut = this.m_di.CheckedOutBy;

                            var controlFunction = string.Empty;
                            // The checkout user is compared ignoring case. An item checked out by
                            // someone else still gets the button, but its script only shows the
                            // session-start error text.
                            bool wasCheckedOutByYourself = string.Compare(checkedOut, this.m_App.User.UserName, true) == 0;
                            if (!string.IsNullOrEmpty(checkedOut) && !wasCheckedOutByYourself) {
                                controlFunction = "javascript:alert('" + this.m_App.LoadString("COLLABORATION_SESSION_START_ERROR") + "'); return false;";
                            }
                            else
                            {                                
                                controlFunction = "javascript:startCollaboration('" + this.m_di.ItemKey + "');return false;";
                            }

                            this.m_micReturnValue.Add( this.CreateEditFormButton("COLLABORATION", false, null, controlFunction));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }
        private void AddAnonymizeButton()
        {
            try
            {
                // Same shape as the collaboration check, but with the anonymize right, the
                // Anonymize book property and edit rights; here MayPrintTab is required only for
                // types that rely on a DOCUMENT rel type.
                if (this.m_di.Application.User.MayAnonymizeFiles && 
                    this.m_di.Container.CheckBookProperty(App.BookProperty.Anonymize) && 
                    m_di.Rights.MayEdit)
                {
                    if (this.m_di.Application.FileMainItemTypes.IndexOf("|" + this.m_di.ItemType + "|") > -1 ||
                        (!string.IsNullOrEmpty(this.m_App.Item.GetRelType(this.m_di.ItemType, "DOCUMENT")) && this.m_App.Config.MayPrintTab(this.m_di.ItemType, "DOCUMENT")))
                    {
                        string fileRef;
                        int fileCount;
                        IGaltaNia di;
                        // At least one file is required; the out values of the count are not used.
                        if (GetFileCount(out fileRef, out di, out fileCount) > 0)
                        {
                            var controlFunction = "javascript:SaveAndShowAnonymize('" + this.m_di.ItemKey + "');return false;";

                            MenuItem mi = this.CreateEditFormButton("ANONYMIZE", false, null, controlFunction);
                            this.m_micReturnValue.Add(mi);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        private void AddSendDigitalButton()
        {
            try
            {
                // Same rights shape as the anonymize check, with the send-digital right and book
                // property.
                if (this.m_di.Application.User.MaySendDigitalDocuments && 
                    this.m_di.Container.CheckBookProperty(App.BookProperty.SendDocumentsDigitally) && 
                    m_di.Rights.MayEdit)
                {
                    if (this.m_di.Application.FileMainItemTypes.IndexOf("|" + this.m_di.ItemType + "|") > -1 ||
                        (!string.IsNullOrEmpty(this.m_App.Item.GetRelType(this.m_di.ItemType, "DOCUMENT")) && this.m_App.Config.MayPrintTab(this.m_di.ItemType, "DOCUMENT")))
                    {
                        int iOwner;
                        // ShowSendDigital decides whether the button is offered and supplies the
                        // owner value that is passed to the script as a second quoted argument.
                        if (CommonShared.ShowSendDigital(this.m_di.ItemKey, m_App, out iOwner))
                        {
                            string sClientClickFunction = "javascript:SaveAndShowSendDigital('" + this.m_di.ItemKey + "', '" + iOwner + "');return false;";
                            MenuItem btn = this.CreateEditFormButton("SENDDIGITAL", false, null, sClientClickFunction);
                            this.m_micReturnValue.Add(btn);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        private void AddMSTeamsSyncButton()
        {
            try
            {
                // Main tab only, and both the form-button option and team sync itself must be
                // enabled.
                if (IsMainTab &&
                    m_di.Application.Config.EnableTeamSyncButtonInForm &&
                    m_di.Application.Config.TeamsSyncEnabled)
                {
                    // Only if item resides in Team book
                    if (string.Compare(m_di.ContainerItemKey, m_di.Application.Config.MsTeamConfig.TeamBookKey, true) != 0) { return; }

                    string sClientClickFunction = "javascript:StartMSTeamsSync('" + this.m_di.ItemKey + "');return false;";
                    MenuItem mi = this.CreateEditFormButton("MSTEAMSSYNC", false, null, sClientClickFunction);
                    this.m_micReturnValue.Add(mi);
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        /// <summary>This method has been refactored as no sub-class currently overrides it</summary>
        private void AddLinkButton()
		{
			try
			{
				// Three paths lead to a link button: a related tab with edit and link rights, a
				// template book with add rights, or the TABLECON tab of an address. The relation
				// type is passed as item type, so it only chooses the image suffix of the button.
				string sRelationType = string.Empty;
				string sClientClickFunction = string.Empty;
				string sSaveAndSelectFile = "{return SaveAndSelectFile();}";
				if(IsRelatedItemTab && CanEdit && CanLink)
				{
                    // Root item types and the CATCHWORD and BLOB tabs use their tab name as image
                    // suffix.
                    if (m_App.Item.RootItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 || "|CATCHWORD|BLOB|".IndexOf("|" + m_sActiveTab + "|") >= 0)
					{
						sRelationType = m_sActiveTab;
					}
                    // Root item types, TABLECON and CDECISION open the select window with the
                    // packed key built by GetClientClickForLinkButton.
                    if (m_App.Item.RootItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 || 
						"|TABLECON|CDECISION|".IndexOf("|" + m_sActiveTab + "|") >= 0)
					{
						// Contacts linked from anything other than an address or a contact need
						// AllowMultiConBook; without it no link button is produced.
						if(string.Compare(m_sActiveTab,"CONTACT") == 0 && !m_App.Config.AllowMultiConBook &&
							string.Compare(m_di.ItemType,"ADDRESS") != 0 && string.Compare(m_di.ItemType,"CONTACT") != 0)
						{
							sClientClickFunction = string.Empty;
						}
						else
						{
							sClientClickFunction = GetClientClickForLinkButton();
							// List mode opens the select window directly, form mode saves first.
							// The '%1' placeholder stays in the script until the button is added,
							// where it is replaced by the action name.
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
							{
								sClientClickFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
							}
							else
							{
								sClientClickFunction = "{return SaveAndShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
							}
						}
					}
					else if(string.Compare(m_sActiveTab,"BLOB") == 0 && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddFile))
					{
						// BLOB tabs need the AddFile right and the upload option, and use the
						// shared save-and-select-file script.
						if(Config.CanUploadFiles)
						{
							sClientClickFunction = sSaveAndSelectFile;
						}
					}
					else if(string.Compare(m_sActiveTab,"CATCHWORD") == 0)
					{
						// Catchwords open their own select window, which receives the panel's rel
						// type.
						sClientClickFunction = "{return ShowSelectCatchwordWindow(" + DornenoGlobal.JSEncodeQuoted(m_dtp.RelType) + ")}";
					}

					if(sClientClickFunction.Length > 0)
					{
						// The related-tab path replaces the placeholder with LINK2, while the
						// address path further down uses LINK.
						m_micReturnValue.Add(CreateEditFormButton("LINK", false, null, sClientClickFunction.Replace("%1","LINK2"), sRelationType));
					}
				}
				else if("|DOCUMENTTEMPLATE|PDFDOCUMENTTEMPLATE|".IndexOf("|" + m_sSelectedBook.ToUpper() + "|") >= 0 && m_di.Rights.MayAdd)
				{
					// In the two template books the button uploads a new template: it uses the
					// BLOB image suffix and a loaded button text, and the selected book is
					// compared in upper case.
					m_micReturnValue.Add(CreateEditFormButton("LINK", false, null, sSaveAndSelectFile, "BLOB", true, m_App.LoadString("EDITFORMBUTTON_UPLOADNEWTEMPLATE"),false));
				}
				else if(string.Compare(m_di.ItemType,"ADDRESS") == 0 && string.Compare(m_sActiveTab,"TABLECON") == 0)
				{
					// While linking Table from an Address which is related to a ContactRecord (ContactRecord 1:1), the following code applies
					sClientClickFunction = GetClientClickForLinkButton();
					// Same wrapping as the related-tab path, list mode direct and form mode saving
					// first.
					if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
					{
						sClientClickFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
					}
					else
					{
						sClientClickFunction = "{return SaveAndShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
					}
					
					if(sClientClickFunction.Length > 0)
					{
						m_micReturnValue.Add(CreateEditFormButton("LINK", false, null, sClientClickFunction.Replace("%1","LINK"), sRelationType));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private string GetClientClickForLinkButton()
		{
			// Builds the packed key "main key|tab|rel type|parent flag" that the link and unlink
			// select windows receive.
			string sClientClickFunction = string.Empty;
			try
			{
				// For TABLECON through CONTACTMAIL1 the shown item's key replaces the panel's main
				// key. Example: key K, tab TABLECON, rel type R and a parent panel give
				// "K|TABLECON|R|1".
				if("|TABLECON|".IndexOf("|" + m_sActiveTab + "|") >= 0 && string.Compare(m_dtp.RelType,"CONTACTMAIL1") == 0)
				{
					sClientClickFunction = m_di.ItemKey;
				}
				else
				{
					sClientClickFunction = m_dtp.MainItemKey;				
				}
				sClientClickFunction += "|" + m_sActiveTab + "|" + m_dtp.RelType + "|" + (m_dtp.IsParent ? "1" : "0");

				// The DOCUMENTCDECISION relation appends a fifth part: the DecisionFolderKey query
				// value, or OpenerItemKey when that is empty, both sanitised.
				if(string.Compare(m_dtp.RelType,"DOCUMENTCDECISION",true) == 0)
				{
					string sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DecisionFolderKey"]);
					if(sDecisionFolderKey.Length == 0)
					{
						sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["OpenerItemKey"]);
					}
					sClientClickFunction += "|" + sDecisionFolderKey;
				}
			}
			catch(Exception exc)
			{
				// On an exception the part of the string built so far is returned.
				Trace.WriteLine(exc);
			}
			return sClientClickFunction;
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddUnlinkButton()
		{
			try
			{
                // Related tabs with edit rights qualify, and so does the TABLECON tab of an
                // address regardless of CanEdit.
                if ((IsRelatedItemTab && CanEdit) || (string.Compare(m_di.ItemType,"ADDRESS") == 0 && string.Compare(m_sActiveTab,"TABLECON") == 0))
				{
					string sRelationType = string.Empty;
					string sClientClickFunction = string.Empty;
					
					// Exclusive items block unlinking just as they block linking; the quantity
					// rule inside CanLink does not apply here.
					if(!CanLinkUnlinkForExclusiveItems())
					{
						return;
					}

                    if (m_App.Item.RootItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 || "|TABLECON|CATCHWORD|CDECISION|".IndexOf("|" + m_sActiveTab + "|") >= 0)
					{
						sClientClickFunction = GetClientClickForLinkButton();

						if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
						{
							sClientClickFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
						}
						else
						{
							// In form mode, TABLECON unlink is offered only for contacts and
							// addresses.
							if(string.Compare(m_sActiveTab,"TABLECON") == 0 && "|CONTACT|ADDRESS|".IndexOf("|" + m_di.ItemType + "|") < 0)
							{
								sClientClickFunction = string.Empty;
							}
							else
							{
								sClientClickFunction = "{return SaveAndShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
							}
						}
					}
					// Unlink needs at least one related item and a non-empty script.
					if(m_dtp.RelItemCount > 0 && sClientClickFunction.Length > 0)
					{
                        // Root item types, CATCHWORD and TABLECON use their tab name as image
                        // suffix; the placeholder becomes UNLINK.
                        if (m_App.Item.RootItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 || "|CATCHWORD|TABLECON|".IndexOf("|" + m_sActiveTab + "|") >= 0)
						{
							sRelationType = m_sActiveTab;
						}
						m_micReturnValue.Add(CreateEditFormButton("UNLINK", false, null, sClientClickFunction.Replace("%1","UNLINK"), sRelationType));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddLinkNewItemButton()
		{
			try
			{
				// Branch order matters: tabs that always save documents into the book get the
				// exclusive-document button, CDECISION gets the new-decision button, and only then
				// are the generic new-item scripts built.
				if(this.IsRelatedItemTab && this.AlwaysSaveDocumentsInThisBook)
				{
					if(this.CanEdit)
					{
						this.AddExclusiveDocumentButton(false);
					}
				}
				else if(IsRelatedItemTab && string.Compare(m_sActiveTab,"CDECISION") == 0)
				{
					// Decision tabs delegate completely to AddNewDecisionButton, without the
					// CanEdit and CanLink checks of the generic branch.
					AddNewDecisionButton();
				}
				else if(IsRelatedItemTab && CanEdit && CanLink)
				{
					string sRelationType	= string.Empty;
					string sSaveAndShowNewItemWindowFunction = string.Empty;
						
					// Main item type tabs, except contacts and the ADRCON1 relation, build the
					// packed key from the shown item's key rather than the panel's main key.
					if(m_App.MainItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 && 
						string.Compare(m_dtp.RelType,"ADRCON1") != 0 && 
						string.Compare(m_sActiveTab,"CONTACT") != 0)
					{
						//Only exception is DSPLINK where display items are created outside the framework.
						if(string.Compare(m_sActiveTab,"DSPITEM") != 0)
						{
							sSaveAndShowNewItemWindowFunction = m_di.ItemKey + "|" + m_sActiveTab + "|" + m_dtp.RelType + "|" + (m_dtp.IsParent ? "1" : "0");

							if(string.Compare(m_dtp.RelType,"DOCUMENTCDECISION",true) == 0)
							{
								string sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DecisionFolderKey"]);
								if(sDecisionFolderKey.Length == 0)
								{
									sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["OpenerItemKey"]);
								}
								sSaveAndShowNewItemWindowFunction += "|" + sDecisionFolderKey;
							}

							sSaveAndShowNewItemWindowFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sSaveAndShowNewItemWindowFunction) + ",'%1')}";
						}
					}
					else if(string.Compare(m_dtp.RelType,"ADRCON1") == 0 && string.Compare(m_sActiveTab,"CONTACT") == 0)
					{
						// New contacts of an address go into the default contact book of the
						// container derived from the selected book, or into CONFILEUNDEF when none
						// is set.
						GaltaNiaContainer icCF = new GaltaNiaContainer(m_App.Item.GetBookKeyFromParentKey(m_sSelectedBook),m_App);
						if(icCF != null && icCF.Exists)
						{
							string sDefaultContBook = icCF.DefaultContactBook;
							if(string.IsNullOrEmpty(sDefaultContBook))
							{
								sDefaultContBook = "CONFILEUNDEF";
							}
							// Form mode saves before linking, list mode links directly; the same
							// pattern is repeated for standard tabs and related custom items
							// below.
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
							{
								sSaveAndShowNewItemWindowFunction = "{return SaveAndLinkNewContact(";
							}
							else
							{
								sSaveAndShowNewItemWindowFunction = "{return LinkNewContact(";
							}
							sSaveAndShowNewItemWindowFunction += DornenoGlobal.JSEncodeQuoted(m_dtp.RelType)
								+ "," + DornenoGlobal.JSEncodeQuoted(sDefaultContBook)
								+ "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ");}";
						}
					}
					else if(string.Compare(m_sActiveTab,"TABS") == 0 && string.Compare(m_dtp.RelType,"STDTABSTAB") == 0)
					{
						// Standard tabs through STDTABSTAB pass the shown item's key to the client
						// function.
						if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
						{
							sSaveAndShowNewItemWindowFunction = "{return SaveAndLinkNewStandardTab(";
						}
						else
						{
							sSaveAndShowNewItemWindowFunction = "{return LinkNewStandardTab(";
						}
						sSaveAndShowNewItemWindowFunction += DornenoGlobal.JSEncodeQuoted(m_dtp.RelType)
							+ "," + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey)
							+ "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ");}";
					}
					else if(string.Compare(m_sActiveTab,"BLOB") == 0 && !m_bIsMobile)
					{	
						// New files on BLOB tabs need the NewFileImage right and are not offered
						// on mobile.
						if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.NewFileImage))
						{
							sSaveAndShowNewItemWindowFunction = "{return SaveAndShowNewFileWindow(" + DornenoGlobal.JSEncodeQuoted(m_di.ContainerItemKey) + "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ");}";
						}
					}
					else if((string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0 && !m_di.DisableWFOnInvisibleItem) || string.Compare(m_sActiveTab,"ACTIVITY") == 0)
					{
						// Activities, and workflow instances unless workflow is disabled on
						// invisible items, link a new activity; documents in decision-making books
						// are excluded. The boolean argument tells the script whether the tab is
						// WORKFLOWINSTANCE.
						if(string.Compare(m_di.ItemType, "DOCUMENT", true) == 0 && m_di.Container.DecisionMakingDocumentBook)
						{
							return;
						}
						if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.LinkWorkflow))
						{
							string sRelTabOnRelItemList = (string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0) ? "true" : "false";
							sSaveAndShowNewItemWindowFunction = "{return SaveAndLinkNewActivity(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + "," + sRelTabOnRelItemList + ");}";
						}
					}
					else if(m_App.Item.IsRelatedCustomItemType(m_sActiveTab))
					{
						sRelationType = m_sActiveTab;
						if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
						{
							sSaveAndShowNewItemWindowFunction = "{return SaveAndLinkNewRelatedCustomItem(";
						}
						else
						{
							sSaveAndShowNewItemWindowFunction = "{return LinkNewRelatedCustomItem(";
						}

						// In list mode the item key is inserted as an extra argument before the
						// form-mode id.
						sSaveAndShowNewItemWindowFunction += DornenoGlobal.JSEncodeQuoted(m_dtp.RelType) + "," 
							+ ((m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)? DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + "," : string.Empty)
							+ DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ");}";
					}

					// An ADDRESS tab that shows linked mailing codes gets no new-item button.
					if(string.Compare(m_sActiveTab,"ADDRESS") == 0 && AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey))
					{
						sSaveAndShowNewItemWindowFunction = string.Empty;
					}

					if(sSaveAndShowNewItemWindowFunction.Length > 0)
					{
						// Image suffix: root types and the listed tabs use their tab name, with
						// WORKFLOWINSTANCE mapped to ACTIVITY.
						if(m_App.Item.RootItemTypes.IndexOf("|" + m_sActiveTab + "|") >= 0 || "|CATCHWORD|TABLECON|ACTIVITY|WORKFLOWINSTANCE|BLOB|".IndexOf("|" + m_sActiveTab + "|") >= 0)
						{
							sRelationType = m_sActiveTab;
							if(string.Compare(sRelationType,"WORKFLOWINSTANCE") == 0)
							{
								sRelationType = "ACTIVITY";
							}
						}
						// BLOB uses the NEWFILE text; in join-now mode only the ADDRESS tab keeps
						// the generic new button.
						if(string.Compare(m_sActiveTab, "BLOB", true) == 0)
						{
							m_micReturnValue.Add(CreateEditFormButton("NEW", false, null, sSaveAndShowNewItemWindowFunction.Replace("%1", "LINKNEW"), sRelationType, true, m_App.LoadString("NEWFILE"), false));
						}
						else if(!m_bIsJoinNow || "|ADDRESS|".IndexOf("|" + m_sActiveTab + "|") >= 0)
						{
							m_micReturnValue.Add(CreateEditFormButton("NEW", false, null, sSaveAndShowNewItemWindowFunction.Replace("%1", "LINKNEW"), sRelationType));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
        private void AddLinkExistingFileButton()
        {
            try
            {
                // Only documents on the BLOB tab, not on mobile, with the EnableLinkExistingFile
                // option and edit and link rights.
                if (string.Compare(m_sActiveTab,"BLOB") == 0 &&
                    m_di is IGaltaNiaDocument &&
                    !m_bIsMobile && 
                    m_di.Application.Config.EnableLinkExistingFile && 
                    this.CanEdit && 
                    this.CanLink )
                {
                    string sClientClickFunction = string.Empty;
                    if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AddFile))
                    {
                        // The key is built from the item's ParentItem, its type, the panel's rel
                        // type and the parent flag, not from the panel's main key.
                        string sMainItemKey = m_di.ParentItem + "|" + m_di.ItemType + "|" + m_dtp.RelType + "|" + (m_dtp.IsParent ? "1" : "0");
                        sClientClickFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sMainItemKey) + ",'LINKEXISTINGBLOB')}";
                        m_micReturnValue.Add(CreateEditFormButton("LINKEXISTINGBLOB", false, null, sClientClickFunction));
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }		

		
		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddNewDecisionButton()
		{
			try
			{
				// Needs permission to add a decision and a non-empty root decision book key; the
				// button uses the CDECISION image suffix.
				if(m_App.Item.AllowedToAddNewDecision(this.m_di))
				{
					string sDecisionMakingRootBookKey = m_App.Item.GetRootDecisionBookKeyFromParentItem(this.m_di);
					if(sDecisionMakingRootBookKey.Length > 0)
					{
						string fncClick = "{return ShowNewDecisionWindow(";
						fncClick += DornenoGlobal.JSEncodeQuoted(sDecisionMakingRootBookKey) + ");}";

						if(fncClick.Length > 0)
						{
							m_micReturnValue.Add(CreateEditFormButton("NEW", false, null, fncClick, "CDECISION"));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddLinkNewExclusiveDocItemButton()
		{
			try
			{
				// Calls the shared helper with bCallFromMainTab set, so the script saves the form
				// before the new exclusive document window opens.
				if(this.IsMainTab)
				{
					if(this.CanEdit && this.CanLink)
					{
						AddExclusiveDocumentButton(true);
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCopyFromMainCaseButton()
		{
			try
			{
				// Requires the WOO module option, a folder with a case type, edit rights and a
				// container with a root exclusive document book; the main case lookup itself is
				// cached.
				if(this.IsMainTab && this.CanEdit && this.CanLink &&
					this.m_App.Config.WOOModuleIsEnabled && this.m_di is IGaltaNiaFolder && 
					this.m_di.Rights.MayEdit && this.m_di.Container != null && 
					this.m_di.Container.RootExclusiveDocumentBook != null && 
					((IGaltaNiaFolder) this.m_di).CaseType != null )
				{
					string sMainCaseItemKeyLinkedToSubcase = this.GetMainCaseItemKeyLinkedToSubcase();
					if(!string.IsNullOrEmpty(sMainCaseItemKeyLinkedToSubcase))
					{
						IGaltaNiaFolder idf = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainCaseItemKeyLinkedToSubcase,
                            this.m_App, "FOLDER") as IGaltaNiaFolder;
                        // The sub case key is stored in the main case's display context before the
                        // open-file reference is built, so it is available to that call.
                        idf.DisplayContext["SubCaseItemKey"] = this.m_di.ItemKey;
                        string showWindowFunction = "copyMainCaseDocuments";                        
                        string sClientClickFunction = CommonShared.GetOpenFileRef(
                            idf, 0, true, false, false, showWindowFunction, CommonShared.OpenFileMode.FilesWithinADMSystem, string.Empty, false);

                        m_micReturnValue.Add(this.CreateEditFormButton("COPYMAINCASEDOC", false, null, sClientClickFunction));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddExclusiveDocumentButton(bool bCallFromMainTab)
		{
			try
			{
				string sExclusiveDocumentBookKey = string.Empty;
				// Nothing is offered while the user is in Save mode. Decisions take the root
				// exclusive document book from the folder named by DecisionFolderKey, folders from
				// themselves.
				if(m_App.User.Mode != DornenoUser.UserMode.Save)
				{
					if(m_di is IGaltaNiaDecision)
					{
						string sDecisionFolderKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["DecisionFolderKey"]);
						if(sDecisionFolderKey.Length > 0)
						{
							IGaltaNiaFolder idfFD = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sDecisionFolderKey,m_App,"FOLDER") as IGaltaNiaFolder;
							sExclusiveDocumentBookKey = idfFD.GetRootExclusiveDocumentBookKey();
						}
					}
					else if(m_di is IGaltaNiaFolder)
					{
						sExclusiveDocumentBookKey = ((IGaltaNiaFolder) m_di).GetRootExclusiveDocumentBookKey();
					}
				}
				if(sExclusiveDocumentBookKey.Length > 0)
				{
                    // The third script argument says whether the full-screen frameset is active.
                    string sSelectedBookContentInIframe = (m_App.User.CurrentFramesetMode == DornenoUser.FrameSetMode.FullScreen) ? "true" : "false";
					// From the main tab the form is saved first; the related-tab variant opens the
					// window directly.
					string sSaveAndShowNewExclDocWindowFunction = bCallFromMainTab ? "{return SaveAndShowNewExclDocWindow(" : "{return ShowNewExclDocWindow(";
					sSaveAndShowNewExclDocWindowFunction += DornenoGlobal.JSEncodeQuoted(sExclusiveDocumentBookKey) + ", this," + sSelectedBookContentInIframe + " );}";

					if(sSaveAndShowNewExclDocWindowFunction.Length > 0)
					{
						m_micReturnValue.Add(CreateEditFormButton("NEWEXCLUDOC", false, null, sSaveAndShowNewExclDocWindowFunction, "DOCUMENT"));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddNewProposalButton()
		{
			try
			{
				// Only folders with edit rights whose case type has document types qualify.
				if(string.Compare(this.m_di.ItemType,"FOLDER",true) == 0 && this.CanEdit)
				{
					// First check that the case has the appropriate casetype and documenttype that initiates a dmd process.
					ZtcInfo ztc = ZtcCommon.GetZtcCaseTypeInfo(this.m_di);
					if(ztc != null)
					{
						CaseTypeDocument[] caseTypeDocuments = ztc.CaseType.CaseTypeDocuments.CaseTypeDocument;
						if(caseTypeDocuments != null && caseTypeDocuments.Length != 0)
						{
							// A document type counts when its DeletedOn equals DateTime.MinValue
							// and it initiates the decision-making process; for example three
							// types with one deleted and one not initiating give 1.
							int dmdCaseTypeDocumentCount = caseTypeDocuments.Where(cd => cd.CaseTypeDocumentData.DeletedOn == DateTime.MinValue && cd.CaseTypeDocumentData.InitiatesDecisionMakingProcess).Count();

							if(dmdCaseTypeDocumentCount > 0)
							{
								string sDialogTitlePendingItemProposal = this.m_App.LoadString("PENDINGITEM_PROPOSAL_TITLE").ToUpper();

								// Get the book where proposals will be created.
								string sBookKey = ((IGaltaNiaFolder) this.m_di).GetRootExclusiveDocumentBookKey();

								// The upper-cased dialog title, the folder key, the FOLDERDOC1
								// relation, the proposal book and the sanitised progress message
								// are placed in single-quoted arguments.
								string sShowWindowFix = "{return AddNewProposal('" + sDialogTitlePendingItemProposal + "','" + this.m_di.ItemKey + "','FOLDERDOC1','true','" + sBookKey + "','','" + Sanitizer.GetSafeHtmlFragment(this.m_App.LoadString("DMD_CREATING_PROPOSAL_MESSAGE")) + "')};";

								if(sShowWindowFix.Length > 0)
								{
									m_micReturnValue.Add(CreateEditFormButton("NEWPROPOSAL", false, null, sShowWindowFix, "DOCUMENT"));
								}
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddBookDataItemViewButton()
		{
			try
			{
				// Main tab of a hierarchical book that has both a metadata book and a metadata
				// item; the script opens that metadata item with CHILDTYPE=BOOKDATA.
				if(this.IsMainTab && this.m_di.Container.IsHierarchicalBook && 
					this.m_di.Container.MetaDataBook != null && this.m_di.Container.MetaDataItem != null)
				{
					string sClientClickFunction = CommonShared.OpenHyperlinkClientScript("item.aspx?I=" + this.m_di.Container.MetaDataItem.ItemKey + "&CHILDTYPE=BOOKDATA", string.Empty, string.Empty, false); 
					if(sClientClickFunction.Length > 0)
					{
						m_micReturnValue.Add(CreateEditFormButton("VIEWBOOKDATA", false, null, sClientClickFunction, "BOOKDATA"));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddLinkWorkflowButton()
		{
			try
			{
				// LoadButtons calls this for related tabs inside its main block and for all other
				// tabs later, so it runs at most once per load.
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel &&
					m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && 
					(IsMainTab || string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0 || string.Compare(m_sActiveTab,"ACTIVITY") == 0))
				{
					if(CanEdit)
					{
                        if (string.Compare(m_di.ItemType, "DOCUMENT", true) == 0 && m_di.Container.DecisionMakingDocumentBook)
                        {
                            return;
                        }
						string sClientClickFunction = string.Empty;
						IGaltaNia diDisplayItem = m_di;
						// In related-form mode the workflow is linked to the panel's main item,
						// loaded from the expiring cache, not to the shown related item.
						if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
						{
							diDisplayItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(m_dtp.MainItemKey,m_App,m_dtp.MainItemType);
						}

						if(m_App.Config.UseWorkflow)
						{
							// Workflow mode needs workflows for the item type, looked up through
							// the per-type cache, and CanLinkWorkflow.
							if(this.HasWorkflowsForItemType(diDisplayItem.ItemType) && diDisplayItem.CanLinkWorkflow(false))
							{
								// Items with workflow disabled while invisible get an error marker
								// with its message on the main tab instead of a key, and no button
								// at all on related tabs.
								if(diDisplayItem.DisableWFOnInvisibleItem)
								{
									if(IsMainTab)
									{
										sClientClickFunction = "|WORKFLOW_ON_INVISIBLEITEM|" + m_App.LoadString("STARTWORKFLOW_ONINVISIBLEITEMS_ERROR");
									}
									else
									{
										return;
									}
								}
								else
								{
									// Packed key: item key, WORKFLOWINSTANCE, the item type as rel
									// type and parent flag 1; the placeholder later becomes
									// WORKFLOW.
									sClientClickFunction = diDisplayItem.ItemKey + "|WORKFLOWINSTANCE|" + diDisplayItem.ItemType + "|1";
								}
								sClientClickFunction = "{return SaveAndShowSelectWF(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'%1')}";
                                
								m_micReturnValue.Add(CreateEditFormButton("LINKWORKFLOW", false, string.Empty, sClientClickFunction.Replace("%1", "WORKFLOW")));
							}
						}
						else if(m_App.StandardRoute.StandardRouteCountForType(diDisplayItem.ItemType) > 0)
						{
							// Without workflow, standard routes are offered when the type has at
							// least one; the workflow image is set after the button is created.
							sClientClickFunction = string.Format("{{return ShowSelectWindow('{0}|STDROUTE|{1}|1', '{2}')}}", diDisplayItem.ItemKey, diDisplayItem.ItemType, "STDROUTE");
							MenuItem mi = CreateEditFormButton("LINKSTDROUTE", false, string.Empty, sClientClickFunction);
							mi.ImageUrl = "~/images/editform/btn_linkworkflow.gif";
							m_micReturnValue.Add(mi);
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		private void AddDecisionListButton()
		{
			// Opens the decision list popup with size arguments 0.6 and 0.8; LoadButtons calls it
			// only for meetings with decision making enabled and edit rights.
			string sScript = "return showpopup('DornenoDecisionList.aspx?I=" + this.m_di.ItemKey + "', '', 0.6,0.8,'scrolling=auto');";
			this.m_micReturnValue.Add( new DornenoButtonProperties( CreateEditFormButton("DECISIONLIST", false, null, sScript), DornenoButtonProperties.ButtonLayout.Primary));
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private bool HasWorkflowsForItemType(string sItemType)
		{
			// The result is cached per item type in the in-memory cache, stored as a boxed bool
			// and read back by cast; for type FOLDER the key is "HasWorkflowsForItemType_FOLDER".
			string sCacheKey = "HasWorkflowsForItemType_" + sItemType;
			object oHasWorkflowsForItemType = m_App.Cache.InMemoryCache[sCacheKey];
			if(oHasWorkflowsForItemType == null)
			{
				bool bHasWorkflowsForItemType = m_App.WorkFlow.HasWorkflowsForType(sItemType);
				oHasWorkflowsForItemType = bHasWorkflowsForItemType;
				m_App.Cache.InMemoryCache[sCacheKey] = bHasWorkflowsForItemType;
			}
			return (bool) oHasWorkflowsForItemType;
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddUnlinkWorkflowButton()
		{
			try
			{
                // Workflow mode, outside the side panel, on the WORKFLOWINSTANCE tab, with edit
                // rights.
                if (this.m_App.Config.UseWorkflow && this.m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && string.Compare(this.m_sActiveTab, "WORKFLOWINSTANCE") == 0 && this.CanEdit)
				{
                    if (string.Compare(m_di.ItemType, "DOCUMENT", true) == 0 && m_di.Container.DecisionMakingDocumentBook)
                    {
                        return;
                    }
					IGaltaNia diUnlinkDisplayItem = this.m_di;
					if(this.m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
					{
						diUnlinkDisplayItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(this.m_dtp.MainItemKey,this.m_App,this.m_dtp.MainItemType);
					}
					if(this.m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.UnlinkWorkflow) &&
						diUnlinkDisplayItem.HasWorkflow())
					{
						// Unlike the link button, this packed key carries the panel's rel type;
						// the placeholder becomes UNLINK.
						string sClientClickFunction = diUnlinkDisplayItem.ItemKey + "|WORKFLOWINSTANCE|" + this.m_dtp.RelType + "|1";
						sClientClickFunction = "{return ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted( sClientClickFunction) + ",'%1')}";
						
						m_micReturnValue.Add(CreateEditFormButton("UNLINKWORKFLOW", false, string.Empty, sClientClickFunction.Replace("%1", "UNLINK")));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

        private void AddOpenQRSplitterPageButton()
        {
            // QR splitter pages open their page through a hyperlink script built from the item
            // key.
            if(string.Compare(this.m_di.ItemType, "QRSPLITTERPAGE", true) == 0)
            {
                string sClientClickFunction = CommonShared.OpenHyperlinkClientScript("QRSplitterPageOpen.aspx?I=" + this.m_di.ItemKey, string.Empty, string.Empty, false);
                this.m_micReturnValue.Add(this.CreateEditFormButton("OPENQRSPLITTERPAGE", false, null, sClientClickFunction));
            }
        }

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddLabelButton()
		{
			try
			{
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && IsMainTab && IsNonEmpty)
				{
					// The user's label key for the item type feeds the merge script; an empty key
					// means no button.
					string sClientClickFunction = m_App.User.GetLabelKeyForItemType(m_di.ItemType);
					if (sClientClickFunction.Length > 0)
					{
						// Return Label Merge button
						m_micReturnValue.Add(CreateEditFormButton("LABEL", false, string.Empty, "{return MergeWithLabel(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ");}"));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddLetterButton()
		{
			try
			{
				// The letter button follows the same container rule as other buttons.
				if(!ButtonAllowed)
				{
					return;
				}

				// With profiling on, the reason for showing or hiding the button is traced.
				bool bIsProfiling = m_App.Config.IsProfiling;
				string sProfilingMsg = string.Empty;

				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && 
					IsMainTab && m_di != null)
				{
					// A letter can be made when the item has a default template key, or when it is
					// a document whose form fields contain a DefaultTemplate() macro field.
					if(!string.IsNullOrEmpty(m_di.DefaultTemplateKey) || 
						(string.Compare(m_di.ItemType,"DOCUMENT",true) == 0 && m_di.FormFields != null && m_di.FormFields.GetMacroField("DefaultTemplate()") != null))
					{
						if(CanEdit && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.CreateDocument))
						{
							string sClientClickFunction = "{return CreateLetter();}";
							m_micReturnValue.Add(CreateEditFormButton("LETTER", false, null, sClientClickFunction));

							if(bIsProfiling)
							{
								sProfilingMsg = string.Format("Logged in user: {0} have edit rights on registration with key: {1}", m_App.User.UserName, m_di.ItemKey);
							}
						}
						else if(bIsProfiling)
						{
							sProfilingMsg = string.Format("Logged in user: {0} does not have edit rights on registration with key: {1}", m_App.User.UserName, m_di.ItemKey);
						}
					}
					else if(bIsProfiling)
					{
						sProfilingMsg = string.Format("No default template key or DefaultTemplate() macro found for itemtype {0} ", m_di.ItemType);
					}

					if(bIsProfiling)
					{
						Trace.WriteLine("AddLetterButton: " + sProfilingMsg);
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddSendEmailingButton()
		{
			try
			{
				if(m_App.Config.EmailServiceIsDisabled)
				{
					return;
				}
				// Only on related BLOB tabs with edit rights and the EmailHtmlDocs right.
				if(IsRelatedItemTab && CanEdit && string.Compare(m_sActiveTab,"BLOB") == 0 && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.EmailHtmlDocs))
				{
					string sClientClickFunction = "{return SendHtmlEmailing();}";
					m_micReturnValue.Add(CreateEditFormButton("HTMLEMAIL", false, null, sClientClickFunction));						
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddRelatedItemsListButtons()
		{
			try
			{
				if(IsRelatedItemTab)
				{
					int iRelItemCount = m_dtp.RelItemCount;
                    // Folders on the DOCUMENT tab get folder-tab buttons, framed by separators
                    // when the tab has items.
                    if (string.Compare(m_di.ItemType, "FOLDER", StringComparison.CurrentCulture) == 0 && string.Compare(m_sActiveTab, "DOCUMENT", StringComparison.CurrentCulture) == 0)
					{
						if(iRelItemCount > 0)
						{
							AddSeparator();
						}

						// Linking and editing folder tabs need MayEdit; the show/hide toggle below
						// is always added.
						if(m_di.Rights.MayEdit)
						{
							m_micReturnValue.Add(CreateEditFormButton("LINKFOLDERTABS", false, string.Empty, "{LinkFolderTabs(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_LINKFOLDERTABS") + "," + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + "); return false;}", string.Empty));
							m_micReturnValue.Add(CreateEditFormButton("EDITFOLDERTABS", false, null, CommonShared.OpenPopupClientScript("FolderTabs.aspx?I=" + m_di.ItemKey, "EDITFOLDERTABS", "0", "0", false, false, false, true, "FOLDERTABS", "0"), string.Empty));
						}

						// The toggle is pressed when folder tabs are shown, with the hide or show
						// tooltip to match.
						bool bShowFolderTabs = AppStatus.GetShowFolderTabs(m_di.ItemKey);
						string sToolTip = string.Empty;
						if(bShowFolderTabs)
						{
							sToolTip = m_App.LoadString("EDITFORMBUTTON_HIDEFOLDERTABS");
						}
						else
						{
							sToolTip = m_App.LoadString("EDITFORMBUTTON_SHOWFOLDERTABS");
						} 
 
						m_micReturnValue.Add(CreateEditFormButton("SHOWFOLDERTABS", bShowFolderTabs, string.Empty, string.Empty, string.Empty, true, sToolTip, false));
						AddChangeHistoryButtonForFolderTab();

						if(iRelItemCount > 0)
						{
							AddSeparator();
						}
					}
					// Case relation buttons are only for rel types starting with FOLDERFOLD,
					// compared ignoring case.
					if(m_dtp.RelType.StartsWith("FOLDERFOLD", StringComparison.InvariantCultureIgnoreCase))
					{
						ShowCaseRelationButtons(iRelItemCount);
					}

					ShowRelationRoleButtons(iRelItemCount);

					// The personal report needs list mode, at least one related item and the
					// GeneratePersonalReport right.
					if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList && iRelItemCount > 0 && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.GeneratePersonalReport))
					{
						if(iRelItemCount > 0 || "|ADDRESSMAILINGCODE|CONTACTMAILINGCODE|".IndexOf("|" + m_di.ParentItem + "|") >= 0)
						{
							if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
							{
								string sClientClickFunction = string.Empty;
								// For mailing-code parents the parent key is used as table type,
								// otherwise the tab. The %ADDRESSROLEKEY% and %ITEM_KEY%
								// placeholders stay in the XML literally, and the whole XML is
								// XML-encoded and then JS-quoted.
								string sDRLTableType = "|ADDRESSMAILINGCODE|CONTACTMAILINGCODE|".IndexOf("|" + m_di.ParentItem + "|") >= 0 ? m_di.ParentItem : m_sActiveTab;
								string sRelTypeInformation  = DornenoGlobal.XmlEncode("<RELINFO><KEY ID='BOOKTYPE'>" + sDRLTableType + 
                                    "</KEY><KEY ID='SELECTEDTAB'>" + m_sActiveTab + "</KEY><KEY ID='ADDRESSROLE'>%ADDRESSROLEKEY%</KEY><KEY ID='RELTYPE'>" + m_dtp.RelType + "</KEY><KEY ID='ISPARENT'>" + 
                                    DornenoGlobal.ConvertNullAndTrim(m_dtp.IsParent) + "</KEY><KEY ID='FIRSTRELLISTITEMKEY'>%ITEM_KEY%</KEY></RELINFO>");
								sClientClickFunction = "javascript:return GeneratePersonalReport(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey)
                                    + "," + DornenoGlobal.JSEncodeQuoted(sRelTypeInformation) + ");";
								m_micReturnValue.Add(CreateEditFormButton("OVERVIEW", false, string.Empty, sClientClickFunction, string.Empty, true));	
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddRelatedItemsBrowseButtons()
		{
			try
			{
				// Previous/next buttons for related forms with items. They come from the static
				// CreateButton, so OnBeforeCreateButton is not raised, and the separator added
				// here does not update AddSeparator's index.
				if(IsRelatedItemTab && m_dtp.RelItemCount > 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
				{
					m_micReturnValue.Add(CreateButtonSeparator(string.Empty));
					m_micReturnValue.Add(CreateButton("LPREV", "return OnEditFormPaginationClick(this)"));
					m_micReturnValue.Add(CreateButton("LNEXT", "return OnEditFormPaginationClick(this)"));
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>
		/// Private method to create a button to display if the settings indicate that relation roles must be displayed.
		/// Also adds a button to hide and unhide the date range role columns.
		/// <param name="iRelItemCount"></param>
		/// </summary>
		private void ShowRelationRoleButtons(int iRelItemCount)
		{
			try
			{
				// The role buttons appear only when CommonShared.ShowRoles allows them for the
				// item, tab and rel type.
				if(CommonShared.ShowRoles(this.m_di, this.m_sActiveTab, this.m_dtp.RelType))
				{
					if(iRelItemCount > 0)
					{
						AddSeparator();
					}

					bool bShowRoles = AppStatus.GetShowRoles(m_di.ItemKey, m_sActiveTab);
					bool bShowDualRoles = (this.m_di != null && this.m_di.Container.CheckBookProperty(App.BookProperty.IsRoleDateRangeDualDisplayBook));
					string sToolTip = string.Empty;
					if(bShowRoles)
					{
						sToolTip = m_App.LoadString("EDITFORMBUTTON_HIDEROLES");
					}
					else
					{
						sToolTip = m_App.LoadString("EDITFORMBUTTON_SHOWROLES");
					}
					// In dual-display books the last argument is true, so the show-roles button
					// stays visible but not selectable.
					m_micReturnValue.Add(CreateEditFormButton("SHOWROLES", bShowRoles, string.Empty, string.Empty, string.Empty, true, sToolTip, bShowDualRoles));

					// The date-range toggle appears when roles are shown or the book uses dual
					// display, with its own stored state and tooltip.
					if(bShowRoles || bShowDualRoles)
					{
						bShowRoles = AppStatus.GetShowRolesDateRange(m_di.ItemKey, m_sActiveTab);
						sToolTip = string.Empty;
						if(bShowRoles)
						{
							sToolTip = m_App.LoadString("EDITFORMBUTTON_HIDEROLESDATERANGE");
						}
						else
						{
							sToolTip = m_App.LoadString("EDITFORMBUTTON_SHOWROLESDATERANGE");
						}
						m_micReturnValue.Add(CreateEditFormButton("SHOWROLESDATERANGE", bShowRoles, string.Empty, string.Empty, string.Empty, true, sToolTip, false));
					}

					if(iRelItemCount > 0)
					{
						AddSeparator();
					}
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Adds buttons to show case relations if the settings indicate so.
		/// </summary>
		/// <param name="iRelItemCount"></param>
		private void ShowCaseRelationButtons( int iRelItemCount)
		{
			try
			{
				// The case relation toggle uses the stored roles state for its pressed look and
				// tooltip.
				if(CommonShared.ShowCaseRelation(this.m_di, this.m_sActiveTab))
				{
					if(iRelItemCount > 0)
					{
						AddSeparator();
					}

					bool bShowRoles = AppStatus.GetShowRoles(m_di.ItemKey, m_sActiveTab);
					// The postback script receives the rel type and parent flag, for example
					// "R|1".
					string sClientClickFunction = "ShowCaseRelationPostback(this,'" + this.m_dtp.RelType + "|" + (this.m_dtp.IsParent ? "1" : "0") + "');return false;";
					string sToolTip = string.Empty;
					if(bShowRoles)
					{
						sToolTip = m_App.LoadString("EDITFORMBUTTON_HIDECASERELATIONS");
					}
					else
					{
						sToolTip = m_App.LoadString("EDITFORMBUTTON_SHOWCASERELATIONS");
					}
					this.m_micReturnValue.Add(this.CreateEditFormButton("SHOWCASERELATIONS", bShowRoles, string.Empty, sClientClickFunction, string.Empty, true, sToolTip, false));

					if(iRelItemCount > 0)
					{
						AddSeparator();
					}
				}
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddPrintButton()
		{
			try
			{
				if(IsNonEmpty && m_di.Application.Config.AllowPrinting)
				{
					string sClientClickFunction = string.Empty;
					// && binds tighter than ||, so this reads (main tab and main item type) or the
					// memo tab.
					if(IsMainTab && m_di.IsMainItemType || string.Compare(m_sActiveTab,"MEMO") == 0)
					{
						if(string.Compare(m_di.ItemType,"FOLDER",true) == 0)
						{
							IGaltaNia dig = null;
							int iDocumentCount;
							string sItemType;
							// Example for folders: 3 files and 2 documents; since 3 is above 1, 2
							// is added giving 5, then 5 + 2 + 1 = 8 is passed. With 1 file and 1
							// document the sum is 1 + 1 + 1 = 3. Without an owning item no script
							// is built.
							int iFileCount = GetFileCount( out sItemType, out dig, out iDocumentCount );
							if (iFileCount > 1 || iDocumentCount > 1 )
							{
								// For safety when we ask for document files use the following logic: iFileCount + 2 and add numberof documents
								iFileCount += 2;
							}

							// Use formula: iFileCount = (number of compound documents) + (number of images) + (number of fixed documents) + 1
							iFileCount = iFileCount + iDocumentCount + 1;
							if(dig != null)
							{
								sClientClickFunction = CommonShared.GetOpenFileRef(dig, iFileCount, true, false, false, "PRINT");
							}
						}
						else
						{
							sClientClickFunction = "{return printItem();}";
						}
					}
					else if(string.Compare(m_sActiveTab,"BLOB") == 0)
					{
						// A single related file prints through its file name with PRINT; in list
						// mode a script prints the selected files and receives the
						// NOFILESSELECTEDTOPRINT text.
						if( m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
						{
							sClientClickFunction = "javascript:OpenFileUsingDDC(" + DornenoGlobal.JSEncodeQuoted(DornenoDC.GetDDCFileName(m_di.ItemKey,"PRINT")) + ");";	
						}
						else
						{
							IGaltaNia dig = null;
							int iDocumentCount;
							string sItemType;
							if(GetFileCount(out sItemType,out dig, out iDocumentCount) > 0)
							{
								sClientClickFunction = "return PrintRelatedBlobs(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("NOFILESSELECTEDTOPRINT")) + ");";	
							}
						}
					}

					if(sClientClickFunction.Length > 0)
					{
						m_micReturnValue.Add(CreateEditFormButton("PRINT", false, null, sClientClickFunction));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddPdfFormButton()
		{
			try
			{
				// (Main tab and DOCUMENT) or (related tab and BLOB), outside the side panel, with
				// edit rights and the PDF form designer license.
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && 
					CanEdit && 
					(IsMainTab && string.Compare(m_di.ItemType,"DOCUMENT") == 0 || 
					IsRelatedItemTab && string.Compare(m_sActiveTab,"BLOB") == 0))
				{
					if(m_App.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.DornenoPDFFormDesigner))
					{
						IGaltaNia diParentItem = m_di;
						// In a related form the attached-form check runs on the parent item,
						// loaded through the expiring cache.
						if(IsRelatedItemTab && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
						{
							diParentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(m_di.ParentItem,m_App,null);
						}
						// Offered only when PDF form templates exist and no PDF form is attached
						// yet.
						if(m_App.Item.HasChildren("PDFDOCUMENTTEMPLATE","BLOB") && !diParentItem.PdfFormAttached())
						{					
							string sClientClickFunction = string.Empty;
							// Refs EFORMS14458: Allow selection of the BLOB document to link the PDF Form
							sClientClickFunction = m_di.ItemKey + "|BLOB|" + m_di.ItemType + "|1";
							sClientClickFunction = "{return SaveAndShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'PDFFORM')}";
							m_micReturnValue.Add(CreateEditFormButton("PDFFORM", false, null, sClientClickFunction));
						}					
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddEditHtmlMailingButton()
		{
			try
			{
				// Only on the main tab of items in HTMLMAILTEMPLATEMENU with edit rights; the
				// editor opens in a 900 by 700 popup.
				if(this.CanEdit && this.IsMainTab && string.Compare(m_sSelectedBook,"HTMLMAILTEMPLATEMENU") == 0)
				{
					string sClientClickFunction = CommonShared.OpenPopupClientScript("DornenoHtmlEditor.aspx?I=" + m_di.ItemKey, "HtmlEditor", "900", "700", false, true, false);
                    MenuItem btn = CreateEditFormButton("EDITMAILING", false, null, sClientClickFunction);
                    m_micReturnValue.Add(new DornenoButtonProperties(btn, DornenoButtonProperties.ButtonLayout.Primary));
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCopyButton()
		{
			try
			{
				// Not in side panel, answer or new-window mode.
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && m_efdMode != EditFormGlobal.EditFormDisplayMode.NewWindow)
				{
					if(!(m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && m_di.Container != null && m_di.Container.IsExclusiveDocumentBook) &&
						m_di.IsMainItemType && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.CopyItem))
					{
						// Main tab copies need add rights; the DOCUMENT tab of a folder with a
						// root exclusive document book needs edit rights instead.
						if((IsMainTab && m_di.Rights.MayAdd) || 
							(IsRelatedItemTab && m_di is IGaltaNiaFolder && 
							string.Compare(m_dtp.RelItemType,"DOCUMENT") == 0 && m_di.Rights.MayEdit &&
							m_di.Container != null && m_di.Container.RootExclusiveDocumentBook != null))
						{
							// Main tab copies start from ParentItem, related copies from the item
							// key.
							string sOriginalItemKey = IsMainTab ? m_di.ParentItem : m_di.ItemKey;
							string sSaveAndShowCopyItemWindowFunction = string.Empty;

							// If the current item is an exclusive document, copy parent folder and put it into the event properties.
							if(IsMainTab && m_di is IGaltaNiaDocument && m_di.Container != null && m_di.Container.IsExclusiveDocumentBook)
							{
								IGaltaNiaFolder idfParentFolder = ((IGaltaNiaDocument) m_di).ExclusiveParentFolderItem;
								if(idfParentFolder != null)
								{
									sOriginalItemKey = idfParentFolder.ItemKey;
									sSaveAndShowCopyItemWindowFunction = m_di.ItemKey;
								}
							}

							// IGP0455: Set the right RelType in the generated Copy button.
							string sRelType = sOriginalItemKey + "|" + m_di.ItemType + "|" + m_dtp.RelType + "|" + (m_dtp.IsParent ? "1" : "0");
							// Example: a main-tab exclusive document D with parent folder F, type
							// DOCUMENT, rel type R and parent flag 1 gives "F|DOCUMENT|R|1|D";
							// without a parent folder the fifth part is left off.
							if(sSaveAndShowCopyItemWindowFunction.Length > 0)
							{
								sRelType += "|" + sSaveAndShowCopyItemWindowFunction;
							}
							// Related tabs open the select window directly, the main tab saves
							// first; both use the COPY action.
							sSaveAndShowCopyItemWindowFunction = (IsRelatedItemTab ? "{return ShowSelectWindow(" : "{return SaveAndShowSelectWindow(") + DornenoGlobal.JSEncodeQuoted(sRelType) + ",'COPY')}";

							m_micReturnValue.Add(CreateEditFormButton("COPY", false, null, sSaveAndShowCopyItemWindowFunction));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddMoveButton()
		{
			try
			{
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && IsMainTab && m_di.IsMainItemType)
				{
					// bMayDelete carries the right to move: for documents in exclusive document
					// books it is edit rights on the parent folder, otherwise delete rights on the
					// item.
					bool bMayDelete = false;
					if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.MoveItem))
					{
						// 1. Might be a document in an exclusive document book
						// 2. Might be a document with exclusive document rights.
						if(m_di is IGaltaNiaDocument && m_di.Container != null && m_di.Container.IsExclusiveDocumentBook)
						{
							IGaltaNiaFolder idfParentFolder = ((IGaltaNiaDocument) m_di).ExclusiveParentFolderItem;
							bMayDelete = idfParentFolder != null && idfParentFolder.Rights.MayEdit;
						}
						else
						{
							bMayDelete = m_di.Rights.MayDelete;
						}
						// Items in decision-making books, or with an active decision-making
						// document linked, cannot be moved.
						if(bMayDelete && !m_di.Container.DecisionMakingDocumentBook && !m_di.ActiveDecisionMakingDocumentLinked)
						{
							string sClientClickFunction = m_di.ParentItem + "|" + m_di.ItemType + "|" + m_dtp.RelType + "|" + (m_dtp.IsParent ? "1" : "0");
							sClientClickFunction = "{return SaveAndShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(sClientClickFunction) + ",'MOVE')}";
							m_micReturnValue.Add(CreateEditFormButton("MOVE", false, null, sClientClickFunction));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddChangeHistoryButton()
		{
			try
			{
				// Needs an allowed, keyed item outside the side panel, on the main tab or in a
				// related form.
				if(ButtonAllowed && IsNonEmpty && m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel )
				{
					if(m_sActiveTab.Length == 0 || m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
					{
						if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.ViewAudit) && m_App.Audit.Exists(m_di.ItemKey)  && string.Compare(m_di.ItemType,"ADMINDATA") != 0)
						{
							// Skipped only when both ItemType and ItemType2 are CONTAINER.
							if(string.Compare(m_di.ItemType,"CONTAINER") != 0 || string.Compare(m_di.ItemType2,"CONTAINER") != 0)
							{
								string sClientClickFunction = CommonShared.OpenPopupClientScript("History.aspx?I=" + m_di.ItemKey + "&ITEMTYPE=" + m_di.ItemType, "ViewHistory", "1/2", "1/2", !m_App.User.CanViewTabletUI, true, false);
								m_micReturnValue.Add(CreateEditFormButton("HISTORY", false, null, sClientClickFunction));
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddChangeHistoryButtonForFolderTab()
		{
			try
			{
				if(ButtonAllowed && IsNonEmpty && m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel )
				{
					// Reached from the folder DOCUMENT-tab branch; shown when the folder has
					// related tabs through BTABS, with the tabs-history title id passed to the
					// page.
					if(string.Compare(m_sActiveTab, "DOCUMENT") == 0 && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.ViewAudit)) 
					{
						string[] sRelatedTabs = m_di.GetRelItemKeys("TABS", "BTABS", true);
						if(sRelatedTabs != null && sRelatedTabs.Length > 0)
						{
							string sClientClickFunction = CommonShared.OpenPopupClientScript("History.aspx?I=" + m_di.ItemKey + "&ITEMTYPE=" + m_di.ItemType + "&ACTIVETAB=" + m_sActiveTab + "&TITLE_ID=EDITFORMBUTTON_TABSHISTORY_SHORT", "TabsHistory", "1/2", "1/2", !m_App.User.CanViewTabletUI, true, false);
							m_micReturnValue.Add(CreateEditFormButton("HISTORY", false, null, sClientClickFunction, string.Empty, true, m_App.LoadString("EDITFORMBUTTON_TABSHISTORY"),false));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddEmailHistoryButton()
		{
			try
			{
                // Root types only.
                if (m_App.Item.RootItemTypes.IndexOf("|" + m_di.ItemType + "|") == -1)
                {
                    return;
                }
				// The mail relation is the item type plus MAIL, for example FOLDER gives
				// FOLDERMAIL; this query runs before the cheaper tab and mode checks.
				bool bExistsEmailHistory = m_App.Item.HasRelItems(m_di.ItemKey,"DOCUMENT", true, m_di.ItemType + "MAIL");
				if( IsNonEmpty && IsMainTab &&
					m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && bExistsEmailHistory && 
					m_App.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.FullMailing))
				{
					string sClientClickFunction = CommonShared.OpenPopupClientScript("Select.aspx?SourceItem=" + m_di.ItemKey + "&ItemType=DOCUMENT&ReltypeKey=" + m_di.ItemType + "MAIL&IsParent=1&EditAction=EMAILHISTORY&IsNewWindow=1", "EmailHistory", "1/2", "1/2", false, true, false);
					m_micReturnValue.Add(CreateEditFormButton("EMAILHISTORY", false, null, sClientClickFunction));
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCheckInOutButton()
		{
			try
			{
				// Folders and documents on the main tab, outside the side panel, for users with
				// the CheckOut button right.
				if(m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && IsNonEmpty && IsMainTab && 
					("|FOLDER|DOCUMENT|".IndexOf("|" + m_di.ItemType + "|") >= 0) && m_App.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckOut))
				{
					string sCheckedOutBy = m_di.CheckedOutBy;
					string sFunction = string.Empty;
					// A free item with edit rights gets CHECKOUT. An item checked out by the user
					// (case-sensitive compare) or by anyone when the user is an admin gets
					// CHECKIN. Checked out by someone else, CHECKIN needs the CheckIn right and
					// delegation; otherwise there is no button.
					if(sCheckedOutBy.Length == 0 && m_di.Rights.MayEdit)
					{
						sFunction = "CHECKOUT";
					}
					else if(sCheckedOutBy.Length > 0)
					{
						if(string.Compare(sCheckedOutBy,m_App.User.UserName) == 0 || m_App.User.IsAdminUser(false))
						{
							sFunction = "CHECKIN";
						}
						else if(m_App.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckIn) && m_App.User.IsDelegateFor(sCheckedOutBy))
						{
							sFunction = "CHECKIN";
						}
					}
					if(sFunction.Length > 0)
					{
						string sClientClickFunction = "return doCheckInOut(" + DornenoGlobal.JSEncodeQuoted(sFunction) + ");";
						// The button id equals the action, so text and image follow CHECKOUT or
						// CHECKIN.
						m_micReturnValue.Add(CreateEditFormButton(sFunction, false, null, sClientClickFunction));					
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddRssButton()
		{
			if(IsRelatedItemTab && m_App.Config.RssServerEnabled)
			{
				string sKey = string.Empty;

				// DOCUMENT tabs of non-document items, and BLOB lists outside the DOCUMENTTEMPLATE
				// book, get a feed based on the item key; other tabs leave the key empty and
				// produce no button.
				switch(m_sActiveTab)
				{
					case "DOCUMENT":	if(string.Compare(m_di.ItemType,"DOCUMENT") != 0)
										{
											sKey = m_di.ItemKey;
										}
						break;
					case "BLOB":		if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList && string.Compare(m_sSelectedBook,"DOCUMENTTEMPLATE",true) != 0)
										{
											sKey = m_di.ItemKey;
										}
						break;
				}
				if(sKey.Length > 0)
				{
					// The user name is passed through DornenoEncrypt before it goes into the feed
					// URL.
					string sAbsoluteRssFeedUrl = sKey + ".rss?UID=" + DornenoGlobal.DornenoEncrypt(m_App.User.UserName);
					// Refs EFORMS8000: Enhance RSS by prompting security link.
					string sClientClickFunction = string.Format("{{return OpenRssFeed({0},{1},{2});}}"
						, DornenoGlobal.JSEncodeQuoted(sAbsoluteRssFeedUrl)
						, (m_App.User.CanViewTabletUI) ? "true" : "false"
						, DornenoGlobal.JSEncodeQuoted(m_App.LoadString("RSSADDIN_DOWNLOADMSG"))
						);
					m_micReturnValue.Add(CreateEditFormButton("RSS", false, null, sClientClickFunction));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddWfActiveItemButton()
		{
			try
			{
				// Main or memo tab in default mode, with view rights and a workflow on the item.
				if(m_sActiveTab.Length == 0 || string.Compare(m_sActiveTab,"MEMO",true) == 0)
				{
					if(m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && m_di.Rights.MayView && m_di.HasWorkflow())
					{
						// The pressed state comes from the user variable
						// WFACTIVEBUTTONTOGGLESTATE, compared with "1" ignoring case and read with
						// default "0".
						bool bSelected = string.Compare(m_App.User.GetUserVar("WFACTIVEBUTTONTOGGLESTATE", "0"),"1",true) == 0;
						m_micReturnValue.Add(CreateEditFormButton("WFACTIVEITEM", bSelected, string.Empty, string.Empty));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCustomButtons()
		{
			string[] sButtonKeys = null;
			// Uses the tab's related item type; list mode asks for LIST buttons of that type,
			// every other mode for FORM buttons.
			string sRelType = (m_dtp == null) ? string.Empty : m_dtp.RelItemType;
            if (m_di.Rights.MayView && string.Compare(sRelType,"MEMO") != 0)
			{
				if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
				{
					sButtonKeys = DornenoCustomButton.GetCustomButtonKeys(m_di,"LIST",sRelType);
				}
				else
				{
					sButtonKeys = DornenoCustomButton.GetCustomButtonKeys(m_di,"FORM");
				}

                if (sButtonKeys != null && sButtonKeys.Length > 0)
                {
                    foreach (string s in sButtonKeys)
                    {
                        // Keys ending in the three PDF conversion suffixes are not created here;
                        // AddOnDemandPdfConversionButton adds the conversion button separately.
                        if (!s.EndsWith("_DECOSPDFCONVERT") && 
                            !s.EndsWith("_PDFCONVERSION") &&
                            !s.EndsWith("_DECOSCONVERTPDF") )

                        {
                            // Each key gets its own try block, so one failing button does not stop
                            // the others.
                            try
                            {
                                this.CreateCustomButtons(s, m_di);
                            }
                            catch (Exception exc)
                            {
                                Trace.WriteLine(exc);
                            }
                        }
                    }
                }

				// Custom functions enabled for the book are added after the configured custom
				// buttons.
				this.LoadCustomFunctionButtons(m_di);
            }
		}

		/// <summary>
		/// The parameter shadows the field of the same name, so the passed item is used throughout.
		/// </summary>
		private void LoadCustomFunctionButtons(IGaltaNia m_di)
		{
            if (m_di != null)
            {
				// If the book has custom functions, show the appropriate custom button.
				try
				{
					// Custom functions are looked up by the item's container key and item type.
					string[] sCustomFunctions = m_App.Item.GetEnabledCustomFunctions(m_di.ContainerItemKey, m_di.ItemType);
					if(sCustomFunctions != null && sCustomFunctions.Length > 0)
					{
						foreach(string sButtonKey in sCustomFunctions)
						{
							CreateCustomButtons(sButtonKey,m_di);
						}
					}
				}
				catch(Exception exc)
				{
					Trace.WriteLine(exc);
				}
            }
        }

		private void CreateCustomButtons(string sButtonKey, IGaltaNia m_di)
		{
			if(m_di != null)
			{
				try
				{
					// The button loads its data for the item and is added only when loading
					// succeeds.
					DornenoCustomButton dcb = new DornenoCustomButton(m_App, sButtonKey);

					if(dcb.LoadButtonData(m_di))
					{
						// Buttons that save on click register their callback as a startup script
						// keyed by the button id.
						if(dcb.SaveOnClick && Page != null)
						{
							ScriptManager.RegisterStartupScript(Page,typeof(DornenoCustomButton),dcb.ButtonID,dcb.CallbackClientScript,true);
						}
                        // Built with the static CreateButton, so OnBeforeCreateButton is not
                        // raised; the image path is assembled under ~/images.
                        m_micReturnValue.Add(CreateButton(dcb.ButtonText, dcb.ButtonID, DornenoGlobal.AssembleURL("~/images", dcb.ButtonImage), false, string.Empty, dcb.ButtonClientClick));
					}
				}
				catch(Exception exc)
				{
					Trace.WriteLine(exc);
				}
			}
        }

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddShowContactsButton()
		{
            // ADDRESS tab in list mode for non-contact items, unless linked mailing codes are
            // shown; the stored show-contacts state picks HIDECONTACTS or SHOWCONTACTS.
            if (String.Compare(m_sActiveTab, "ADDRESS") == 0 && String.Compare(m_di.ItemType, "CONTACT") != 0 &&
				m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList && 
				!AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey))
			{
				if(AppStatus.GetShowContacts(m_di.ItemKey))
				{
					m_micReturnValue.Add(CreateEditFormButton("HIDECONTACTS", false, string.Empty, string.Empty));						
				}
				else
				{
					m_micReturnValue.Add(CreateEditFormButton("SHOWCONTACTS", false, string.Empty, string.Empty));
				}  
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddShowAddressesButton()
		{
			// TABLECON tab of a contact in list mode, where the panel's main item is a contact;
			// the stored state picks HIDEADDRESSES or SHOWADDRESSES.
			if(string.Compare(m_sActiveTab,"TABLECON") == 0 && string.Compare(m_di.ItemType,"CONTACT") == 0  &&
				m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList &&
                m_dtp != null && string.Compare(this.m_App.Item.GetItemType(m_dtp.MainItemKey), "CONTACT") == 0)
            {
				if(AppStatus.GetShowAddresses(m_di.ItemKey))
				{
					m_micReturnValue.Add(CreateEditFormButton("HIDEADDRESSES", false, string.Empty, string.Empty));						
				}
				else
				{
					m_micReturnValue.Add(CreateEditFormButton("SHOWADDRESSES", false, string.Empty, string.Empty));
				}  
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddShowActivitiesButton()
		{
			// WORKFLOWINSTANCE tab in list mode with items; the stored state picks HIDEACTIVITIES
			// or SHOWACTIVITIES.
			if(string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0 &&
				m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList && m_dtp.RelItemCount > 0)
			{
				if(AppStatus.GetShowActivities(m_di.ItemKey))
				{
					m_micReturnValue.Add(CreateEditFormButton("HIDEACTIVITIES", false, string.Empty, string.Empty));						
				}
				else
				{
					m_micReturnValue.Add(CreateEditFormButton("SHOWACTIVITIES", false, string.Empty, string.Empty));
				}  
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddWorkflowTrackerButton()
		{
			// The WORKFLOWINSTANCE tab, or the main tab of a workflow link instance (&& binds
			// tighter than ||).
			if(string.Compare(m_sActiveTab,"WORKFLOWINSTANCE") == 0 || 
				m_sActiveTab.Length == 0 && string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE") == 0)
			{
				string sWFInstanceKey = string.Empty;
				string sLinkInstanceKey = string.Empty;
				switch(m_efdMode)
				{
					case EditFormGlobal.EditFormDisplayMode.Default:
					case EditFormGlobal.EditFormDisplayMode.RelItemForm:
						// In default and form modes the item is cast to a link instance unless it
						// is a manual link, and supplies both the instance key and its own key.
						if(!m_App.WorkFlow.IsManualWorkflowLinkInstance(m_di.ItemKey))
						{
							IGaltaNiaWFLinkInstance idfli = (IGaltaNiaWFLinkInstance) this.m_di;
							sWFInstanceKey = idfli.WorkflowInstanceKey;
							sLinkInstanceKey = idfli.ItemKey;
						}
						break;
					case EditFormGlobal.EditFormDisplayMode.RelItemList:
						// List mode takes the item's workflow only when exactly one workflow link
						// exists.
						if(m_App.WorkFlow.CountWorkflowLinks(m_di.ItemKey, m_di.ItemType) == 1)
						{
							sWFInstanceKey = m_App.WorkFlow.GetWorkflowFromItem(m_di.ItemKey);
						}
						break;
				}

				// Instances whose original is the manual workflow key get no progress button.
				if(sWFInstanceKey.Length > 0 && string.Compare(m_App.WorkFlow.GetWorkflowOriginal(sWFInstanceKey),"DECOSMANUALWORKFLOW",true) != 0)
				{
					string sClientClickFunction = "WfProgress.aspx?WFINST=" + sWFInstanceKey;
					if(sLinkInstanceKey.Length > 0)
					{
						// The link instance parameter appended is the shown item's key.
						sClientClickFunction += "&WFLINST=" + m_di.ItemKey;
					}
					sClientClickFunction = CommonShared.OpenPopupClientScript(sClientClickFunction, "WfProgress", "0.8", "0.8", true, true, false);

					m_micReturnValue.Add(CreateEditFormButton("WORKFLOWINFO", false, null, sClientClickFunction));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddFileVersionButton()
		{
			try
			{
				// Database file storage, BLOB tab in form mode, and a keyed file that is not a
				// scan.
				if(m_App.Config.DatabaseFileStorageEnabled && string.Compare(m_sActiveTab,"BLOB") == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
				{
					IGaltaNiaBlob idb = m_di as IGaltaNiaBlob;
					if(idb != null && idb.ItemKey.Length > 0 && !idb.IsScan)
					{
						string sCheckedOutBy = idb.CheckedOutBy;
						// bViewVersionsEnabled is true when the file is checked out by someone the
						// user is a delegate for and the user holds the CheckIn right.
						bool bViewVersionsEnabled = sCheckedOutBy.Length > 0 && 
							m_App.User.IsDelegateFor(sCheckedOutBy) && 
							m_App.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckIn);
						bool bDisplayVersions = true;
						
						// Versions are hidden only when someone else has the file checked out
						// (name compared ignoring case) and the delegate rule above does not
						// apply; a free file or the user's own checkout shows them.
						if(!bViewVersionsEnabled && sCheckedOutBy.Length > 0 && string.Compare(m_App.User.UserName,sCheckedOutBy,true) != 0)
						{
							bDisplayVersions = false;
						}

						if(bDisplayVersions)
						{
							string sClientClickFunction = CommonShared.OpenPopupClientScript("VersionManagement.aspx?B=" + idb.ItemKey, "FileVersion", "850", "450", true, true, false);
							m_micReturnValue.Add(CreateEditFormButton("FILEVERSIONS", false, null, sClientClickFunction));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddViewXmlDataButton()
		{
			// Needs a keyed, viewable item that is not a link instance or report, with item-info
			// memo data for the current timestamp.
			if(IsNonEmpty && m_di.Rights.MayView && 
				string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE") != 0 && string.Compare(m_di.ItemType,"REPORT") != 0 && 
				m_App.Item.GetMemoDataFromXml(m_di.ItemKey, Item.MemoNode.ItemInfo,m_di.Timestamp).Length > 0)
			{
                // With signing, anonymisation or send-digital info the primary ITEMINFO button is
                // used (main tab or BLOB form); otherwise only books with the Signing property get
                // the plain VIEWXMLDATA button.
                if (ShouldShowItemInfoButton())
                {
                    if (IsMainTab || (m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && m_sActiveTab == "BLOB"))
                    {
                        // The two Replace calls rewrite the generated script so the &t= parameter
                        // gets Date.now() when the script runs and a 'white' argument follows the
                        // closing ,0; they have no effect when the generated script lacks those
                        // exact fragments.
                        string sClientClickFunction = CommonShared.OpenPopupClientScript("ViewXmlData.aspx?I=" + m_di.ItemKey + "&t=#", "ViewXmlData", "0.6", "0.6", true, true, false).Replace("&t=#'", "&t='+Date.now()").Replace(",0)", ",0,'white')");
                        MenuItem btn = CreateEditFormButton("ITEMINFO", false, null, sClientClickFunction);
                        m_micReturnValue.Add(new DornenoButtonProperties(btn, DornenoButtonProperties.ButtonLayout.Primary));
                    }
                }
                else if (m_di.Container.CheckBookProperty(App.BookProperty.Signing))
                {
                    string sClientClickFunction = CommonShared.OpenPopupClientScript("ViewXmlData.aspx?I=" + m_di.ItemKey, "ViewXmlData", "0", "0", true, true, false);
                    m_micReturnValue.Add(CreateEditFormButton("VIEWXMLDATA", false, null, sClientClickFunction));
                }
			}
		}

         private bool ShouldShowItemInfoButton()
        {
            // Cached per item key plus timestamp, so a changed timestamp produces a new cache
            // entry and a fresh check.
            string cachingKey = "ITEMINFO_" + m_di.ItemKey + m_di.Timestamp;
            object cachedResult = m_App.Cache.ExpiringCache[cachingKey];
            if (cachedResult != null)
            {
                return DornenoGlobal.ConvertNullToBool(cachedResult);
            }
            bool hasInfoForRenderingInitialPage = false;
            // Signing, anonymisation and send-digital info are checked in that order, each only
            // when its service is enabled; the first positive one decides.
            if (m_di.Application.Config.SigningServiceEnabled && Signing.HasSigningInfo(m_di, false))
            {
                hasInfoForRenderingInitialPage = true;
            }
            else if (m_di.Application.Config.AnonymizerEnabled && Anonymization.HasAnonymizationInfo(m_di, false))
            {
                hasInfoForRenderingInitialPage = true;
            }
            else if (m_di.Application.Config.DigitallySendEnabled && SendDocumentsDigitally.HasSendDigitallyInfo(m_di, false))
            {
                hasInfoForRenderingInitialPage = true;
            }
            m_App.Cache.ExpiringCache[cachingKey] = hasInfoForRenderingInitialPage;
            return hasInfoForRenderingInitialPage;
        }

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddCreateDeliveryButton()
		{
			// Main tab of LBCATALOG items with edit rights.
			if(CanEdit && IsMainTab && string.Compare(m_di.ItemType,"LBCATALOG") == 0)
			{
				GaltaNiaLBcatalog.CatalogType ctCatType = GaltaNiaLBcatalog.GetCatalogType(m_App, m_di.ParentItem);
				// Only catalogs of the OfflineRegistration and MultipleReminder types can create a
				// delivery.
				if(ctCatType == GaltaNiaLBcatalog.CatalogType.OfflineRegistration ||
					ctCatType == GaltaNiaLBcatalog.CatalogType.MultipleReminder)
				{
					string sClientClickFunction = CommonShared.OpenPopupClientScript("PritaNor.aspx?I=" + m_di.ItemKey + "&ACTION=CREATEDELIVERY", "CreateDelivery", "1/2", "1/2", true, true, false);
					m_micReturnValue.Add(CreateEditFormButton("CREATEDELIVERY", false, null, sClientClickFunction));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddRelatedItemsDeleteButton()
		{
			bool bMayDelete = false;
			if(IsRelatedItemTab && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
			{
				// Form mode deletes the shown related item: files need MayEdit, the DeleteFile
				// right and no active collaboration session; other items need MayDelete.
				if(string.Compare(m_di.ItemType,"BLOB") == 0)
				{
					bMayDelete = m_di.Rights.MayEdit &&
						m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.DeleteFile) && 
						!DornenoGlobal.IsCollaborationSessionActive(m_App, m_di.ItemKey, m_di.ItemType);
				}
				else
				{
					bMayDelete = m_di.Rights.MayDelete;
				}

				if(bMayDelete)
				{
					m_micReturnValue.Add(CreateEditFormButton("DELETE", false, null, 
						"{return DeleteRelatedItem(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_DELETE_CONFIRM")) + "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_LISTMODE") + ");}"));
				}
			}
			else if(IsRelatedItemTab && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
			{
				// List mode deletes the selected items: BLOB tabs need MayEdit and DeleteFile,
				// related custom types with items need only MayEdit.
				bool bCustomItems = m_App.Item.IsRelatedCustomItemType(m_sActiveTab) && m_dtp.RelItemCount > 0;
				if((string.Compare(m_sActiveTab,"BLOB") == 0 || bCustomItems) && m_di.Rights.MayEdit &&
					(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.DeleteFile) || bCustomItems))
				{
					m_micReturnValue.Add(CreateEditFormButton("DELETE", false, null, 
						"{return DeleteRelatedItems(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_DELETEMULTIPLE_CONFIRM")) + "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_LISTMODE") + ");}"));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddUnlockFileButton()
		{
			// Related BLOB tabs with file locking enabled, for admin users only; form mode unlocks
			// the shown file, list mode the selected files.
			if(IsRelatedItemTab && string.Compare(m_sActiveTab,"BLOB") == 0 && m_App.Config.EnableFileLocking && m_App.User.IsAdminUser(false))
			{
				if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
				{
					m_micReturnValue.Add(CreateEditFormButton("UNLOCKFILE", false, null, "{return UnlockFile();}"));
				}
				else if(m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
				{
					m_micReturnValue.Add(CreateEditFormButton("UNLOCKFILE", false, null, "{return UnlockFiles(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("EDITFORM_UNLOCKSELECTFILE_MSG")) + "," + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_LISTMODE") + ");}"));
				}
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddAnswerButton()
		{
			try
			{
				// Skipped when the template answer button is due, because AddCreateNewFile then
				// adds an ANSWER button itself.
				if(!m_bShowItemTemplateButton &&
					m_di.Rights.MayView && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.CreateNewActivity) && 
					m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.NewFileImage))
				{
					// The script is built before the type checks run.
					string sClientClickFunction = CommonShared.GetAddAnswerButtonClientScript(m_di, string.Empty, null);
					// With workflow, the item must be an active link instance that the user can
					// handle; without workflow, an activity that the user may handle. Both cases
					// cover the main tab in default mode and the matching tab in form mode.
					if(m_App.Config.UseWorkflow)
					{
						if((string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE",true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && String.IsNullOrEmpty(m_sActiveTab))
							|| (m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && string.Compare(m_sActiveTab, "WORKFLOWINSTANCE", true) == 0))
						{
							IGaltaNiaWFLinkInstance idfli = m_di as IGaltaNiaWFLinkInstance;
							if(idfli != null && idfli.IsActive && idfli.CanHandleActivity(m_App.User, true))
							{
								m_micReturnValue.Add(CreateEditFormButton("ANSWER", false, string.Empty, sClientClickFunction));
							}
						}
					}
					else
					{
                        if ((string.Compare(m_di.ItemType,"ACTIVITY",true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && String.IsNullOrEmpty(m_sActiveTab))
							|| (m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && string.Compare(m_sActiveTab, "ACTIVITY", true) == 0))
						{
							IGaltaNiaActivity ida = m_di as IGaltaNiaActivity;
                            if (ida != null && ida.UserMayHandle(m_App.User))
							{
								m_micReturnValue.Add(CreateEditFormButton("ANSWER", false, string.Empty, sClientClickFunction));
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private bool ShowItemTemplateButton()
		{
			bool bShowItemTemplate = false;
			try
			{
				// Needs a keyed item and a workflow object; any exception leaves the result false.
				if(m_di != null && m_di.ItemKey.Length > 0 && m_App != null && m_App.WorkFlow != null)
				{
					// The action code of the link gives template keys split at '|'. Each non-empty
					// key is loaded into the same template object and counted when its LinkedBook
					// is set; for example "T1||T2" with only T2 linked gives count 1 and key T2.
					string sActionCode = m_App.WorkFlow.GetActionCodeForLink(m_di.ItemKey);
					if(sActionCode.Length > 0)
					{
						IGaltaNiaTemplate idt = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("TEMPLATE") as IGaltaNiaTemplate;
						idt.Application = m_App;
						
						string sTemplateKeys = m_App.WorkFlow.GetTemplateKeysFromActionCode(sActionCode);
						if(sTemplateKeys.Length > 0)
						{
							string[] sTemplates = sTemplateKeys.Split(new char[]{'|'});
							foreach(string template in sTemplates)
							{
								if(template.Length > 0)
								{
									idt.ItemKey = template;
									// IGP0473 - Only add item templates to the list that are linked to a book!
									if(idt.LinkedBook.Length > 0)
									{
										m_iItemTemplateCount ++;
										m_sItemTemplateKey = template;
									}
								}
							}
							if(m_iItemTemplateCount >= 1)
							{
								bShowItemTemplate = true;
							}
						}
					}

				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
			return bShowItemTemplate;
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddScanButton()
		{
			try
			{
				// Non-file items on the BLOB tab with edit and NewFileImage rights.
				if(string.Compare(m_di.ItemType,"BLOB",true) != 0 && 
					string.Compare(m_sActiveTab,"BLOB",true) == 0 && 
					m_di.Rights.MayEdit && m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.NewFileImage))
				{
					// The user's scan folder is created when it is missing, as a side effect of
					// building the toolbar.
					string sScanLocation = m_App.User.ScanSource;
					if(!DornenoFSO.DirectoryExists(sScanLocation))
					{
						m_App.User.CreateScanSource(false,string.Empty);
					}
					m_micReturnValue.Add(CreateEditFormButton("LINKSCAN", false, string.Empty, "LinkScan()", string.Empty));
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}

		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddOcrButton()
		{
			try
			{
				if(string.Compare(m_di.ItemType,"BLOB",true) == 0 && string.Compare(m_sActiveTab,"BLOB",true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
				{
					IGaltaNiaBlob idb = m_di as IGaltaNiaBlob;
					// Only scans shown as a related file form, with edit rights, and only when
					// online OCR is off.
					if(idb != null && idb.IsScan && m_di.Rights.MayEdit && !m_App.Config.OnlineOcr)
					{
						m_micReturnValue.Add(CreateEditFormButton("OCR", false, string.Empty, "javascript:return DoScanOcr();", string.Empty));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddWorkflowLinkInstanceSaveButton()
		{
			// Workflow link instances and related workflow forms save through the
			// ButtonBar_FORMMODE id.
			m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("SAVE", false, null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_FORMMODE") + ",null, this);}"), DornenoButtonProperties.ButtonLayout.Primary));
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddGenerateReportButton()
		{
			try
			{
				// Reports whose parent, upper-cased, is RPTPERSONAL or RPTGLOBAL, with view
				// rights.
				if(string.Compare(m_di.ItemType,"REPORT",true) == 0 && "|RPTPERSONAL|RPTGLOBAL|".IndexOf("|" + m_di.ParentItem.ToUpper() + "|") >= 0 && m_di.Rights.MayView)
				{
					IGaltaNiaRpt idi = m_di as IGaltaNiaRpt;
					// The layout type is read from the NUM2 column of the item's data row.
					DornenoRpt.DornenoRptLayout.DornenoLayoutType iType	= (DornenoRpt.DornenoRptLayout.DornenoLayoutType) DornenoGlobal.ConvertNullToInt32(m_di.ItemDataRow["NUM2"]);
					string sButtonKey = "OVERVIEW";
                    // PeriodicOverview uses MANAGEMENTOVERVIEW, any other layout OVERVIEW, so the
                    // key is never empty.
                    if (iType == DornenoRpt.DornenoRptLayout.DornenoLayoutType.PeriodicOverview )
					{
						sButtonKey = "MANAGEMENTOVERVIEW";						
					}
                    if (sButtonKey.Length > 0)
					{
						string sClientClickFunction = "javascript:return GenerateReport(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + "," + DornenoGlobal.JSEncodeQuoted(((int) iType).ToString()) + ");";
						m_micReturnValue.Add(CreateEditFormButton(sButtonKey, false, string.Empty, sClientClickFunction));

						// Periodic overviews and management reports with recipients also get an
						// e-mail button, built from the report object's own layout type.
						if(iType == DornenoRpt.DornenoRptLayout.DornenoLayoutType.PeriodicOverview || iType == DornenoRpt.DornenoRptLayout.DornenoLayoutType.ManagementReport)
						{
							DornenoRpt.DornenoRpt dr = idi.RptObject;
							if(dr.Layout.RecurInfo.Recipients.Length > 0)
							{
								sClientClickFunction = "javascript:return StartGenerateReport(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + "," + DornenoGlobal.JSEncodeQuoted(((int) dr.Layout.LayoutType).ToString()) + ", true);";
								m_micReturnValue.Add(CreateEditFormButton("EMAILREPORT", false, string.Empty, sClientClickFunction, string.Empty, true, m_App.LoadString("EDITFORMBUTTON_EMAIL"),false));	
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddExcelReportButtons()
		{
			try
			{
				if(string.Compare(m_di.ItemType,"EXCELREPORT",true) == 0 && string.Compare(m_di.ParentItem, "RPTEXCEL", true) == 0)
				{	
					// The parameter XML carries the item key, the file name from SUBJECT1 and the
					// report name from TEXT1; the values and then the whole XML are XML-encoded.
					string sParms = "<EXCELREPORT><PARAMETERS ITEM_KEY='" + m_di.ItemKey + "' FILE_NAME='" +
						DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["SUBJECT1"])) + "' ACTION='SHOW' EXCELRPT_NAME='" + 
						DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["TEXT1"])) + "' /></EXCELREPORT>"; 
					
					if(m_di.Rights.MayView)
					{
						// Users of the file client get SHOWEXCELREPORT, others
						// DOWNLOADEXCELREPORT.
						string sButtonKey = (m_di.Application.User.UseDDC)?"SHOWEXCELREPORT":"DOWNLOADEXCELREPORT";
						m_micReturnValue.Add(CreateEditFormButton(sButtonKey, false, string.Empty, "javascript:return ShowExcelReport(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + "," + DornenoGlobal.JSEncodeQuoted(DornenoGlobal.XmlEncode(sParms))  + ");"));
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddFrameButton()
		{
			try
			{
				if(string.Compare(m_di.ItemType, "ADMINDATA") != 0)
				{
					// Hidden in answer mode and when the item is shown in the scan viewer frame.
					bool bShowFrameButton = m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer && !(DornenoGlobal.ConvertNullToBool(m_di.DisplayContext["ShownInScanViewerFrame"]));
		    		// True when an external search engine filters on the client side and the case
		    		// documents tree item is shown.
		    		bool bHideFrameBarBecauseOfExternalSearchEngine = m_App.Config.ExternalSearchEngine != ExternalSearchEngineType.DoNotUse && m_App.Config.FilterBarBehaviourForExternalSearchEngine == FilterBarBehaviourForExternalSearchEngineType.ClientSideUsing  && m_App.Config.ShowCaseDocumentsTreeMenuItem;
					// Shown when that condition holds, or when the item is not a document in an
					// exclusive document book.
					if(bShowFrameButton && (bHideFrameBarBecauseOfExternalSearchEngine == true || (!(m_di is IGaltaNiaDocument) || !(m_di.Container.IsExclusiveDocumentBook))))
					{
						string sButtonKey = string.Empty;
						ItemFramesContext ifc = new ItemFramesContext();
						ifc.RestoreFramesContext();
						// The stored frame state maps an open frame to SHOWFRAME and a closed one
						// to NOFRAME; no active frame gives no button.
						switch(ifc.FrameState)
						{
							case ItemFramesContext.ItemFrameState.FrameOpen:
								sButtonKey = "SHOWFRAME";
								break;
							case ItemFramesContext.ItemFrameState.FrameClosed:
								sButtonKey = "NOFRAME";
								break;
							default:
							case ItemFramesContext.ItemFrameState.NotActive:
								// No frame, so no button.
								break;
						}
						if(sButtonKey.Length > 0)
						{
							m_micReturnValue.Add(CreateEditFormButton(sButtonKey, false, string.Empty, "return SaveAndShowHideFrame(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_" + sButtonKey) + ");"));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddSubLevelButton()
		{
			// Only in tabletable entry form context the button is appropriate
			string sBookKey = string.Empty;
			// Example: selected book "B|2" gives book B and level 2. When table B does not have
			// exactly 2 sub levels and the user may delete, only the delete-level button appears.
			// Otherwise a create button is added for levels 1 to 8 with add rights. Without '|'
			// the whole value is the book and the level stays 1.
			int iLevel = 1;
			bool bCreateButton = true;
			try
			{
				// Only table entries on the main tab whose parent's parent key is TABLEMENU.
				if(string.Compare(m_di.ItemType,"TABLECON") == 0 && IsMainTab && string.Compare(m_App.Item.QueryField("IT_PARENT_KEY",m_di.ParentItem),"TABLEMENU") == 0)
				{
					if(m_sSelectedBook.IndexOf("|") > 0)
					{
						sBookKey = DornenoGlobal.ConvertNullAndTrim(m_sSelectedBook.Split(new char[]{'|'})[0]);
						iLevel = DornenoGlobal.ConvertNullToInt32(m_sSelectedBook.Split(new char[]{'|'})[1]);

						GaltaNiaTable dtTable = new GaltaNiaTable(sBookKey,CommonShared.DornenoApp);
						if(dtTable.SubLevels.Count != iLevel)
						{
							if(m_di.Rights.MayDelete)
							{
								bCreateButton = false;
								m_micReturnValue.Add(CreateEditFormButton("DELETETABLELEVEL", false, string.Empty, "javascript:return DeleteSubLevel(" + DornenoGlobal.JSEncodeQuoted(sBookKey) + "," + iLevel.ToString() + "," + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("DELETELEVEL_PROMPT")) +  ");"));
							}
						}

					}
					else
					{
						sBookKey = m_sSelectedBook;
					}
					
					if(bCreateButton)
					{
						if(iLevel > 0 && iLevel < 9 && m_di.Rights.MayAdd)
						{
							m_micReturnValue.Add(CreateEditFormButton("CREATETABLELEVEL", false, string.Empty, "javascript:return CreateSubLevel('" + sBookKey + "'," + iLevel.ToString() + ");"));
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}

		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddItemBrowseButtons(ref ArrayList mic)
		{
			try
			{
				// The list is created on first use; the buttons come from the static CreateButton,
				// so OnBeforeCreateButton is not raised.
				if(IsNonEmpty && IsMainTab)
				{
					if(mic == null)
					{
						mic = new ArrayList();
					}
					mic.Add(CreateButton(string.Empty, "PREVITEM", string.Empty, false, null, "{return EditFormPrevItem(this)}"));
					mic.Add(CreateButton(string.Empty, "NEXTITEM", string.Empty, false, null, "{return EditFormNextItem(this)}"));
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}	

		/// <summary>Adds the previous/next item buttons for the tablet user interface.</summary>
		private void AddItemBrowseButtonsForTablet(ref ArrayList mic)
		{
			try
			{
				if(IsNonEmpty && IsMainTab && m_App.User.CanViewTabletUI)
				{
					if(mic == null)
					{
						mic = new ArrayList();
					}
					// BrPos holds position flags. A missing value gives no buttons, Single gives
					// none, First drops the previous button and Last drops the next one.
					string sBrowsePosition = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["BrPos"]);
					if(!string.IsNullOrEmpty(sBrowsePosition))
					{
						CommonShared.BrowsePosition bpPosition = (CommonShared.BrowsePosition) DornenoGlobal.ConvertNullToInt32(sBrowsePosition);
						if((bpPosition & CommonShared.BrowsePosition.Single) != CommonShared.BrowsePosition.Single)
						{
							if((bpPosition & CommonShared.BrowsePosition.First) != CommonShared.BrowsePosition.First)
							{
								mic.Add(new DornenoButtonProperties(CreateEditFormButton("prev", false, string.Empty, "{return EditFormPrevItem(this)}", string.Empty, true, string.Empty, false), DornenoButtonProperties.ButtonLayout.Primary));
							}
							if((bpPosition & CommonShared.BrowsePosition.Last) != CommonShared.BrowsePosition.Last)
							{
								mic.Add(new DornenoButtonProperties(CreateEditFormButton("next", false, string.Empty, "{return EditFormNextItem(this)}", string.Empty, true, string.Empty, false), DornenoButtonProperties.ButtonLayout.Primary));
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}
		
		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddAddressLinkModeButton()
		{
			try
			{
				// Form-mode case: contacts through ADRCON1, or TABLECON through CONTACTMAIL1, both
				// compared ignoring case.
				bool bIsEnabledAddressLinkMode = ((String.Compare(m_sActiveTab,"CONTACT",true) == 0 && String.Compare(m_dtp.RelType,"ADRCON1",true) == 0) ||
					(String.Compare(m_sActiveTab,"TABLECON",true) == 0 && String.Compare(m_dtp.RelType,"CONTACTMAIL1",true) == 0)) && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm;
				// && binds tighter than ||: the list-mode group (ADDRESS tab of a non-address,
				// non-contact item, or a mailing TABLECON with linked codes shown, on a main item
				// type, in list mode) or the form-mode case.
				if(((String.Compare(m_sActiveTab,"ADDRESS") == 0 && 
					"|ADDRESS|CONTACT|".IndexOf("|" + m_di.ItemType + "|") < 0) ||
					(String.Compare(m_sActiveTab,"TABLECON") == 0 && (m_dtp.RelType.StartsWith("MAILINGA") || String.Compare(m_dtp.RelType,"CONTACTMAIL1",true) == 0) && AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey))) &&
					m_App.MainItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0 &&
				  	m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList || bIsEnabledAddressLinkMode)
				{
					// Form mode saves through the SHOWLINKEDMAILINGCODES id; list mode has no
					// script. Both show the button pressed when linked codes are shown.
					if(bIsEnabledAddressLinkMode)
					{
						m_micReturnValue.Add(CreateEditFormButton("SHOWLINKEDMAILINGCODES", AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey), null, "{return ValidateAndSaveEditForm(" + DornenoGlobal.JSEncodeQuoted(m_sClientId + m_sIdSeparator + "ButtonBar_SHOWLINKEDMAILINGCODES") + ",null,this);}"));	
					}
					else
					{
						m_micReturnValue.Add(CreateEditFormButton("SHOWLINKEDMAILINGCODES", AppStatus.GetShowLinkedMailingCodes(m_di.ItemKey), string.Empty, string.Empty));	
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddSignButton()
		{
            // The signing service takes precedence over digital signatures; with neither enabled
            // there is no sign button.
            if (m_App.Config.SigningServiceEnabled)
            {
                AddSignRequestButton();
            }
            else if (m_App.Config.DigitalSignatureEnabled)
            {
                AddDdcSignButton();
            }
		}

        private void AddSignRequestButton()
        {
            // Items that can be signed, with the Sign right and not checked out; on the main tab
            // or a BLOB tab.
            if (m_di.CanBeSigned &&
                m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Sign) &&
                m_di.CheckedOutBy.Length == 0)            
            {
                if (IsMainTab || string.Compare(m_sActiveTab, "BLOB", true) == 0)
                {
                    string sClientClickFunction = string.Format("javascript:return SaveAndShowSignRequestWindow({0},false);", DornenoGlobal.JSEncodeQuoted(m_di.ItemKey));
                    this.m_micReturnValue.Add(this.CreateEditFormButton("SIGN", false, null, sClientClickFunction));
                }
            }
        }

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private bool HasSignableFiles()
		{
			// True only when the item type is one of the file main item types.
			if (m_App.FileMainItemTypes.IndexOf("|" + m_di.ItemType + "|") >= 0)
			{
				return true;
			}
			
			return false;
		}

        private void AddDdcSignButton()
        {
            try
            {
                string sClientClickFunction = string.Empty;
                if (m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.Sign))
                {
                    // BLOB related forms open the file with SIGN, except for DSPITEM and LBCATALOG
                    // items, for allowed extensions and files not checked out.
                    if (string.Compare(m_sActiveTab, "BLOB", true) == 0) //IGP0173: Allow sign of folder document files in Edit Form
                    {
                        if (string.Compare(m_di.ItemType, "DSPITEM", true) != 0 && string.Compare(m_di.ItemType, "LBCATALOG", true) != 0 &&
                            m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm && ItemAllowedSigningExtension() && m_di.CheckedOutBy.Length == 0)
                        {
                            sClientClickFunction = "javascript:return OpenFileUsingDDC(" + DornenoGlobal.JSEncodeQuoted(DornenoDC.GetDDCFileName(m_di.ItemKey, "SIGN")) + ");";
                        }
                    }
                    else if (IsMainTab && string.Compare(m_di.ItemType, "WORKFLOWLINKINSTANCE") == 0 && m_di.ParentItem.StartsWith("AB_ACTIVE_"))
                    {
                        // Workflow link instances under parents starting with AB_ACTIVE_ sign
                        // their linked files.
                        IGaltaNia diFileLinkedItem = null;
                        int iDocumentCount;
                        string sItemType;
                        int iFileCount = GetFileCount(out sItemType, out diFileLinkedItem, out iDocumentCount);
                        IGaltaNiaWFLinkInstance idli = (IGaltaNiaWFLinkInstance)m_di;
                        // With files present, HandleAfterSigning validates the link instance
                        // first; otherwise the files open directly for signing.
                        if (iFileCount > 0)
                        {
                            // IGP0466: Save the item before Signing the document(s)
                            if (idli.HandleAfterSigning)
                            {
                                sClientClickFunction = "javascript:return ValidateWFLinkInstanceAndSign(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + ",''," + iFileCount.ToString() + ");";
                            }
                            else
                            {
                                sClientClickFunction = CommonShared.GetOpenFileRef(diFileLinkedItem, iFileCount, false, true, true, string.Empty);
                            }
                        }
                    }
                }

                if (sClientClickFunction.Length > 0)
                {
                    m_micReturnValue.Add(CreateEditFormButton("SIGN", false, null, sClientClickFunction));
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }		

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private bool ItemAllowedSigningExtension()
		{
			// Example: SUBJECT2 "report.pdf" gives ".PDF" after upper-casing.
			string sExt = Path.GetExtension(DornenoGlobal.ConvertNullAndTrim(m_di.ItemDataRow["SUBJECT2"]).ToUpper());
			
			// The extension is searched in the list as plain text, so any list containing it as a
			// substring matches.
			return DornenoGlobal.GetSignExtensionList().IndexOf(sExt) >= 0;
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void AddMergeOrderButton()
		{
			if(IsNonEmpty && IsRelatedItemTab && m_dtp.RelItemCount > 1)
			{
				// Needs more than one related item; the item type is searched in each list as
				// plain text, without surrounding pipes.
				if(("|FOLDER|MEETING|".IndexOf(m_di.ItemType) != -1 && string.Compare(m_dtp.RelItemType, "DOCUMENT") == 0 || 
					"|TABLECON|DOCUMENT|".IndexOf(m_di.ItemType) != -1 && string.Compare(m_dtp.RelItemType, "ADDRESS") == 0) && m_di.Rights.MayEdit)
				{
					CreateAndAddMergeOrderButton(m_dtp.MainItemKey, m_sActiveTab);
				}
			}
			else if(IsNonEmpty && string.Compare(m_di.ItemType, "MEETING", true) == 0 && m_di.CountChildren("DOCUMENT", "MEETINGDOC") > 1 && m_di.Rights.MayEdit)
			{
				// Meetings on other tabs qualify by having more than one MEETINGDOC document.
				CreateAndAddMergeOrderButton(m_dtp.MainItemKey, "DOCUMENT");
			}
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it in EditFormButtonBar</summary>
		private void CreateAndAddMergeOrderButton(string sMainItemKey, string sActiveTab)
		{
			// The sort order parameter is URL-encoded "ITEMREL.SEQUENCE DESC, I.ITEM_KEY".
			string sClientClickFunction = CommonShared.OpenPopupClientScript("SortItems.aspx?I=" + sMainItemKey + "&SELTAB=" + sActiveTab + "&O=ITEMREL.SEQUENCE+DESC%2C+I.ITEM_KEY", "MergeOrder", "2/3", "2/3", false, true, false);
			m_micReturnValue.Add(CreateEditFormButton("MERGEORDER", false, null, sClientClickFunction));
		}

		/// <summary>This method has been refactored as no sub-class currently overrides it</summary>
		private void AddCreateNewFile()
		{
			try
			{
				string sItemTemplateKey = string.Empty;
				if(m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.NewFileImage))
				{
					// On a related DOCUMENT tab with edit and link rights, templates are offered
					// for the item's container.
					bool bIsFileOrImageItem = string.Compare(m_sActiveTab,"DOCUMENT",true) == 0 && IsRelatedItemTab && CanEdit && CanLink;
					if(bIsFileOrImageItem)
					{
						sItemTemplateKey = m_di.ContainerItemKey;
					}
					else if(m_bShowItemTemplateButton && IsMainTab && m_efdMode == EditFormGlobal.EditFormDisplayMode.Default && m_sSelectedBook.StartsWith("AB_ACTIVE"))
					{
						// On AB_ACTIVE main forms with templates, the link instance's or
						// activity's main item key is used.
						if(string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE",true) == 0)
						{
							IGaltaNiaWFLinkInstance idli = m_di as IGaltaNiaWFLinkInstance;
							sItemTemplateKey = idli.MainItem.ItemKey;
						}
						else if(string.Compare(m_di.ItemType,"ACTIVITY",true) == 0)
						{
							IGaltaNiaActivity ida = m_di as IGaltaNiaActivity;
							sItemTemplateKey = ida.MainItem.ItemKey;
						}
					}

					if(sItemTemplateKey.Length > 0)
					{
						string sCacheKey = "TEMPLATESLINKEDTOBOOK|" + m_App.User.UserName ;
						int templateCount;

						// The template count is cached per user; a stored zero counts as missing,
						// so the query runs again on the next call.
						templateCount = DornenoGlobal.ConvertNullToInt32(m_App.Cache.InMemoryCache[sCacheKey]);
						if(templateCount <= 0)
						{
							// caching firsttime!
							GaltaNiaTemplate idt = new GaltaNiaTemplate();
							idt.Application = m_App;
							DataSet dsTwo = idt.GetTemplates(string.Empty,string.Empty,"DOCUMENT",string.Empty,true,true, true);
							if (dsTwo != null && dsTwo.Tables.Count > 0)
							{
								templateCount = dsTwo.Tables[0].Rows.Count;
								m_App.Cache.InMemoryCache[sCacheKey] = templateCount;
							}
						}
						
						if (templateCount > 0)
						{
							// The DOCUMENT tab uses ITEMFROMTEMPLATE and always opens the template
							// window.
							string sButtonKey = bIsFileOrImageItem? "ITEMFROMTEMPLATE" : "ANSWER";
							// Otherwise ANSWER opens the window for several templates, or selects
							// the single template directly with the version-management flag.
							if (m_iItemTemplateCount > 1 || bIsFileOrImageItem)
							{
								m_micReturnValue.Add(CreateEditFormButton(sButtonKey, false, null, "{return ShowNewFileWindow(" + DornenoGlobal.JSEncodeQuoted(sItemTemplateKey) + ",'LINKCONTENTTEMPLATE');}", m_sActiveTab));
							}
							else if(m_iItemTemplateCount == 1)
							{
								m_micReturnValue.Add(CreateEditFormButton(sButtonKey, false, null, "{return onTemplateSelectionComplete(" + DornenoGlobal.JSEncodeQuoted(m_sItemTemplateKey) + ",''," + ((m_App.Config.UseVersionManagement?"true":"false")) + ",'LINKCONTENTTEMPLATE');}", m_sActiveTab));
							}
						}
					}
				}

			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}

		}

        private void AddEditQRCodeButton()
        {
            // QR splitter pages get a script that saves and then shows the QR code editor.
            if (string.Compare(this.m_di.ItemType, "QRSPLITTERPAGE", true) == 0)
            {
                string sClientClickFunction = "javascript:return SaveAndShowEditQRCode();";
                this.m_micReturnValue.Add(this.CreateEditFormButton("EDITQRCODE", false, null, sClientClickFunction));
            }
        }

		#endregion

		#region STATIC PUBLIC HELPER METHODS
		internal MenuItem CreateEditFormButton(string sButtonId, 
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction)
		{
			// The shorter overloads fill defaults: no image suffix, enabled, text from resources
			// and selectable.
			return CreateEditFormButton(sButtonId, bButtonPressed, sConfirmationMessage, sClientClickFunction, string.Empty);
		}

		internal MenuItem CreateEditFormButton(string sButtonId, 
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction,
			string sItemType)
		{
			return CreateEditFormButton(sButtonId, bButtonPressed, sConfirmationMessage, sClientClickFunction, sItemType, true);
		}

		internal MenuItem CreateEditFormButton(string sButtonId, 
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction,
			string sItemType,
			bool bEnabled)
		{
			return CreateEditFormButton(sButtonId, bButtonPressed, sConfirmationMessage, sClientClickFunction, sItemType, bEnabled, string.Empty, false);
		}

		internal MenuItem CreateEditFormButton(string sButtonId, 
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction,
			string sItemType,
			bool bEnabled, 
			string sButtonText, 
			bool bShowDisabled=false)
		{
			// Arguments start from the caller's values and are what OnBeforeCreateButton
			// subscribers see and may change.
			CreateButtonEventArgs cbea = new CreateButtonEventArgs();
			cbea.Item = this.m_di;
			// The item type is lower-cased because it becomes the image file suffix.
			sItemType = sItemType.ToLower();
			// An empty text loads EDITFORMBUTTON_ followed by the id, for example
			// EDITFORMBUTTON_SAVE.
			cbea.ButtonText = sButtonText.Length == 0 ? GetButtonTextFromId(this.m_App, sButtonId) : sButtonText;
			cbea.ButtonId = sButtonId;
			cbea.ImageUrl = GetButtonImageUrl(sButtonId, sItemType);
			cbea.ButtonPressed = bButtonPressed;
			cbea.ConfirmationMessage = sConfirmationMessage;
			// With health tracking, a trackEvent call is put first, after a javascript: prefix of
			// 11 characters, while WebDAV URLs are left alone. A script already containing
			// trackEvent is not changed, and that same text test keeps CreateButton from adding
			// its own call.
			if(m_App.Config.EnableHealthMonitorTracking && sClientClickFunction.IndexOf("trackEvent") < 0)
			{
				string sTrackEvent = "trackEvent('EditFormButton_" +  DornenoGlobal.JSEncode(sButtonId) + "', null);";
				if(sClientClickFunction.StartsWith("javascript:"))
				{
					sClientClickFunction = "javascript:" + sTrackEvent + sClientClickFunction.Substring(11);
				}
				else if(!CommonShared.IsWebDAVUrl(sClientClickFunction))
				{
					sClientClickFunction = sTrackEvent + sClientClickFunction;
				}
			}
			cbea.ClientClickFunction = sClientClickFunction;
			cbea.Enabled = bEnabled;
			cbea.Cancel = false;
			// Any subscriber setting Cancel makes this method return null instead of a button.
			if(OnBeforeCreateButton != null)
			{
				OnBeforeCreateButton(this, cbea);
			}
			if(cbea.Cancel)
			{
				return null;
			}

			// The final values, possibly changed by subscribers, build the MenuItem.
			return CreateButton(cbea.ButtonText, cbea.ButtonId, cbea.ImageUrl, cbea.ButtonPressed, cbea.ConfirmationMessage, cbea.ClientClickFunction, cbea.Enabled, bShowDisabled);
		}

		private static string GetButtonTextFromId(App app, string sButtonId)
		{
			// Button texts are resource strings named EDITFORMBUTTON_ plus the id.
			return app.LoadString("EDITFORMBUTTON_" + sButtonId);
		}

        /// <summary>
		/// Work horse of this method is the underlying DornenoGlobal.GetCustomRootItemTypeImageName method,
		/// as it provides a Base filename for the image (i.e. a name possibly without root item type as a suffix)
		/// and a default filename and looks for a file in this order:
		/// 1) With item type suffix
		/// 2) With custom suffix
		/// 3) Base filename with default suffix 
		/// </summary>
		/// <param name="sButtonId"></param>
		/// <param name="sItemType"></param>
		/// <returns></returns>
		private static string GetButtonImageUrl(string sButtonId, string sItemType)
		{
			if (sItemType == null)
			{
				sItemType = string.Empty;
			}
			
			// Example: button NEW with type cdecision asks for btn_new_cdecision.gif, with
			// btn_new.gif as default.
			string sCustomItemTypeSuffix = sItemType.Length > 0 ? "_" + sItemType : sItemType;
			string sImageUrl = DornenoGlobal.GetCustomRootItemTypeImageName("images/editform/", "btn_" + sButtonId.ToLower() + sCustomItemTypeSuffix + ".gif", "btn_" + sButtonId.ToLower() + ".gif", string.Empty);

			return DornenoGlobal.AssembleURL("~/images/editform/", sImageUrl);
		}


		#endregion

		#region METHODS EVENTUALLY OVERRIDDEN BY SUBCLASSES

		/// <summary>
		/// Method to load list of all available buttons in the EditForm
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList LoadButtons()
		{
			// The list is recreated on every call; without an item or view right an empty list is
			// returned at once.
			m_micReturnValue = new ArrayList();
			try
			{
				if(m_di == null || !m_di.Rights.MayView)
				{
					return m_micReturnValue;
				}

				#region new-button
                // Computed first because later helpers read them: the blob-tab flag gates whole
                // groups, and CanEdit depends on InitContactTabRights.
                bool bIsDMDBlobTab = IsDMDBlobTab();
				InitContactTabRights();

                // The template flag must be set before AddAnswerButton and AddCreateNewFile run.
                if (m_sSelectedBook.Length > 0 && m_sSelectedBook.StartsWith("AB_ACTIVE"))
				{
					m_bShowItemTemplateButton = this.ShowItemTemplateButton();
				}
				if (!m_bIsJoinNow)
				{
					AddItemDocumentBrowseButton();
					AddNewButton();
				}
				AddNewMapLayersButton();
                if (!bIsDMDBlobTab)
                {
                    AddLinkNewItemButton();

                    // AddNewProposalButton runs here for the DOCUMENT tab and again later for the
                    // main tab; the two cases exclude each other.
                    if (string.Compare(m_sActiveTab, "DOCUMENT", true) == 0)
                    {
                        this.AddNewProposalButton();
                    }
                    if (IsRelatedItemTab)
                    {
                        AddCopyButton();
                    }
                    AddLinkButton();
                    AddUnlinkButton();
                    AddLinkExistingFileButton();
                    AddOpenFileButton();
                    // In join-now mode only contacts and addresses keep the save button, and
                    // answer mode never has one.
                    if (!m_bIsJoinNow || "|CONTACT|ADDRESS|".IndexOf("|" + m_di.ItemType + "|") >= 0)
                    {
                        if (m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer)
                        {
                            AddSaveButton();
                        }
                    }
                    AddRefreshButton();
                    AddCancelButton();
                    AddDecisionNavigationButton();
                    if (!m_bIsMobile)
                    {
                        AddSendEmailingButton();
                    }
                    // Scan is offered without a shared scan source or bulk scanning, or with bulk
                    // scanning outside the full-screen frameset.
                    if (!m_App.Config.SharedScanSource && !m_App.User.BulkScanningEnabled ||
                        (m_App.User.CurrentFramesetMode != DornenoUser.FrameSetMode.FullScreen && m_App.User.BulkScanningEnabled))
                    {
                        AddScanButton();
                    }
                    if (!m_bIsMobile)
                    {
                        AddSignButton();
                    }
                    AddOcrButton();

                    // Separators between groups; AddSeparator skips one when nothing was added
                    // since the last.
                    AddSeparator();
                    AddFileVersionButton();
                    AddHandleButton();
                    if (IsRelatedItemTab)
                    {
                        AddLinkWorkflowButton();
                    }
                    AddUnlinkWorkflowButton();


                    AddSeparator();
                    AddRelatedItemsListButtons();
                    if (!m_bIsJoinNow)
                    {
                        AddPostponementButtons();
                        AddPostponementOverviewButton();
                        AddSeparator();
                        AddViewXmlDataButton();
                        AddLinkNewExclusiveDocItemButton();
                        AddCopyFromMainCaseButton();
                        if (IsMainTab)
                        {
                            AddNewProposalButton();
                        }
                        AddUnlockFileButton();
                        if (!m_bIsMobile)
                        {
                            AddPdfFormButton();
                        }
                        if (IsMainTab)
                        {
                            AddCopyButton();
                        }
                        AddMoveButton();
                        AddChangeHistoryButton();
                        AddEmailHistoryButton();
                        AddGenerateReportButton();
                        if (!m_bIsMobile)
                        {
                            AddExcelReportButtons();
                        }
                        if (!m_bIsMobile)
                        {
                            AddEditHtmlMailingButton();
                        }
                        AddMainDeleteButton();
                    }
                    // Related delete runs even in join-now mode, as long as the tab is not the
                    // blob tab excluded above.
                    AddRelatedItemsDeleteButton();
                }
                if (!m_bIsJoinNow)
                {
                    AddSummarizeButton();
                    if (!m_bIsMobile)
                    {
                        AddPrintButton();
                    }

                    if (!bIsDMDBlobTab)
                    {
                        AddCreateDeliveryButton();
                    }
                    AddEmailButton();
                    AddDownloadButton();
                    AddCollaborationButton();
                    AddAnonymizeButton();
                    AddMSTeamsSyncButton();
                    AddSendDigitalButton();
                }
                AddSubLevelButton();
                // Complements the related-tab call inside the main block, so AddLinkWorkflowButton
                // runs at most once.
                if (!this.IsRelatedItemTab)
                {
                    AddLinkWorkflowButton();
                }

				AddAnsweredItemButton();
				if(!m_bIsMobile && !m_bIsJoinNow)
				{
					AddLabelButton();
					AddLetterButton();
				}

                AddCheckInOutButton();
                if (!m_bIsJoinNow)
                {
                    AddMergeOrderButton();

                    // The file viewer button is for the FileViewer frameset outside mobile; the
                    // image viewer for full users without bulk scanning.
                    if (!m_bIsMobile && m_App.User.CurrentFramesetMode == DornenoUser.FrameSetMode.FileViewer && !bIsDMDBlobTab)
                    {
                        AddFileviewerButton();
                    }
                    if (m_App.User.IsDDWEFullUser() && !m_App.User.BulkScanningEnabled && !bIsDMDBlobTab)
                    {
                        AddFileImageViewerButton();
                    }
                    if (!m_bIsMobile)
                    {
                        AddRssButton();
                    }
                    if (!bIsDMDBlobTab)
                    {
                        AddCustomButtons();
                        this.AddOnDemandPdfConversionButton();
                        if (!m_bIsMobile)
                        {
                            AddAnswerButton();
                        }
                        if (!m_bIsMobile)
                        {
                            AddCreateNewFile();
                        }
                    }
                }

				// Separator before the view and navigation buttons.
				AddSeparator();

				AddListFormButtons();
				if(!m_bIsMobile)
				{
					AddHyperlinkButton();
				}

                if (!bIsDMDBlobTab)
                {
                    this.AddAddressLinkModeButton();
                    this.AddShowContactsButton();
                    this.AddShowAddressesButton();
                    this.AddShowActivitiesButton();
                    AddSeparator();
                    if (!m_bIsJoinNow)
                    {
                        if (!m_bIsMobile)
                        {
                            AddWorkflowTrackerButton();
                        }
                        AddBookDataItemViewButton();
                        // Tablet users get no frame button.
                        if (!m_App.User.CanViewTabletUI)
                        {
                            bool bAddFrameButton = true;

                            // Hide frame button if referer is Search.aspx and the case documents tree is enabled
                            if ((DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.UrlReferrer).ToLower().Contains("/search.aspx") &&
                               m_App.Config.FeatureEnabled(Feature.CaseDocumentsTree, null)))
                            {
                                bAddFrameButton = false;
                            }

                            // A frame button is followed by its own separator.
                            if (bAddFrameButton)
                            {
                                AddFrameButton();
                                AddSeparator();
                            }
                        }
                        this.AddEditQRCodeButton();
                        AddOpenQRSplitterPageButton();
                    }
                    AddRelatedItemsBrowseButtons();

                    // Decision lists only for meetings with decision making enabled and edit
                    // rights.
                    if (string.Compare(m_di.ItemType, "MEETING", true) == 0 && m_App.Config.DecisionMakingEnabled && m_di.Rights.MayEdit)
                    {
                        AddDecisionListButton();
                    }
                }
				#endregion
			}
			catch(Exception exc)
			{
				// Any exception stops the remaining helpers, and the buttons added so far are
				// still returned.
				Trace.Write(exc);
			}			
			return m_micReturnValue;
		}

        private bool IsDMDBlobTab()
        {
            bool itemIsDMDBlob = false;
            // On a BLOB tab, the item itself or its parent document must have ItemType2
            // DMDOCUMENT; other tabs give false.
            if (String.Compare(m_sActiveTab, "BLOB", true) == 0)
            {
                itemIsDMDBlob = string.Compare(m_di.ItemType2, "DMDOCUMENT", true) == 0;
                if (!itemIsDMDBlob)
                {
                    IGaltaNiaDocument parentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_di.ParentItem, m_App, "DOCUMENT") as IGaltaNiaDocument;
                    itemIsDMDBlob = parentItem != null && string.Compare(parentItem.ItemType2, "DMDOCUMENT", true) == 0;
                }
            }
            return itemIsDMDBlob;
        }

        private void AddOnDemandPdfConversionButton()
        {
            try
            {
                // BLOB tab, not mobile, with edit rights; opens the conversion popup with size 520
                // by 180.
                if (string.Compare(m_sActiveTab, "BLOB") == 0 &&
                    !m_bIsMobile &&
                    CanEdit)
                {
                    string controlFunction = CommonShared.OpenPopupClientScript("ConvertPdf.aspx?ItemKey=" + m_di.ItemKey, "ConvertPdf", "520", "180", !this.m_App.User.CanViewTabletUI, true, false);
                    m_micReturnValue.Add(CreateEditFormButton("DECOSPDFCONVERT", false, null, controlFunction));
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        private void InitContactTabRights()
        {
            try
            {
                // Reset first so each load starts from false.
                m_bContactsAreWritableForExternalAddresses = false;
                // Set only for an address on the CONTACT tab whose default contact book is local.
                if (String.Compare(m_di.ItemType, "ADDRESS", true) == 0 && String.Compare(m_sActiveTab, "CONTACT", true) == 0 &&
                    m_App.Item.DefaultContactBookIsLocal(m_di as IGaltaNiaAddress))
                {
                    string duplicatesBook = m_di.Container.DefaultContactBook;
                    if (string.IsNullOrEmpty(duplicatesBook))
                    {
                        duplicatesBook = "CONFILEUNDEF";
                    }
                    // The add right on the default contact book, or on CONFILEUNDEF when none is
                    // set, becomes the flag.
                    IGaltaNiaContainer duplicatesBookItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(duplicatesBook,
                        m_App, "CONTAINER") as IGaltaNiaContainer;
                    if (duplicatesBookItem != null)
                    {
                        m_bContactsAreWritableForExternalAddresses = duplicatesBookItem.Rights.MayAdd;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

		private void AddDecisionNavigationButton()
		{
			// Add button to navigate to DecisionMakingDetails.aspx in Edit Form for Documents that are member of a document book that allows decision making
			// and that are in an active decision making process.
			try
			{
				// Outside side panel and answer mode, on the main tab of documents in
				// decision-making books, with view rights and at least one workflow link.
				if(this.m_efdMode != EditFormGlobal.EditFormDisplayMode.SidePanel && this.m_efdMode != EditFormGlobal.EditFormDisplayMode.Answer &&
					this.IsMainTab && string.Compare(this.m_di.ItemType, "DOCUMENT", true) == 0 && 
					this.m_di.Container.DecisionMakingDocumentBook &&
					this.m_di.Rights.MayView && this.m_di.Application.WorkFlow.CountWorkflowLinks(this.m_di.ItemKey, this.m_di.ItemType) > 0)
				{
					string sUrl = DornenoGlobal.AssembleURL(m_di.Application.Config.BaseUrl, "DecisionMakingDetails.aspx?M=" + m_di.ItemKey);
					// Save the item so that pending changes are stored in the DB; otherwise it can seemingly be lost when navigating back to the EditForm.aspx
					string sShowWindowFn = "return SaveAndGoToDecision('" + sUrl + "');";
					m_micReturnValue.Add(CreateEditFormButton("GOTODECISION", false, null, sShowWindowFn));
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}
        #endregion
        #region public methods
        /// <summary>
        /// Method to create Item or File Browse buttons
        /// </summary>
        /// <returns>array list</returns>
        public ArrayList LoadItemBrowseButtons()
		{
			// Returns null, not an empty list, when no browse button applies.
			ArrayList mic = null;
			try
			{
				// Tablet users get position-aware buttons; other users always get both buttons for
				// a keyed main-tab item.
				if(m_App.User.CanViewTabletUI)
				{
					AddItemBrowseButtonsForTablet(ref mic);
				}
				else
				{
					AddItemBrowseButtons(ref mic);
				}
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
			return mic;
		}

		private void AddPostponementButtons()
		{
			try
			{
				// Separators depend on the panel's related item count, which is 0 without a panel.
				int iRelItemCount = 0;
				if(m_dtp != null)
				{
					iRelItemCount = m_dtp.RelItemCount;
				}

				// Only workflow link instances whose workflow instance allows postponement.
				if(string.Compare(m_di.ItemType,"WORKFLOWLINKINSTANCE",true) == 0)
				{
					IGaltaNiaWFLinkInstance idli = m_di as IGaltaNiaWFLinkInstance;
					if(idli.WorkflowInstance != null && idli.WorkflowInstance.AllowPostponement)
					{
						// RelayList refresh is requested with RefreshList=1 for AB_ACTIVE books,
						// as the existing note explains for workflow tabs.
						string sPostponementSettingPage = "PendingItemSettings.aspx?WFLinkInstanceKey=" + m_di.ItemKey + "&ClosePopUp=1&PendingItemSetting=POSTPONE";
						// If opened from workflowtabs then the list of instances must be refreshed after closing.
						if(m_sSelectedBook.Length > 0 && m_sSelectedBook.StartsWith("AB_ACTIVE"))
						{
							sPostponementSettingPage += "&RefreshList=1";
						}
						string fncClick = CommonShared.OpenPopupClientScript(sPostponementSettingPage, "Postponement", "1/2", "1/2", !this.m_App.User.CanViewTabletUI, true, false);

						if(iRelItemCount > 0)
						{
							AddSeparator();
						}
						// The postpone button uses its loaded text; the resume button follows only
						// when the postponement says so.
						m_micReturnValue.Add(this.CreateEditFormButton("POSTPONE", false, string.Empty, fncClick, string.Empty, true, this.m_App.LoadString("EDITFORMBUTTON_POSTPONE"), false));
						// IGP0543: Show Resume button when Workflow is on hold
						if(idli.Postponement.ShowResume())
						{
							m_micReturnValue.Add(this.CreateEditFormButton("RESUME", false, string.Empty, "{return HandleResumeAction(" + DornenoGlobal.JSEncodeQuoted(m_di.ItemKey) + ");}", string.Empty, true, this.m_App.LoadString("EDITFORMBUTTON_RESUME"),false));
						}
						if(iRelItemCount > 0)
						{
							AddSeparator();
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		private void AddPostponementOverviewButton()
		{
			try
			{
				// WORKFLOWINSTANCE tab in list mode only.
				if(string.Compare(m_sActiveTab,"WORKFLOWINSTANCE",true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
				{
					string[] sWFInstKeys = m_di.GetRelItemKeys("WORKFLOWINSTANCE", m_di.ItemType + "WF", true);
					if(sWFInstKeys != null)
					{
						foreach(string sWFInstKey in sWFInstKeys)
						{
							IGaltaNiaWFInstance idwf = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sWFInstKey,m_App,"WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
							// Do not handle manual workflows to improve performance.
							if(idwf != null && string.Compare(idwf.ParentItem,"DECOSMANUALWORKFLOW",true) != 0)
							{
								// The first non-manual instance ends the loop either way: it adds
								// the button only when it allows postponement and its overview
								// data set has rows, so at most one button is added.
								if(!idwf.AllowPostponement)
								{
									break;
								}
								
								DataSet dsPostponementDataSet = idwf.PostponementOverviewDataSet;
								if(dsPostponementDataSet == null || dsPostponementDataSet.Tables.Count <= 0 || dsPostponementDataSet.Tables[0].Rows.Count <= 0)
								{
									break;
								}

								string sClientClickFunction = CommonShared.OpenPopupClientScript("PostponementOverview.aspx?WFInstanceKey=" + idwf.ItemKey, "PostponementOverview", "3/4", "3/4", !m_App.User.CanViewTabletUI, true, false);
								m_micReturnValue.Add(this.CreateEditFormButton("POSTPONEMENTOVERVIEW", false, string.Empty, sClientClickFunction, string.Empty, true, this.m_App.LoadString("EDITFORMBUTTON_POSTPONEMENTOVERVIEW"),false));
								break;
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		private string GetMainCaseItemKeyLinkedToSubcase()
		{
			string sMainCaseItemKey = string.Empty;
			try
			{
				// The result is cached per item key plus timestamp; an empty result is stored as
				// well.
				string cachingKey = "COPYMAINCASEDOC_" + this.m_di.ItemKey + this.m_di.Timestamp;
				object cachedResult = m_App.Cache.ExpiringCache[cachingKey];
				if (cachedResult != null)
				{
					return DornenoGlobal.ConvertNullAndTrim(cachedResult);
				}
				
				bool subtyperelationTypeExistsForCaseType = false;
				// Whether the case type has a shared-documents sub case relation is cached
				// separately per ParentItem.
				string subTypeRelSettingKey = "SUBTYPEREL_EXISTS_" + this.m_di.ParentItem;
				object subTypeRelSettingCachedResult = m_App.Cache.ExpiringCache[subTypeRelSettingKey];
				if (subTypeRelSettingCachedResult != null)
				{
					subtyperelationTypeExistsForCaseType = DornenoGlobal.ConvertNullToBool(subTypeRelSettingCachedResult);
				}
				else
				{
					subtyperelationTypeExistsForCaseType = ((IGaltaNiaFolder)this.m_di).CaseType.HasCaseTypeRelationType(CaseTypeRelation.CaseTypeRelationType.SubcaseWithSharedDocuments);
					m_App.Cache.ExpiringCache[subTypeRelSettingKey] = subtyperelationTypeExistsForCaseType;
				}
				
				if(subtyperelationTypeExistsForCaseType)
				{
					string[] linkedFolderKeys = this.m_di.GetRelItemKeys("FOLDER", "FOLDERFOLD", false);
					if(linkedFolderKeys != null)
					{
						IGaltaNiaFolder linkedFolder = null;
						foreach(string sLinkedFolderKey in linkedFolderKeys)
						{
							linkedFolder = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sLinkedFolderKey, m_App, "FOLDER") as IGaltaNiaFolder;
							// The first linked folder whose case type relates to this case's
							// version as main case with shared documents wins.
							if(linkedFolder != null && linkedFolder.CaseType != null &&
								linkedFolder.CaseType.GetCaseTypeRelationType(((IGaltaNiaFolder)this.m_di).CaseType.VersionId,false) == CaseTypeRelation.CaseTypeRelationType.MainCaseWithSharedDocuments)
							{
								sMainCaseItemKey = sLinkedFolderKey;
								break;
							}
						}
					}
				}

				// The key, or empty when none matched, is stored under the item's cache key before
				// returning.
				m_App.Cache.ExpiringCache[cachingKey] = sMainCaseItemKey;
				return sMainCaseItemKey;
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
			return sMainCaseItemKey;
		}
		#endregion
		#region non-class related helper methods
		/// <summary>
		/// Method to add button manually if the button doen't belong to buttonbar.
		/// </summary>
		/// <param name="sButtonId">Id for button</param>
		/// <param name="sClientClickFunction">Client click event</param>
		/// <returns>MenuItem object</returns>
		public static MenuItem CreateButton(string sButtonId,
			string sClientClickFunction)
		{
			// Text and image are derived from the id, the button is enabled and selectable.
			return CreateButton(null, sButtonId, null, false, null, sClientClickFunction, true, false);
		}

		/// <summary>
		/// Method to create/add button manually if the button doen't belong to buttonbar.
		/// </summary>
		/// <param name="sText">Button Text</param>
		/// <param name="sButtonId">Id for button</param>
		/// <param name="sImageUrl">Image Url</param>
		/// <param name="bButtonPressed">Boolean value if button is pressed or not</param>
		/// <param name="sConfirmationMessage">Confirmation message</param>
		/// <param name="sClientClickFunction">Client click event</param>
		/// <returns>MenuItem objects</returns>
		public static MenuItem CreateButton(string sText,
			string sButtonId,
			string sImageUrl,
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction)
		{
			return CreateButton(sText, sButtonId, sImageUrl, bButtonPressed, sConfirmationMessage, sClientClickFunction, true, false);
		}

		/// <summary>
		/// Method to create/add button manually if the button doen't belong to buttonbar.
		/// </summary>
		/// <param name="sText">Button Text</param>
		/// <param name="sButtonId">Id for button</param>
		/// <param name="sImageUrl">Image Url</param>
		/// <param name="bButtonPressed">Boolean value if button is pressed or not</param>
		/// <param name="sConfirmationMessage">Confirmation message</param>
		/// <param name="sClientClickFunction">Client click event</param>
		/// <param name="bEnabled">Boolean value if button is enabled of not</param>
		/// <param name="bShowDisabled">Boolean value to show button (greyedout) if it is disabled(not selectable as well). Useful in cases where buttontoolbar is created from CreateButton(..) like the one from decossearch page</param>
		/// <returns>MenuItem objects</returns>
		public static MenuItem CreateButton(string sText,
			string sButtonId,
			string sImageUrl,
			bool bButtonPressed,
			string sConfirmationMessage,
			string sClientClickFunction, 
			bool bEnabled,
			bool bShowDisabled=false)
		{
			try
			{
				// A null text loads the resource text through the shared application; a null image
				// builds the default path. An empty string is kept as given.
				if(sText == null)
				{
					sText = GetButtonTextFromId(CommonShared.DornenoApp, sButtonId);
				}
				if(sImageUrl == null)
				{
					sImageUrl = GetButtonImageUrl(sButtonId, null);
				}
				
				MenuItem mi = new MenuItem(sText, sButtonId, sImageUrl);
				
				if(bEnabled)
				{
					// Refs ITWO38201: Add call to trackEvent at start of process.
					string fncClick = sClientClickFunction;
					// A click script already containing trackEvent is used unchanged.
					if(!string.IsNullOrEmpty(sClientClickFunction) && sClientClickFunction.IndexOf("trackEvent") < 0)
					{
						string sTrackEvent = CommonShared.DornenoApp.Config.GetTrackEventScript("BUTTON_" + sButtonId.ToUpper(),null);
						// With javascript: the prefix is kept and the track script, minus its
						// first character, is put right after it; otherwise the track script is
						// put in front unchanged.
						if(sClientClickFunction.StartsWith("javascript:") && sTrackEvent.Length > 0)
						{
							fncClick = "javascript:" + sTrackEvent.Substring(1) + sClientClickFunction.Substring(11);
						}
						else
						{
							fncClick = sTrackEvent + sClientClickFunction;
						}
					}
					mi.Selected = bButtonPressed;
					if (!string.IsNullOrEmpty(sClientClickFunction))
					{
						// WebDAV URLs that are not scripts also become the navigate URL; the click
						// text always goes into Target.
						if(CommonShared.IsWebDAVUrl(sClientClickFunction) && !sClientClickFunction.StartsWith("javascript:"))
						{
							mi.NavigateUrl = fncClick;
						}
						mi.Target = fncClick;
					}
					else if(!string.IsNullOrEmpty(sConfirmationMessage))
					{
						// Without a script, a confirmation message becomes a confirm() script.
						mi.Target = "return confirm(" + DornenoGlobal.JSEncodeQuoted(sConfirmationMessage) + ");";
					}
					else
					{
						mi.Target = string.Empty;
					}
				}
				else
				{
					// Disabled buttons are neither enabled nor selectable and get no navigate URL
					// or click script.
					mi.Enabled	  = bEnabled;
					mi.Selectable = bEnabled;
					mi.NavigateUrl	= string.Empty;
				}
				// Every button gets its access-key text as tooltip, attribute-encoded.
				mi.ToolTip = DornenoGlobal.HtmlAttributeEncode(CommonShared.GetButtonAccessKey(sButtonId));
				// bShowDisabled keeps the button visible but makes it unselectable even when
				// enabled.
				mi.Selectable = mi.Selectable && !bShowDisabled;

				return mi;
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
			// Any exception while building yields null.
			return null;
		}
		#endregion
		#region separator-button
		/// <summary>
		/// Method to create button separator
		/// </summary>
		/// <returns>MenuItem object</returns>
		public static MenuItem CreateButtonSeparator()
		{
			return CreateButtonSeparator(string.Empty);
		}

		/// <summary>
		/// Method to create button separator with Image Url
		/// </summary>
		/// <param name="sImageUrl">Url of Image</param>
		/// <returns>MenuItem object</returns>
		public static MenuItem CreateButtonSeparator(string sImageUrl)
		{
			try
			{
				// An empty image falls back to the toolbar separator image; every separator has id
				// SEPARATOR and no text.
				if(sImageUrl.Length == 0)
				{
					sImageUrl = "~/images/toolbar_separator.gif";
				}
				return new MenuItem("", "SEPARATOR", sImageUrl);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
			return null;
		}

		#endregion


		/// <summary>
		/// Method to add Decov4 file viewer button, which allows to open file in Decov4 Gui. 
		/// </summary>
		private void AddFileImageViewerButton()
		{
			try
			{
				// File items outside the full-screen frameset.
				if(this.IsNonEmpty && string.Compare(m_di.ItemType, "BLOB", true) == 0 && m_App.User.CurrentFramesetMode != DornenoUser.FrameSetMode.FullScreen)
				{
					string sFileImageView = "";
					// Only in related file forms: scans pass the key as both K and B, other files
					// use f with p=1.
					if(string.Compare(m_sActiveTab, "BLOB", true) == 0 && m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
					{
						if(((IGaltaNiaBlob) m_di).IsScan)
						{
							sFileImageView = string.Format("ViewFileFullImageView.aspx?K={0}&B={1}&I={2}&SPN=1&window=popup", m_di.ItemKey, m_di.ItemKey, m_di.ParentItem);
						}
						else
						{
							sFileImageView = string.Format("ViewFileFullImageView.aspx?f={0}&I={1}&p=1", m_di.ItemKey, m_di.ParentItem);
						}
					}
					if(sFileImageView.Length > 0)
					{
						string fncClick = CommonShared.OpenPopupClientScript(sFileImageView, "ViewXmlData", "0.8", "0.8", true, true, false);
						m_micReturnValue.Add(CreateEditFormButton("FILEVIEWER", false, string.Empty, fncClick));
					}
				}	
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Method to add Fileviewer button, which allows to open file or pdf in left/right frame. 
		/// </summary>
		private void AddFileviewerButton()
		{
			try
			{
				if(IsNonEmpty)
				{
                    // The opener key is read and sanitised up front and passed on later when
                    // present.
                    string sOpenerItemKey = Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString["OpenerItemKey"]);
					if (m_App.User.CurrentFramesetMode == DornenoUser.FrameSetMode.FileViewer)
					{
						bool bIsGeoMapLayer = m_di.ItemType == "GEOMAPLAYER";

						// | binds tighter than &&, so the GEOMAPLAYER test joins the
						// folder/location test: a map layer still needs ShowFolderMap and the main
						// tab to count as a map item.
						bool bIsMapItem = m_App.Config.ShowFolderMap && 
							m_sActiveTab.Length == 0 && (m_di is IGaltaNiaFolder || Dorneno.EvdaBex.DornenoGMap.IsLocationItem(m_di,false,false)) | bIsGeoMapLayer;
					
						// Map items and file main item types qualify.
						if(bIsMapItem || m_App.FileMainItemTypes.IndexOf("|" + this.m_di.ItemType + "|") >= 0)
						{
							string rdmActionUrl = "";
                            // The main tab views the item, with f=Map for map items; BLOB forms
                            // view the parent with B for scans or f for files; BLOB lists view the
                            // item. Other tabs leave the URL empty.
                            if (m_sActiveTab.Length == 0)
                            {
                                rdmActionUrl = "ViewFile.aspx?I=" + m_di.ItemKey;
                                if (bIsMapItem)
                                {
                                    rdmActionUrl += "&f=Map";
                                }
                            }
                            else if (m_sActiveTab == "BLOB")
                            {
                                if (m_efdMode == EditFormGlobal.EditFormDisplayMode.RelItemForm)
                                {
                                    if (((IGaltaNiaBlob)m_di).IsScan)
                                    {
                                        rdmActionUrl = string.Format("ViewFile.aspx?I={0}&B={1}", m_di.ParentItem, m_di.ItemKey);
                                    }
                                    else
                                    {
                                        rdmActionUrl = string.Format("ViewFile.aspx?I={0}&f={1}", m_di.ParentItem, m_di.ItemKey);
                                    }
                                }
                                else
                                {
                                    rdmActionUrl = string.Format("ViewFile.aspx?I={0}", m_di.ItemKey);
                                }
                            }
							if(rdmActionUrl != null && rdmActionUrl.Length > 0)
							{
                                // When opened from another item, the frameset mode, display mode
                                // and opener key are appended.
                                if (sOpenerItemKey.Length > 0)
                                {
                                    rdmActionUrl = rdmActionUrl + "&CurrentFramesetMode=FileViewer&EditFormDisplayMode=" + m_efdMode.ToString() + "&OpenerItemKey=" + sOpenerItemKey;
                                }

                                string fncclick = string.Format("top.ShowFileViewerPopup({0});return false;", DornenoGlobal.JSEncodeQuoted(rdmActionUrl));
								MenuItem mi = CreateEditFormButton(bIsMapItem ? "MAP" : "FILEVIEWER", false, string.Empty, fncclick);
                                // Map layers and COBJECT items get the primary layout.
                                if (bIsGeoMapLayer || m_di.ItemType == "COBJECT")
                                {
                                    m_micReturnValue.Add(new DornenoButtonProperties(mi, DornenoButtonProperties.ButtonLayout.Primary));
                                }
                                else
                                {
                                    m_micReturnValue.Add(mi);
                                }
                            }
						}
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc);
			}
		}

		/// <summary>
		/// Method to add Generate/Refresh map button.
		/// </summary>
		private void AddNewMapLayersButton()
		{
			try
			{
				// IsMainTab must be processed first as the following condition test expects a main item to be present in more checks
				if(IsMainTab && m_di.Rights.MayView && m_di.ItemType == "GEOMAPLAYER" && m_App.User.CheckAdminMenuRight(DornenoUser.QuanoBexMenuRights.AddNewTab))
				{
					m_micReturnValue.Add(new DornenoButtonProperties(CreateEditFormButton("NEWMAPLAYERS", false, null, // No confirmation message since first time bootstrap functions queries must be done.
						"javascript:showpopup('NewMapLayers.aspx', 'NewMapLayers', 0, 0, 'scrollbars=0', true, '', '', true, 'NEWMAPLAYERS', 0); return false;"), DornenoButtonProperties.ButtonLayout.Primary));
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc);
			}
		}

        /// <summary>
        /// Add button to show previous document browse button to fetch previous document out of the current records. 
        /// </summary>
        private void AddItemDocumentBrowseButton()
        {
            // Related DOCUMENT tab, where the configuration enables document browsing for the item
            // type.
            if(IsRelatedItemTab && string.Compare(m_sActiveTab, "DOCUMENT", StringComparison.CurrentCulture) == 0 && m_App.Config.ShowDocumentBrowseButton(m_di.ItemType))
            {
                bool bIsItemDocBrowseMode = m_App.User.ItemDocumentBrowseMode;
                // The button is pressed while the user's browse mode is on.
                MenuItem mi = this.CreateEditFormButton("BROWSEFILES",bIsItemDocBrowseMode, null, "{return ToggleItemDocumentBrowseMode();}");
                if (mi != null)
                {
                    m_micReturnValue.Add(new DornenoButtonProperties(mi, DornenoButtonProperties.ButtonLayout.Primary));
                }
            }
        }

        private void AddAnsweredItemButton()
        {
            try
            {
                string answerButtonType = string.Empty;
                string onClickEventFunction = string.Empty;

                // The item type decides which answer link, if any, is offered.
                switch (this.m_di.ItemType)
                {
                    case "WORKFLOWLINKINSTANCE":
                    case "ACTIVITY":
                        // Link instances and activities point to their first document through the
                        // type plus DOC1 relation.
                        string[] documents = this.m_di.GetRelItemKeys("DOCUMENT", m_di.ItemType + "DOC1",true);
                        if (documents != null && documents.Length > 0)
                        {
                            answerButtonType = "ANSWERDOCUMENT";
                            onClickEventFunction = CommonShared.OpenHyperlinkClientScript("item.aspx?I=" + documents[0], string.Empty, string.Empty, false);
                        }
                        break;
                    case "DOCUMENT":
                        // Main-tab documents point back to the answered activity or link instance.
                        if (this.IsMainTab)
                        {
                            string typeOfItem = m_App.Config.UseWorkflow ? "WORKFLOWLINKINSTANCE" : "ACTIVITY";
                            string relationType = typeOfItem + "DOC1";                            
                            // The parent is found through WORKFLOWLINKINSTANCEDOC1 in workflow
                            // mode, ACTIVITYDOC1 otherwise.
                            string parentKey = this.m_di.Application.Item.GetRelParentKey(this.m_di.ItemKey, typeOfItem, relationType);
                            if (parentKey.Length > 0)
                            {
                                string grandParentKey = string.Empty;
                                // Its own parent comes from the URL field in workflow mode, from
                                // the item parent otherwise.
                                if (m_App.Config.UseWorkflow)
                                {
                                    grandParentKey = m_App.Item.QueryField("URL", parentKey);
                                }
                                else
                                {
                                    grandParentKey = m_App.Item.GetItemParent(parentKey);
                                }

                                if (grandParentKey.Length > 0)
                                {
                                    answerButtonType = "ANSWEREDACTIVITY";
                                    // Opens that item on the matching tab with RELTYPE and
                                    // RELITEMKEY set to the relation and parent key.
                                    onClickEventFunction = CommonShared.OpenHyperlinkClientScript("item.aspx?I=" + grandParentKey + "&TAB=" + (m_App.Config.UseWorkflow ? "WORKFLOWINSTANCE" : "ACTIVITY") + "&RELTYPE=" + relationType + "&RELITEMKEY=" + parentKey, string.Empty, string.Empty, false);
                                }
                            }
                        }
                        break;
                }
                // Both a script and a button id are required before anything is added.
                if (onClickEventFunction.Length > 0 && answerButtonType.Length > 0)
                {
                    m_micReturnValue.Add(CreateEditFormButton(answerButtonType, false, string.Empty, onClickEventFunction));
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }
	}
}
