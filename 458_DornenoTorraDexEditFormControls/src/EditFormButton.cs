using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Diagnostics;

using Dorneno.DornenoApp;
using EvdaBexGlobal=Dorneno.EvdaBex.DornenoGlobal;

namespace Dorneno.TorraDex.EditFormControls
{
    // A button div is a variable width div that displays an hovering button at the bottom
    // dependent on the field we are editing.
    // Some hidden fields are used to keep track of additional information whilst the hover buttons are in action.
    public class EditFormButton : EditFormField
    {      
        // Contains the various style of action behavior this hover-div may have.
        internal enum EditFormButtonStyle
        {
            LinkItemButton,
            AddContactButton,
            PostalcodeButton,
            FormulaButton,
            TableSearchButton,
            ActionInfoButton,
            ActivityMemoButton,
            LinkHandlerButton,
            None
        };

        private bool m_bIsFolderTableField;
        private bool m_bIsLbCatalogTableField;

        public override EditFormFieldProperties Properties
        {
            set
            {
                base.Properties = value;
				string tableCon = null;
				if (Properties.ProfileField.ItemProfile != null)
				{
					tableCon = Properties.ProfileField.ItemProfile.IsTableField(Properties.ProfileField.Field);
				}
                m_bIsFolderTableField = (string.Compare(tableCon, "FOLDER", true) == 0);
				m_bIsLbCatalogTableField = (string.Compare(tableCon, "LBCATALOG", true) == 0);

                //Is it a hot field for this type of item:
                Properties.ButtonStyle = GetButtonStyle();
                switch (Properties.ButtonStyle)
                {
                    case EditFormButtonStyle.PostalcodeButton:
                        SetPostalCodeButtonBehavior();
                        break;
                    case EditFormButtonStyle.LinkItemButton:
                        if (tableCon != null)
                            Properties.DropDownItemType = tableCon;
                        break;
                    case EditFormButtonStyle.AddContactButton:
                        Properties.DropDownItemType = "CONTACT";
                        break;
                    default:
                        break;
                }
            }
        }

        // The client-visible button itself. Can be positioned anywhere by using CSS styling.
        protected HtmlInputButton btnButton;
        protected Label lblLinkCount;

        // Called when TorraDex page called Page_Load() which triggers Page_Load of child controls
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The button can either be hidden or visible depending on the state of the data.
            btnButton.Visible = (Properties.ButtonStyle != EditFormButtonStyle.None);

            // Make sure the button has a unique ID tied to the profile name and action.
            if (Properties.ButtonStyle != EditFormButtonStyle.None)
            {
                FormatButton();
            }

            bool bShowLinkCount = ShouldShowLinkCount();
            lblLinkCount.Visible = bShowLinkCount;
            
            if (bShowLinkCount)
            {
                FormatLinkCountLabel();
            }

            switch (Properties.ButtonStyle)
            {
                case EditFormButtonStyle.PostalcodeButton:
                    string sOpenPCDialog = m_App.LoadString("ENTERPOSTCODEANDADRESS");

					btnButton.Attributes.Add("onClick",
						"javascript:DoPostalCodeLookup(" + EvdaBexGlobal.JSEncodeQuoted(Properties.JavascriptClientPrefix) +
						"," + EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.Field.ToUpper()) + ", false," +
						EvdaBexGlobal.JSEncodeQuoted(sOpenPCDialog) + ");");

					if (m_App.Config.PostcodeBAG)
					{
						btnButton.Attributes["class"] = "buttonbase pcbagbutton";
					}

					btnButton.Attributes["title"] = sOpenPCDialog;

					break;
                case EditFormButtonStyle.LinkItemButton:
                    AddLinkItemOnclick(btnButton);
					string sBookDesc = m_App.Item.BookName(Properties.DropDownParentKey);
					if (sBookDesc.Length > 0)
					{
						btnButton.Attributes.Add("title", m_App.LoadString("LINKITEM") + " [" + sBookDesc + "]");
					}

                    break;
                case EditFormButtonStyle.ActionInfoButton:
                    String sActionInfo = m_App.LoadString("PENDINGITEM_ACTIONCODE_PROCESSIFORMATION");
                    btnButton.Attributes.Add("class", "buttonbase actioncodeprocessinfologo");
                    btnButton.Attributes.Add("title", EvdaBex.DornenoGlobal.HtmlAttributeEncode(sActionInfo));
                    btnButton.Attributes.Add("onClick", string.Format("javascript:OpenActionInfo({0}); {1}", EvdaBexGlobal.JSEncodeQuoted(sActionInfo), m_App.Config.GetTrackEventScript("PendingItemDetailAction", "ACTION INFO")));
                    break;
                case EditFormButtonStyle.ActivityMemoButton:
                    btnButton.Attributes.Add("onClick", "javascript:OpenActivityMemoInfo();");
                    break;
                case EditFormButtonStyle.FormulaButton:
                    btnButton.Attributes.Add("onClick", "javascript:CalculateFormula(" + EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.Field) + "," + EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.Formula) + ");");
                    break;
                case EditFormButtonStyle.TableSearchButton:
                    btnButton.Attributes.Add("onClick", "javascript:ShowMultiLevelTableSelection(" + EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.Field) + "," + EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.TableKey) + ", 'R');");
                    break;
                case EditFormButtonStyle.AddContactButton:
					btnButton.Attributes.Add("onClick", "javascript:EditFormLinkNewContact(" +
						EvdaBexGlobal.JSEncodeQuoted(Properties.Item.Application.Item.GetRelType("CONTACT", Properties.Item.ItemType)) + ");");
					btnButton.Attributes.Add("title", m_App.LoadString("ADDNEWCONTACT"));
					if (Properties.IsContactSurnameDropDown() && Properties.DropDownParentKey.Length == 0)
						btnButton.Attributes.Add("style", "display:none;");
					break;
				case EditFormButtonStyle.LinkHandlerButton:
					btnButton.Attributes.Add("onClick", "javascript:return LinkMultipleHandlers(" +
						EvdaBexGlobal.JSEncodeQuoted(Properties.ProfileField.Field) + "," +
						EvdaBexGlobal.JSEncodeQuoted(Properties.Item.ItemKey) + "," +
						EvdaBexGlobal.JSEncodeQuoted(Properties.Item.ItemType) + "," +
						EvdaBexGlobal.JSEncodeQuoted(LinkMultipleHandlersValidationMessage(Properties.Item)) + ");");

					bool bManualItem = Properties.Item.ParentItem.StartsWith("AB_") ||
									   EvdaBexGlobal.ConvertNullAndTrim(Properties.Item.ItemDataRow[Properties.ProfileField.Field]).Length > 0;
					btnButton.Attributes.Add("title", m_App.LoadString(bManualItem ? "LINKEXTRAHANDLERS" : "LINKMULTIPLEHANDLERS"));
					break;
			}
        }

		private string LinkMultipleHandlersValidationMessage(Dorneno.GaltaNia.IGaltaNia di)
		{
			try
			{
				EvdaBex.DornenoField df = di.FormFields.FindField("TEXT7");
				if (df != null)
				{
					string sDescription = df.Description;
					if (string.Compare(di.Application.User.Language, "DE", true) != 0)
						sDescription = sDescription.ToLower();
					return string.Format(di.Application.LoadString("LINKMULTIPLEHANDLERSMSG"), sDescription);
				}
			}
			catch(Exception E)
			{
				Trace.Write(E);
			}
			return string.Empty;
		}

        private void FormatLinkCountLabel()
        {
            try
            {
                int nLinkedCount = CountLinkedItems();
                if (nLinkedCount > 0)
                {
                    if (Dorneno.DornenoApp.Config.IsJoinNow)
                    {
                        lblLinkCount.Attributes.Add("aria-label", lblLinkCount.ID + "_" + Properties.ProfileField.Field);
                    }

                    string sLinkedCount = "(" + EvdaBexGlobal.ConvertNumToStr(nLinkedCount) + ")";
                    lblLinkCount.Text = EvdaBexGlobal.HtmlEncode(sLinkedCount);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        
        private int CountLinkedItems()
        {
            int nRelCount = 0;
            string sCustomItemType = string.Empty; 
            string sCustomItemTable = string.Empty;
            try
            {
				Dorneno.GaltaNia.GaltaNia.RelTypeInfo rti;
                if (m_bIsFolderTableField)
				{
					rti = Item.GetParentRelTypeInfo("FOLDER");
					switch (Item.ItemType)
					{
						case "DOCUMENT":
						case "FOLDER":
						case "LBCATALOG":
							nRelCount = m_App.Item.CountParents(Item.ItemKey, rti.ParentType, rti.RelTypeKey);
							break;
						case "ADDRESS":
						case "CONTACT":
							nRelCount = m_App.Item.CountChildren(Item.ItemKey, rti.ChildType, rti.RelTypeKey);
							break;
						default:
							if (string.IsNullOrEmpty(rti.RelTypeKey))
							{
								rti = Item.GetRelTypeInfo(Item.ItemKey, "FOLDER");
								nRelCount = m_App.Item.CountChildren(Item.ItemKey, rti.ChildType, rti.RelTypeKey);
								break;
							}
							goto case "DOCUMENT";
					}
                }
				else if (string.Compare(Properties.ProfileField.Field, "COMPANY") == 0)
				{
					if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
					{
						rti = Item.GetParentRelTypeInfo("ADDRESS");
						if (string.IsNullOrEmpty(rti.RelTypeKey))
						{
							rti = Item.GetRelTypeInfo(Item.ItemKey, "ADDRESS");
							nRelCount = m_App.Item.CountChildren(Item.ItemKey, rti.ChildType, rti.RelTypeKey);
						}
						else
						{
							nRelCount = CommonShared.CountEditFormLinkParents(m_App, Item.ItemKey, rti.ParentType,
								rti.RelTypeKey);
						}
					}
				}
				else if (string.Compare(Properties.ProfileField.Field, "SURNAME") == 0)
				{
					if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
					{
						rti = Item.GetParentRelTypeInfo("CONTACT");
						nRelCount = m_App.Item.CountParents(Item.ItemKey, rti.ParentType, rti.RelTypeKey);
					}
				}
				else if (m_bIsLbCatalogTableField)
				{
					if (Item.ItemType == "DOCUMENT")
					{
						rti = Item.GetParentRelTypeInfo("LBCATALOG");
						nRelCount = m_App.Item.CountParents(Item.ItemKey, rti.ParentType, rti.RelTypeKey);
					}
					else if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
					{
						rti = Item.GetRelTypeInfo(Item.ItemKey, "LBCATALOG");
						nRelCount = m_App.Item.CountChildren(Item.ItemKey, rti.ChildType, rti.RelTypeKey);
					}
				}
				else if (Properties.ProfileField.IsCustomItemTypeTableField(out sCustomItemType, out sCustomItemTable))
				{
					rti = Item.GetParentRelTypeInfo(sCustomItemType);
					if (!string.IsNullOrEmpty(rti.ParentType) && !string.IsNullOrEmpty(rti.RelTypeKey))
							nRelCount = m_App.Item.CountParents(Item.ItemKey, rti.ParentType, rti.RelTypeKey);
                    if (nRelCount == 0)
                    {
						rti = Item.GetRelTypeInfo(Item.ItemKey, sCustomItemType);
						nRelCount = m_App.Item.CountChildren(Item.ItemKey, sCustomItemType, false);
					}
				}
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return nRelCount;
        }

        private bool ShouldShowLinkCount()
        {
            try
            {
                if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
                {
                    switch (Properties.ProfileField.Field)
                    {
                        case "COMPANY":
                            if ("|ADDRESS|CONTACT|".IndexOf("|" + Item.ItemType + "|") < 0 &&
                                Properties.ProfileField.TableKey.Length == 0)
                                return true;
                            break;
                        case "SURNAME":
                            if (string.Compare(Item.ItemType, "CONTACT", true) != 0 &&
                                Properties.ProfileField.TableKey.Length == 0)
                                return true;
                            break;
                        default:
                            if (m_bIsFolderTableField || m_bIsLbCatalogTableField)
								return true;
                            if (Properties.ProfileField.IsCustomItemTypeTableField())
                                return true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        // Posible CSS class name.
        private void FormatButton()
        {
            try
            {
                btnButton.Visible = true;
                btnButton.ID = EditFormGlobal.GetAspNetIdForField(Properties, "btnButton");

                btnButton.Attributes.Add("class", "buttonbase " + Properties.ButtonStyle.ToString().ToLower());

                if (!ShouldShowButton())
                    btnButton.Attributes.Add("style", "display:none");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        // The button should be visible unless certain highly contextual scenarios.
        private bool ShouldShowButton()
        {
            bool bShow = true;
            try
            {
                //special check for contact and related address item:
                //if address or related address is not editable then hide the button
                if (string.Compare(Properties.ProfileField.Field, "SURNAME", true) == 0)
                {   
                    string sAddress = Item.MainLinkedItemKey("ADDRESS");
                    if (!string.IsNullOrEmpty(sAddress))
                    {
                        if (GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sAddress, m_App, "ADDRESS") is GaltaNia.IGaltaNiaAddress addressItem)
                        {
                            bShow = addressItem.Rights.MayEdit;

                            if (!bShow)
                            {
                                //special case is where address item is not editable by the user because
                                //it is an address copied to a write-only destination.
                                //In that case we should enable the button if the default contact book
                                //of the write-only destination is local.
                                if (m_App.Item.DefaultContactBookIsLocal(addressItem))
                                {
                                    string sDefaultContactBook = addressItem.Container.DefaultContactBook;
                                    if (string.IsNullOrEmpty(sDefaultContactBook))
                                        sDefaultContactBook = "CONFILEUNDEF";
                                    if (GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sDefaultContactBook, m_App, "CONTAINER") is GaltaNia.IGaltaNiaContainer defContactBook)
                                    {
                                        if (defContactBook.Rights.MayAdd)
                                            bShow = true;
                                    }
                                }
                            }

                            if (addressItem.Container != null)
                            {
                                if (addressItem.Container.CheckBookProperty(App.BookProperty.Portalbook))
                                {
                                    bShow = false;
                                }
                            }
                        }
                       
                    }
                }
                else if (string.Compare(Properties.ProfileField.Field, "TEXT7", true) == 0 && Properties.ButtonStyle == EditFormButtonStyle.ActionInfoButton)
                {
                    //special check for Action code process info hover button:
                    //If action code value is empty or filtered actioncode process info exists then show the button
                    string sActionCodeValue = EvdaBexGlobal.ConvertNullAndTrim(Item.ItemDataRow["TEXT7"]);
                    string sActionCodeProcessInfo = m_App.Item.GetActionProcessInfo(sActionCodeValue, ((GaltaNia.IGaltaNiaWFLinkInstance)Item).MainItem.ItemType);
                    bShow = sActionCodeProcessInfo.Length > 0 || sActionCodeValue.Length == 0;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bShow;
        }

        // Some context specific changes here.
        private void SetPostalCodeButtonBehavior()
        {
            try
            {
                if (m_App.Config.PostCodeEnabled())
                {
                    switch (Properties.ProfileField.Field.ToUpper())
                    {
                        case "ZIPCODE":
                            Properties.PostalCodeFields = "MAILADDRESS|ZIPCODE|CITY";
                            break;
                        case "TEXT4":
                            Properties.PostalCodeFields = "TEXT3|TEXT4|TEXT5";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        // Determines the initial style.  The style is calculated when each profile field is displayed to the 
        // user.  It must be persisted for the lifetime of the page, but not so long as to bind the object to a
        // particular item type or profile mode.
        private EditFormButtonStyle GetButtonStyle()
        {
            EditFormButtonStyle bs = EditFormButtonStyle.None;
            string sField = string.Empty;
            try
            {
                //Feedback: The surname 'lookup' of a contact was confused with the company 
                //one and vice versa. This prevents the wrong dialog to open.
                if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
                {
                    if (Properties.IsReadonly)
                    {
						//Feedback: In ReadOnly mode, no buttons should be displayed (except the table search button)
						bs = EditFormButtonStyle.None;
                    }
					else
					{
						sField = Properties.ProfileField.Field;
						switch (sField)
						{
							case "COMPANY":
								//Feedback: The new 'enhanced' lookup behavior may not apply ALL companies
								//Only companies that are linked to this individual.
								if (Properties.DropDownParentKey.Length > 0)
									bs = EditFormButtonStyle.LinkItemButton;
								break;
							case "SURNAME":
								//Click on the icon should follow up on the surname selection table lookup.
								if (Properties.IsContactSurnameDropDown() &&
									string.Compare(Properties.DropDownItemType, "CONTACT", true) == 0)
									bs = EditFormButtonStyle.AddContactButton;
								break;
							case "ZIPCODE":
								if (PostalcodeButtonShouldBeVisible()) bs = EditFormButtonStyle.PostalcodeButton;
								break;
							default:
								string sExcludeDropDown = "|TABLECON|FOLDERTAB|ROLE|";

								if (string.Compare(Properties.ProfileField.Field, "TEXT4", true) == 0
									&& PostalcodeButtonShouldBeVisible())
								{
									bs = EditFormButtonStyle.PostalcodeButton;
									break;
								}

								if (Properties.DropDownItemType.Length > 0 &&
									Properties.DropDownParentKey.Length > 0 &&
									sExcludeDropDown.IndexOf("|" + Properties.DropDownItemType + "|") < 0)
									bs = EditFormButtonStyle.LinkItemButton;
								break;
						}
					}
                }
                else
                {
                    if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf("|" + Item.ItemType + "|") >= 0)
                    {
						sField = Properties.ProfileField.Field;
						switch (sField)
						{
							case "MEMO":
								bs = EditFormButtonStyle.ActivityMemoButton;
								break;
							case "TEXT7":
								bs = EditFormButtonStyle.ActionInfoButton;

								//Other types of linked items would generate ambiguity in Javascript.
								//(ExtJS linked items were deprecated)
								Properties.DropDownItemType = "ACTION";
								break;
							case "TEXT3":
								//User may manually select a single handler for the manual item.
								//When Edit Group has previously been closed then process dialog of workflow will no longer
								//be accessible. When the Edit Group dialog has been minimized then this route is short-
								//cutting the need for locating and restoring the process dialog. The same work can be
								//accomplished.
								if (String.Compare(Item.ItemType, "WORKFLOWLINKINSTANCE") == 0
									&& m_App.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.RIGHT_ONEHANDLER))
								{
									GaltaNia.IGaltaNiaWFLinkInstance wfLink = Item as GaltaNia.IGaltaNiaWFLinkInstance;
									if (wfLink != null && wfLink.IsManual && !wfLink.IsCompleted && !Properties.IsReadonly)
										bs = EditFormButtonStyle.LinkHandlerButton;
								}
								break;
							case "TEXT8":
								if (String.Compare(Item.ItemType, "ACTIVITY") == 0 && !Properties.IsReadonly)
									bs = EditFormButtonStyle.LinkHandlerButton;
								break;
						}
                    }
                    else if (string.Compare(Item.ItemType, "USRINFO", true) == 0)
                    {
						sField = Properties.ProfileField.Field;
						switch (sField)
						{
							case "ZIPCODE":
								//no break:
							case "TEXT4":
								if (PostalcodeButtonShouldBeVisible())
									bs = EditFormButtonStyle.PostalcodeButton;
								break;
						}
                    }
                }

                if (Properties.ProfileField.TableKey.Length > 0 &&
                    Properties.ProfileField.TableLevel == 1 && !Properties.IsReadonly &&
                    string.Compare(m_App.Item.QueryField("BOL8", Properties.ProfileField.TableKey), "1") == 0)
                    bs = EditFormButtonStyle.TableSearchButton;

                if (string.Compare(Item.ItemType, "FOLDER") == 0 && Properties.ProfileField.Formula.Length > 0)
                    bs = EditFormButtonStyle.FormulaButton;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bs;
        }

        private bool PostalcodeButtonShouldBeVisible()
        {
            try
            {
				if (m_App.Config.PostCodeEnabled())
                {
                    switch (Properties.ProfileField.Field.ToUpper())
                    {
                        case "ZIPCODE":
                            //USER INFO-> CONTACT, do not show postalcode button on EditForm for default addressbook
							if (m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType.ToUpper() + "|") >= 0
                                || "|USRINFO|".IndexOf("|" + Item.ItemType.ToUpper() + "|") >= 0)
                                return Item.FormFields.IndexOf("MAILADDRESS") >= 0 &&
                                       Item.FormFields.IndexOf("CITY") >= 0;
                            break;
                        case "TEXT4":
                            if (string.Compare(Item.ItemType, "ADDRESS", true) == 0 &&
                                Item.FormFields.IndexOf("TEXT3") >= 0 &&
                                Item.FormFields.IndexOf("TEXT5") >= 0)
                                return true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return false;
        }

        // Called when the form loads.  Generates a client-side script to handle the 'hover-button' action.  This script is displayed when the button
        // is pressed.  For some buttons this is an alert prompt of static text.  For others it is an already calculated script link with embedded parameters.
        private void AddLinkItemOnclick(HtmlInputButton btnButton)
        {
            string sScript = string.Empty;
            string sSearchType = string.Empty;

            try
            {
                string sRelType = string.Empty;
                bool bParentChild = true;

                //See if there is a relation type between this item and the child item we want to link:
                sRelType = Item.Application.Item.GetRelType(Item.ItemType, Properties.DropDownItemType);
                if (sRelType.Length == 0)
                {
                    //If not, see if there a reltype between the child item and this item:
                    sRelType = Item.Application.Item.GetRelType(Properties.DropDownItemType, Item.ItemType);
                    bParentChild = false;
                }

                // Fix bug 7757: If we try to link items to themselves, we should NOT switch the relation type;
                // the normal Parent_Child relation type should be used.
                if (string.Compare(Item.ItemType, Properties.DropDownItemType, true) == 0 &&
                    m_App.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0)
                {
                    const bool defaultParentChild = true;
                    bParentChild = defaultParentChild;
                }

                sSearchType = Item.ItemKey + "|" + Properties.DropDownItemType + "|" +
                              sRelType + "|" + (bParentChild ? "1" : "0");
                string sItemSearchType = "LINK";

                //If there is a relation type already between the items then use the profile selector popup to 
                //add more items, rather than replacing items:
                if (Properties.DisplayMode != EditFormGlobal.EditFormDisplayMode.ModifyBulkItem)
                {
                    Dorneno.DornenoApp.Item.RelTypeQuantity relQuantity = Item.Application.Item.
                        GetQuantityFromRelType(sRelType, Properties.DropDownItemType, bParentChild, Item.ItemType);

                    switch (relQuantity)
                    {
                        case Dorneno.DornenoApp.Item.RelTypeQuantity.MANY2MANY:
                        case Dorneno.DornenoApp.Item.RelTypeQuantity.ONE2MANY:
                            sItemSearchType = "LINK2";
                            break;

                        //Javascript side will remove existing reltype depending on type.
                        default:
                            sItemSearchType = "LINK1";
                            break;
                    }
                }
                sScript = "{return ShowSelectWindow(" + EvdaBexGlobal.JSEncodeQuoted(sSearchType + "|") +
					" + this.id + '|" + Properties.DisplayMode.ToString() +
					"|" + (m_App.Config.DoNotCloseLinkWindow ? "1" : "0") +
					"','" + sItemSearchType + "')}";
            }
            catch
            {
            }

            if (sScript.Length > 0)
            {
                btnButton.Attributes.Add("OnClick", sScript);
            }
        }

    }
}
