/*
 * Renders a toolbar of buttons as an ASP.NET user control and passes postback clicks on those
 * buttons to subscribers. Callers fill the ButtonBar list through AddButton, AddSeparator and
 * related methods, using plain MenuItem objects, DornenoButtonProperties wrappers that add a
 * layout, or controls. On each load ProcessPagePostback first raises ButtonMenuClick for a
 * matching posted button, then LoadButtonBar rebuilds the panel from the list. When
 * MaxDefaultButtons is set, GetButtonsInToolbar decides which buttons get their own cell and the
 * rest go into an overflow dropdown, while share buttons go into a separate dropdown. HideButton
 * can only find cells that LoadButtonBar has already built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.DornenoApp;
using System.Diagnostics;
using System.Linq;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// The button list lives only in this instance and is turned into controls by LoadButtonBar, so
	/// entries added after it runs appear only if it is called again.
	/// </summary>
	public class DornenoButtonBar : System.Web.UI.UserControl
	{
		#region UI Elements
		/// <summary>
		/// Container that LoadButtonBar clears and refills on each call and that FindButtonCell
		/// searches.
		/// </summary>
		protected System.Web.UI.WebControls.Panel pnlButtonBar;
		/// <summary>
		/// Dropdown bound to the toolbar overflow DataTable.
		/// </summary>
		protected MiraTixDropDown ImgDrp;
		/// <summary>
		/// Dropdown bound to the share-button DataTable and shown with a share icon.
		/// </summary>
		protected MiraTixDropDown lstDrp;
		#endregion

		private bool m_bAllowAccessKeys = true;
		/// <summary>
		/// -1 means no limit, in which case GetButtonsInToolbar returns null and every button gets
		/// its own cell.
		/// </summary>
		private int m_iMaxDefaultButtons = -1;
		/// <summary>
		/// Pipe-separated button IDs that GetButtonsInToolbar promotes, in this order, after the
		/// fixed buttons.
		/// </summary>
		private string m_sMRUList = string.Empty;
		private string m_sWebPageName = string.Empty;

		/// <summary>
		/// Name of a client-side function that is called with the button ID and element before the
		/// button's own client script.
		/// </summary>
		string m_sOnBeforeClientClick = string.Empty;

		public string OnBeforeClientClick
		{
			get
			{
				try
				{
                    // On the tablet UI an empty value falls back to HighlightButtonbarButton; an
                    // exception while reading the user is swallowed and the stored value is
                    // returned unchanged.
                    if (this.m_sOnBeforeClientClick.Length == 0 && this.app.User.CanViewTabletUI)
                        this.m_sOnBeforeClientClick = "HighlightButtonbarButton";
				}
				catch { }
				return this.m_sOnBeforeClientClick;
			}
			set
			{
				this.m_sOnBeforeClientClick = value;
			}
		}

		/// <summary>
		/// Entries may be a MenuItem, a DornenoButtonProperties wrapping a MenuItem or a Control,
		/// or a Control; list order is display order.
		/// </summary>
		ArrayList m_ButtonBar;
		bool m_bDornenoStyle;
		private bool m_bShowRightBorder = true;
		int m_iButtonSize;
		/// <summary>
		/// Cache with three states: -1 not yet resolved, 0 false, 1 true.
		/// </summary>
		int m_iUsePopupMenu = -1;

		private Dorneno.DornenoApp.App m_app;

		private Dorneno.DornenoApp.App app
		{
			get
			{
				// Resolved from CommonShared on first use and kept for the control's lifetime.
				if (m_app == null)
					m_app = CommonShared.DornenoApp;
				return m_app;
			}
		}

		public bool UsePopupMenu
		{
			get
			{
				// The first read decides from the tablet UI flag and caches the result; the setter
				// overrides it.
				if (m_iUsePopupMenu == -1)
					m_iUsePopupMenu = (app.User.CanViewTabletUI) ? 1 : 0;
				return (m_iUsePopupMenu > 0);
			}
			set
			{
				m_iUsePopupMenu = (value) ? 1 : 0;
			}
		}
		/// <summary>
		/// Raised from ProcessPagePostback during Page_Load, so a posted button is only found if
		/// the list was filled before this control's Page_Load runs.
		/// </summary>
		public event MenuEventHandler ButtonMenuClick;

		///////////////////////////////////////////////////////////////////////
		public ArrayList ButtonBar
		{
			get
			{
				if (m_ButtonBar == null)
					m_ButtonBar = new ArrayList();
				return m_ButtonBar;
			}
		}
		///////////////////////////////////////////////////////////////////////
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The click is dispatched against the current list before the controls are rebuilt, so
			// handlers can still add, remove or select buttons and see the change rendered.
			ProcessPagePostback();
			LoadButtonBar();
		}

		/////////////////////////////////////////////////////////////////////////
		private bool ProcessPagePostback()
		{
			// These are the fields that ASP.NET client postbacks fill with the source control's ID
			// and argument; both must be present.
			string sEventTarget = Request.Params["__EVENTTARGET"];
			string sEventArgument = Request.Params["__EVENTARGUMENT"];

			if ((sEventTarget != null) && (sEventArgument != null))
			{
				// Both IDs are put into the same separator form, so the containment test works
				// whichever separator the posted target uses.
				string tIDs = ClientID.Replace(ClientIDSeparator, IdSeparator);

				if (sEventTarget.Replace(ClientIDSeparator, IdSeparator).Contains(tIDs))
				{
					// Find the ID in the event target
					int iPos = sEventTarget.IndexOf("ButtonBar_");

					if (iPos >= 0)
					{
						if (ButtonMenuClick != null)
						{
							// Example: a target ending in "ButtonBar_SAVE" gives "SAVE", which is
							// compared case-insensitively with each MenuItem.Value; the first
							// match wins.
							string sID = sEventTarget.Substring(iPos + "ButtonBar_".Length);
							Type tMenuItemType = typeof(MenuItem);
							MenuItem mi = null;

							for (int iMenu = 0; iMenu < ButtonBar.Count; iMenu++)
							{
								// This is an exact type test, so items wrapped in
								// DornenoButtonProperties are never matched here and raise no
								// ButtonMenuClick.
								if (ButtonBar[iMenu].GetType() == tMenuItemType)
								{
									mi = (MenuItem)ButtonBar[iMenu];

									if (string.Compare(sID, mi.Value, true) == 0)
									{
										ButtonMenuClick(this, new MenuEventArgs(mi));
										return true;
									}
								}
							}
						}
					}
				}
			}

			// False when nothing was posted, the target belongs to another control, no handler is
			// attached or no plain MenuItem matched.
			return false;
		}

		/////////////////////////////////////////////////////////////////////////
		public void LoadButtonBar()
		{
			try
			{
				// The class is appended on every call, so repeated calls append it again.
				if (InvertedBehaviour)
					this.pnlButtonBar.CssClass += " whitebackground";

				bool isAdminApp = this.app.IsAdminApp;

				// Clearing first lets the method run more than once per request without
				// duplicating the table.
				pnlButtonBar.Controls.Clear();
				HtmlTable tbl = new HtmlTable();
				HtmlTableRow htr = new HtmlTableRow();
				
				
				HtmlTableCell htc = null;

				// Rows are (image, text, client script, value), the shape the dropdowns bind to;
				// this table collects toolbar overflow.
				DataTable DropdownImgButtons = new DataTable();
				DropdownImgButtons.Columns.Add(new DataColumn("imagePath"));
				DropdownImgButtons.Columns.Add(new DataColumn("text"));
				DropdownImgButtons.Columns.Add(new DataColumn("clientscript"));
				DropdownImgButtons.Columns.Add(new DataColumn("value"));

				// Same shape; this table collects share buttons.
				DataTable DropdownListButtons = new DataTable();
				DropdownListButtons.Columns.Add(new DataColumn("imagePath"));
				DropdownListButtons.Columns.Add(new DataColumn("text"));
				DropdownListButtons.Columns.Add(new DataColumn("clientscript"));
				DropdownListButtons.Columns.Add(new DataColumn("value"));

                // 20px stays in effect for the admin app and for the non-Dorneno style.
                int iButtonbarHeight = 20;

				if (DornenoStyle)
				{
					// Outside the admin app the height is ButtonSize plus 16, so a ButtonSize of
					// 32 gives 48px; inverted forms use a fixed 30px.
					if (!isAdminApp)
					{
						// admin menu hoogte, icons staan boven elkaar
                        iButtonbarHeight = InvertedBehaviour ? 30 : (ButtonSize + ADMINBUTTONDISPLAYSIZE);
					}
					tbl.CellPadding = 0;
					tbl.CellSpacing = 0;
					tbl.Border = 0;
					tbl.Height = iButtonbarHeight.ToString() + "px";
					htr.Height = tbl.Height;
				}

				if (WorkflowIndicator)
				{
					// The indicator cell comes first, to the left of every button.
					htr.Controls.Add(WorkflowIndicatorCell());
				}

				// Share buttons are counted in a first pass because the count lowers the toolbar
				// limit before GetButtonsInToolbar runs.
				int iRightAlignedContents = 0;
				// Walk through submenu items and list items in list
				for (int iButton = 0; iButton < ButtonBar.Count; iButton++)
				{
					// Are we dealing with a MenuItem object or...
					MenuItem menuItem = (ButtonBar[iButton] is DornenoButtonProperties) ? ((DornenoButtonProperties)ButtonBar[iButton]).ButtonObject as MenuItem : ButtonBar[iButton] as MenuItem;
					// With a limit in place AddButtonID keeps share buttons out of the toolbar;
					// without a limit the output loop draws them in the toolbar as well.
					if (IsShareButton(menuItem))
					{
						iRightAlignedContents++;
						AddButtonToDataTable(menuItem, DropdownListButtons);
					}
				}

				// Example: MaxWidth 400 on desktop gives 400 / 30 - 1 = 12, capped by the user's
				// MobileAppMaxFormButtons and never below 2; on tablets each button takes 50px,
				// giving 7.
				if (MaxWidth >= 0)
					MaxDefaultButtons = Math.Max(2, Math.Min(app.User.MobileAppMaxFormButtons, MaxWidth / (app.User.CanViewTabletUI ? 50 : 30) - 1));

				// One slot is given up for the share dropdown cell; with no limit set, the getter
				// turns the resulting -2 back into -1, so "no limit" is kept.
				if (iRightAlignedContents > 0)
					--MaxDefaultButtons;

				// Null means no limit; otherwise these are the IDs that get their own cell.
				StringCollection adsButtonsInToolbar = GetButtonsInToolbar();
				// With a limit a separator is pending from the start, so the first visible button
				// is preceded by one; without a limit only separators from the list are drawn.
				MenuItem miSeparator = (adsButtonsInToolbar != null) ? EditFormButtonBar.CreateButtonSeparator() : null;

				// Do the actual output
				for (int iButton = 0; iButton < ButtonBar.Count; iButton++)
				{
					try
					{
						// Plain entries are treated as LeftAligned.
						DornenoButtonProperties.ButtonLayout Layout = DornenoButtonProperties.ButtonLayout.LeftAligned;
						Object Button = null;
						if (ButtonBar[iButton] is DornenoButtonProperties)
						{
							// Button + Layout
							DornenoButtonProperties dbp = (DornenoButtonProperties)ButtonBar[iButton];
							Button = dbp.ButtonObject;
							Layout = dbp.Layout;
						}
						else
						{
							// Just a Button
							Button = ButtonBar[iButton];
						}

						if (Button == null)
						{
							continue;
						}

						// On tablets there is no place for secondary buttons in the Toobar,
						// so they are not drawn.
						if (app.User.CanViewTabletUI && Layout == DornenoButtonProperties.ButtonLayout.AlwaysHidden)
						{
							continue;
						}

						// A cell is created for every entry but is only added to the row when
						// something is drawn in it.
						htc = NewButtonTableCell(iButtonbarHeight);
						if (Button is Control)
						{
							AddCustomWebControl((Control)Button, htc);
							htr.Controls.Add(htc);
						}
						else if (Button is MenuItem)
						{
							MenuItem mi = (MenuItem)Button;

							// Separators are not drawn where they stand: the latest one becomes
							// pending and is emitted just before the next button whose cell width
							// is not 0px, so consecutive separators collapse into one and a
							// trailing separator is never drawn.
							if (string.Compare(mi.Value, "SEPARATOR") == 0)
							{
								miSeparator = mi;
							}
							else
							{
								if ((adsButtonsInToolbar == null) || (adsButtonsInToolbar.Contains(mi.Value)))
								{
									AddMenuItem((MenuItem)Button, htc);
									//  added evaluation for width of cell because using selecting default answer (via popup) in dashboard led to an empty cell
									//  this seems to be related with MaxDefaultbuttons
									if (htc.Width != "0px" && miSeparator != null)
									{
										HtmlTableCell htcSeparator = NewButtonTableCell(iButtonbarHeight);
										AddMenuItem(miSeparator, htcSeparator);
										htr.Controls.Add(htcSeparator);
										miSeparator = null;
									}
									htr.Controls.Add(htc);
								}
								else
								{
									// Buttons not chosen for the toolbar go to the overflow
									// dropdown, except share buttons, which are already in the
									// share dropdown.
									if (!IsShareButton(mi))
										AddButtonToDataTable(mi, DropdownImgButtons);
								}
							}
						}

					}
					catch (Exception ex)
					{
						// A failing entry is traced and skipped, and the rest of the bar still
						// renders.
						Trace.Write(ex);
					}
				}

				if (iRightAlignedContents > 0)
				{
					// If the dropdown template has the arrow element, the arrow is replaced with
					// the share icon and the popup is placed 34px from the right.
					HtmlGenericControl btnDown = lstDrp.FindControl("btnDownArrow") as HtmlGenericControl;
					if (btnDown != null)
					{
						btnDown.Style.Remove("background-Image");
						btnDown.Style.Add("background-Image", "url('images/btn_share-24.gif')");
						((HtmlGenericControl)lstDrp.FindControl("pnlDisplayWindow")).Style.Add("right", "34px");
					}
					lstDrp.ToolTip = app.LoadString("EDITFORMBUTTON_SHAREFILES");

					lstDrp.DataSource = DropdownListButtons;
					HtmlTableCell htcrt = new HtmlTableCell();
					lstDrp.Visible = true;
					lstDrp.ShowButtonFace = DornenoStyle;
					htcrt.Controls.Add(lstDrp);
					if (DornenoStyle)
					{
						htcrt.Width = app.User.CanViewTabletUI ? "50px" : "40px";
						htcrt.Attributes.Add("class", "ButtonUnpressed");
					}
					htr.Controls.Add(htcrt);
				}
				
				// The overflow dropdown is added last, at the right end of the button row.
				if (DropdownImgButtons.Rows.Count > 0)
				{
					ImgDrp.DataSource = DropdownImgButtons;
					htc = new HtmlTableCell();
					ImgDrp.Visible = true;
					ImgDrp.ShowButtonFace = DornenoStyle;
					htc.Controls.Add(ImgDrp);
					if (DornenoStyle)
					{
						htc.Width = app.User.CanViewTabletUI ? "50px" : "40px";
						htc.Attributes.Add("class", "ButtonUnpressed");
					}
					htr.Controls.Add(htc);					
				}

				tbl.Rows.Add(htr);
				if (DornenoStyle)
				{
					// The button table is wrapped in a full-width table so it can be aligned (left
					// in the admin app, right elsewhere) and framed by the admin edge images and
					// an optional close button.
					HtmlTable tblAll = new HtmlTable();
					tblAll.Border = 0;
					tblAll.CellPadding = 0;
					tblAll.CellSpacing = 0;
					tblAll.Width = "100%";
					HtmlTableRow htr2 = new HtmlTableRow();
					HtmlTableCell htcAll;
					HtmlImage imgAll;

					if (isAdminApp)
					{
						//Toolbarknop aan de linkerkant
						htcAll = new HtmlTableCell();
						htcAll.Width = "7px";
						imgAll = new HtmlImage();
						imgAll.Src = "~/images/tb-left.gif";
						htcAll.Controls.Add(imgAll);
						htr2.Cells.Add(htcAll);
					}

					htcAll = new HtmlTableCell();
					htcAll.Align = isAdminApp ? "left" : "right";
					htcAll.Attributes.Add("class", "ButtonBar");
					htcAll.Controls.Add(tbl);
					htr2.Cells.Add(htcAll);

					// Answer-wizard mode needs both the query flag and the NewWF frameset mode.
					bool bAnswerWizard = ((Page.ClientQueryString.Contains("NEWITEMFROMANSWERWIZARD") && app.User.CurrentFramesetMode == DornenoUser.FrameSetMode.NewWF));

					// The close button appears on pt=0 pages that are not shown in a modal popup,
					// or in answer-wizard mode.
					if ((Page.ClientQueryString.Contains("&pt=0") && !Page.ClientQueryString.Contains("ShowModalPopUp")) || bAnswerWizard)
					{
						htcAll = new HtmlTableCell();
						htcAll.Align = "center";
						htcAll.VAlign = "middle";
						htcAll.Width = "40";
						htcAll.Attributes.Add("class", "ButtonBar");

						HtmlAnchor btnClose = new HtmlAnchor();

						// LINKNEWITEM and answer-wizard pages close the parent frame; any other
						// case closes a hover popup identified by the anchor's ClientID.
						if (this.Page.ClientQueryString.Contains("LINKNEWITEM"))
							btnClose.Attributes.Add("onClick", "javascript:CloseFrame(window.frameElement.parentNode,'');");
						else if (bAnswerWizard)
							btnClose.Attributes.Add("onClick", "javascript:CloseFrame(window.frameElement.parentNode,'ANSWERWIZARD');");
						else
							btnClose.Attributes.Add("onClick", "javascript:CloseHoverPopup(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(btnClose.ClientID) + ");");

						imgAll = new HtmlImage();
						imgAll.Src = "~/images/remove@2x.png";
						imgAll.Width = 21;
						imgAll.Height = 21;

						btnClose.Title = this.app.LoadString("EDITFORMBUTTON_CLOSEADMINDATA");
						btnClose.Style.Add("cursor", "pointer");

						btnClose.Controls.Add(imgAll);

						htcAll.Controls.Add(btnClose);
						htr2.Cells.Add(htcAll);
					}

					if (isAdminApp)
					{
						//Toolbarknop aan de rechterkant
						htcAll = new HtmlTableCell();
						htcAll.Width = "5px";
						imgAll = new HtmlImage();
						imgAll.Src = "~/images/tb-right.gif";
						htcAll.Controls.Add(imgAll);
						htr2.Cells.Add(htcAll);
					}

					tblAll.Rows.Add(htr2);

					pnlButtonBar.Controls.Add(tblAll);
				}
				else
				{
					// The non-Dorneno style uses the same wrapper with a single right-aligned cell
					// and no height settings.
					HtmlTable tblAll = new HtmlTable();
					tblAll.Border = 0;
					tblAll.CellPadding = 0;
					tblAll.CellSpacing = 0;
					tblAll.Width = "100%";
					HtmlTableRow htr2 = new HtmlTableRow();
					HtmlTableCell htcAll = new HtmlTableCell();
					htcAll.Align = "right";
					htcAll.Attributes.Add("class", "ButtonBar");
					htcAll.Controls.Add(tbl);
					htr2.Cells.Add(htcAll);
					tblAll.Rows.Add(htr2);
					pnlButtonBar.Controls.Add(tblAll);
				}
				// An optional bbm query value moves the bar right by that many pixels; zero or
				// negative values are ignored.
				int iMargin = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Page.Request.QueryString["bbm"]);
				if (iMargin > 0)
					pnlButtonBar.Style[HtmlTextWriterStyle.MarginLeft] = iMargin.ToString() + "px";

			}
			catch (Exception ex)
			{
				// A failure leaves the panel as far as it was built and is not rethrown.
				Trace.Write(ex);
			}
		}

		private bool IsShareButton(MenuItem mi)
		{
			// A null item is never treated as a share button.
			return ((mi != null) && IsShareButton(mi.Value));
		}
		
		/////////////////////////////////////////////////////////////////////////
		private bool IsShareButton(string sButtonId)
		{
			//Send To Popup
			return (((sButtonId != null) && (Array.IndexOf<string>(m_asShareButtons, sButtonId.ToLower()) >= 0)));
		}

		/////////////////////////////////////////////////////////////////////////
		private void AddButtonToDataTable(MenuItem mi, DataTable dt)
		{
			// Disabled buttons never reach either dropdown.
			if (mi.Enabled)
			{
				string sTarget = (mi.Target == null) ? string.Empty : mi.Target;
				// The pre-click hook is wrapped in a typeof guard; hook HighlightButtonbarButton,
				// value SAVE and target "javascript:Save()" give "javascript:if (typeof
				// HighlightButtonbarButton != 'undefined')\r\n  HighlightButtonbarButton('SAVE',
				// this);\r\nSave()". Unlike in AddMenuItem, this happens whenever a limit exists,
				// not only on tablets.
				if (MaxDefaultButtons >= 0 && !string.IsNullOrEmpty(OnBeforeClientClick))
				{
					string sNewTarget = OnBeforeClientClick.Replace("javascript:", string.Empty);
					sNewTarget = "if (typeof " + sNewTarget + " != 'undefined')\r\n"
						+ "  " + sNewTarget + "('" + mi.Value + "', this);\r\n";

					// Remove 'javascript' from sTarget and add it at the front of the string
					sTarget = sTarget.Replace("javascript:", string.Empty);
					sTarget = "javascript:" + sNewTarget + sTarget;
				}

				if (sTarget == null)
					sTarget = string.Empty;

				// The image URL is mapped for the device, non-inverted, before binding.
				dt.Rows.Add(new object[] { CommonShared.DeviceButtonImage(mi.ImageUrl, false), mi.Text, sTarget, mi.Value });
			}
		}

		/// <summary>
		/// Builds a cell hidden with display none that holds the workflow wait image; the full
		/// WFINDICATOR string is kept in an attribute, and only its part before the first '|'
		/// becomes the tooltip.
		/// </summary>
		HtmlTableCell WorkflowIndicatorCell()
		{
			HtmlImage imgwf = new HtmlImage();
			imgwf.ID = "imgWFIND";
			imgwf.Src = "images/waitwf.gif";
			imgwf.Width = 22;
			imgwf.Height = 22;
			imgwf.Alt = "wf";

			string indicatortext = this.app.LoadString("WFINDICATOR");
			imgwf.Attributes["indicatortext"] = indicatortext;
			imgwf.Attributes["title"] = indicatortext.Split('|')[0];

			HtmlTableCell htcwf = new HtmlTableCell()
			{
				ID = "tdWFIND",
				Attributes = { ["class"] = "wfind" },
				Style = { [HtmlTextWriterStyle.Display] = "none" },
				Width = "28px",
				Controls = { imgwf }
			};

			return htcwf;
		}

		private HtmlTableCell NewButtonTableCell(int iButtonbarHeight)
		{
			HtmlTableCell ht = new HtmlTableCell();
			// The height is only set in the Dorneno style, where it matches the row height.
			if (DornenoStyle)
				ht.Height = iButtonbarHeight.ToString() + "px";
			return ht;
		}
		public bool ShowRightBorder
		{
			get
			{
				return m_bShowRightBorder;
			}
			set
			{
				m_bShowRightBorder = value;
			}
		}
		/// <summary>
		/// Finds the cell AddMenuItem created for a button, whose ID is "td" plus the button value,
		/// compared case-insensitively. In the Dorneno style the panel's first table is the
		/// wrapper, so it looks through that table's first-row cells for the inner button table;
		/// otherwise it uses the first table itself. It returns null before LoadButtonBar has run,
		/// and for disabled buttons and separators, whose cells get no ID.
		/// </summary>
		private HtmlTableCell FindButtonCell(string sButtonId)
		{
			//  scan the pnlbuttonbar to find the HtmlTable
			try
			{
				//  first HTML table (correct as long as div is not on the page)
				HtmlTable htbl = null;
				foreach (System.Web.UI.Control tbl in pnlButtonBar.Controls)
				{
					if (tbl is HtmlTable)
					{
						if (DornenoStyle)
						{
							HtmlTable tmpTbl = (HtmlTable)tbl;
							if (tmpTbl.Rows.Count > 0 && tmpTbl.Rows[0].Cells.Count > 0)
							{
								foreach (System.Web.UI.Control htc in tmpTbl.Rows[0].Cells)
								{
									foreach (Control ctrl in htc.Controls)
									{
										if (ctrl is HtmlTable)
										{
											htbl = (HtmlTable)ctrl;
											break;
										}
									}
									if (htbl != null)
										break;
								}
							}
						}
						else
							htbl = (HtmlTable)tbl;
						break;
					}
				}
				//tabel gevonden dat de buttons bevat
				if (htbl != null)
				{
					if (htbl.Rows.Count > 0)
					{
						//verwijzingen naar de cellen vinden

						string sbuttonid = "td" + sButtonId;
						foreach (HtmlTableCell htc in htbl.Rows[0].Cells)
						{
							if (string.Compare(htc.ID, sbuttonid, true) == 0)
							{
								return htc;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return null;
		}
		/// <summary>
		/// The cell is hidden, not removed, so it stays in the control tree; the result is false
		/// when no cell is found.
		/// </summary>
		public bool HideButton(string sButtonId)
		{
			HtmlTableCell htc = FindButtonCell(sButtonId);
			if (htc != null)
			{
				htc.Style[HtmlTextWriterStyle.Display] = "none";
				return true;
			}
			return false;
		}

        public int ButtonCount
        {
            // Counts every list entry, separators and controls included.
            get { return this.ButtonBar.Count; }
        }

		/////////////////////////////////////////////////////////////////////////
		private ListItem GetDropdownItem(MenuItem miMenu)
		{
			// Returns null for items without text and for separators; the value carries the same
			// "ButtonBar_" prefix that ProcessPagePostback strips, and a null Text is traced and
			// also yields null.
			ListItem li = null;

			try
			{
				// Don't add buttons with no text and ipr separator buttons
				if ((miMenu.Text.Length > 0) && (string.Compare(miMenu.Value, "SEPARATOR", true) != 0))
				{
					li = new ListItem(miMenu.Text, "ButtonBar_" + miMenu.Value);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return li;
		}

		/// <summary>
		/// Pixel size of admin icons, and the extra height added to the bar outside the admin app.
		/// </summary>
		const int ADMINBUTTONDISPLAYSIZE = 16;

		/////////////////////////////////////////////////////////////////////////
		internal void AddMenuItem(MenuItem mi, HtmlTableCell htc)
		{
			/* LAYOUT TABLE for ButtonBar:

				<div class="ButtonBar">		<-- Not in this class, see LoadButtonBar()
				   <HtmlTable>				<-- Not in this class, see LoadButtonBar()
						<HtmlTableCell>		<-- New row? Not in this class, see LoadButtonBar()
							<HtmlTableCell>	<-- New cell (htc)
								mi.Text		<-- Link (t) or Button (s)
								i			<-- Image
							</HtmlTableCell>
						</HtmlTableCell>
				   </HtmlTable>
				</div>
			*/


			string ButtonWidth = app.IsAdminApp ? "25px" : "40px";
            // Admin buttons are 25 by 20; other buttons are 40 wide and 50 high, or 30 high on
            // inverted forms.
            string ButtonHeight = app.IsAdminApp ? "20px" : (InvertedBehaviour ? "30px" : "50px");
			// The browser check picks the IE6 CSS class variants further down.
			bool IE6 = (Common.BrowserTypeStartsWith("ie"));


			HtmlControl i = GetImageDiv(mi.ImageUrl, mi.Value, InvertedBehaviour);

			LinkButton s = new LinkButton
			{
				Font = { Underline = false }
			};
			HyperLink t = null;
			bool bSeparator = string.Compare(mi.Value, "SEPARATOR") == 0;
			// Previous and next item buttons lose their CSS class unless they are selected.
			bool Preview = "|PREVITEM|NEXTITEM|".IndexOf("|" + mi.Value + "|") >= 0;

			// If no image: no image...
			if (string.IsNullOrEmpty(mi.ImageUrl))
			{
				// A button without an image is still added, but further down its cell width
				// becomes 0px, which keeps it out of view.
				i = null;
			}
			else if (bSeparator)
			{
				// A separator with an image is drawn as the bare image in a narrow cell and gets
				// no link and no ID.
				htc.Controls.Add(i);
				htc.Width = app.IsAdminApp ? "8px" : "1px";
			}
			else if (app.User.CanViewTabletUI)
			{
				htc.Width = "50px";
			}

			if (mi.Enabled && !bSeparator)
			{
				// ProcessPagePostback reads the button value back from the posted target after
				// "ButtonBar_", and FindButtonCell looks for the cell ID.
				s.ID = "ButtonBar_" + mi.Value;
				htc.ID = "td" + mi.Value;

				string sTarget = (mi.Target == null) ? string.Empty : mi.Target;
				// Same wrapping as in AddButtonToDataTable, but applied here only on the tablet
				// UI.
				if (app.User.CanViewTabletUI && !string.IsNullOrEmpty(OnBeforeClientClick))
				{
					// Reconstruct the Target so that HighlightButtonbarButton is called before the client click is executed
					string sNewTarget = OnBeforeClientClick.Replace("javascript:", string.Empty);
					sNewTarget = "if (typeof " + sNewTarget + " != 'undefined')\r\n"
						+ "  " + sNewTarget + "('" + mi.Value + "', this);\r\n";

					// Remove 'javascript' from sTarget and add it at the front of the string
					sTarget = sTarget.Replace("javascript:", string.Empty);
					sTarget = "javascript:" + sNewTarget + sTarget;
				}

				if (!string.IsNullOrEmpty(sTarget))
				{

					s.OnClientClick = sTarget;

					// When the target equals the navigate URL, a HyperLink with the same ID is
					// rendered instead of the LinkButton, so the click follows NavigateUrl.
					if ((mi.Target == mi.NavigateUrl) && (mi.NavigateUrl.Length > 0))
					{
						t = new HyperLink();
						t.NavigateUrl = mi.NavigateUrl;
						t.ID = s.ID;
						t.Font.Underline = false;
					}
				}

				// A one-character tooltip is used as an access key rather than as a tooltip; it is
				// only applied when AllowAccessKeys is true, and also to the HyperLink when there
				// is one.
				string sAccessKey = Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(mi.ToolTip);

				if (((sAccessKey != null) && (sAccessKey.Length == 1)) && AllowAccessKeys)
				{
					CommonShared.SetAccessKey(s, mi.Text, sAccessKey);

					if (t != null)
						CommonShared.SetAccessKey(t, mi.Text, sAccessKey);
				}

				// On desktop the text becomes the tooltip; on tablets the text is shown as a label
				// under the icon instead.
				if ((s.ToolTip.Length == 0) && !app.User.CanViewTabletUI)
				{
					s.ToolTip = mi.Text;
				}

				if (i != null)
				{
					if (t != null)
					{
						t.ToolTip = s.ToolTip;
						t.Controls.Add(i);

						if (app.User.CanViewTabletUI && !bSeparator)
						{
							t.Controls.Add(GetButtonText(mi.Text));
						}
					}
					else
					{
						s.Controls.Add(i);
						if (app.User.CanViewTabletUI && !bSeparator)
						{
							s.Controls.Add(GetButtonText(mi.Text));
						}
					}

					// Cell widths: 50px on tablets, 28px for the LPREV and LNEXT pager buttons,
					// otherwise 25px in the admin app or 40px elsewhere.
					if (app.User.CanViewTabletUI)
						htc.Width = "50px";
					else if ("|LPREV|LNEXT|".IndexOf("|" + mi.Value + "|") >= 0)
						htc.Width = "28px";
					else
						htc.Width = ButtonWidth;
				}
				else
				{
					// Keep buttons without icons out of view
					htc.Width = "0px";
				}

				if (t != null)
					htc.Controls.Add(t);
				else
					htc.Controls.Add(s);

				if (IE6)
				{
					if (mi.Selected)
						htc.Attributes.Add("class", "ButtonPressedIE6");
					else
						htc.Attributes.Add("class", "ButtonUnpressedIE6");
				}
				else
				{
					// Buttons that are not selectable get an extra disabledbuttonDiv class next to
					// the pressed or unpressed class.
					string sDisabled = mi.Selectable ? "" : " disabledbuttonDiv";

					if (mi.Selected)
						htc.Attributes.Add("class", "ButtonPressed" + sDisabled);
					else
						htc.Attributes.Add("class", "ButtonUnpressed" + sDisabled);
				}
			}
			else if (i != null)
			{
				// Disabled buttons show only their icon, plus a label on tablets, with no link and
				// no cell ID, so FindButtonCell cannot find them.
				htc.Controls.Add(i);
				if (app.User.CanViewTabletUI && !bSeparator)
				{
					htc.Controls.Add(GetButtonText(mi.Text));
				}
			}

			if (Preview)
			{
				if (!mi.Selected)
				{
					htc.Attributes.Remove("class");
				}
			}

			htc.Align = "Center";
			htc.Height = ButtonHeight;
			htc.VAlign = "Middle";
				
		}

		/////////////////////////////////////////////////////////////////////////
		private void AddCustomWebControl(Control wc, HtmlTableCell htc)
		{
			htc.Align = "Center";

            // Custom controls take ButtonSize as their cell height instead of the menu-item
            // height.
            htc.Height = ButtonSize.ToString() + "px";

			htc.VAlign = "Middle";

			htc.Controls.Add(wc);
		}

		/////////////////////////////////////////////////////////////////////////
		private HtmlGenericControl GetButtonText(string sText)
		{
			HtmlGenericControl hgc = new HtmlGenericControl();

			hgc.Attributes.Add("class", "ButtonBarText");
            // The fixed 49px width fits inside the 50px tablet cell.
            hgc.Style.Add(HtmlTextWriterStyle.Width, "49px");
			hgc.InnerText = (sText == null) ? string.Empty : sText;

			return hgc;
		}

		/////////////////////////////////////////////////////////////////////////
		private HtmlControl GetImageDiv(string sImageUrl, string sId, bool bInvertedBehaviour)
		{
			//Separator code
			bool isAdminApp = this.app.IsAdminApp;

			// Separator size: 2 by 20 in the admin app, 1 by 50 elsewhere.
			string ImageWidth = isAdminApp ? "2px" : "1px";
			string ImageHeight = isAdminApp ? "20px" : "50px";

			bool bSeparator = false;
			// Separators get separator sizing and no ID.
			if (string.Compare(sId, "SEPARATOR", true) == 0)
			{
				bSeparator = true;
				sId = string.Empty;
			}


			sImageUrl = sImageUrl.Trim();
			// An empty URL falls back to noimage.gif before the device mapping.
			if (sImageUrl.Length == 0)
				sImageUrl = "images/noimage.gif";
			sImageUrl = CommonShared.DeviceButtonImage(sImageUrl, bInvertedBehaviour);

			HtmlControl i;
			// IE versions 1 to 8 get a 24 by 24 img element; other browsers, an unknown version (0
			// or less) and every separator get a div with a background image.
			if (!bSeparator && ((IEVersion > 0) && (IEVersion < 9)))
				i = new HtmlImage()
				{
					Src = sImageUrl,
					Width = 24,
					Height = 24
				};
			else
			{
				i = new HtmlGenericControl("div");
				i.Style.Add("background-image", string.Format("url('{0}')", sImageUrl));
			}

			if (sId.Length > 0)
				i.ID = "img" + sId;
			sImageUrl = sImageUrl.Trim();

			if (bSeparator)
			{
				i.Style.Add(HtmlTextWriterStyle.Width, ImageWidth);
				i.Style.Add(HtmlTextWriterStyle.Height, ImageHeight);
				i.Style.Add("background-size", ImageWidth + " " + ImageHeight);
				i.Style.Add("background-repeat", "no-repeat");
			}
			else
			{
				i.Attributes.Add("class", "ButtonBarButton");
				i.Style.Add(HtmlTextWriterStyle.Cursor, "pointer");

				// In the admin app the background is forced to a 16px icon.
				if (isAdminApp)
				{
					// Old code is set. ButtonDispalySize always was 16
					i.Style.Add(HtmlTextWriterStyle.Width, ADMINBUTTONDISPLAYSIZE.ToString() + "px");
					i.Style.Add(HtmlTextWriterStyle.Height, ADMINBUTTONDISPLAYSIZE.ToString() + "px");
					i.Style.Add("background", "url(" + sImageUrl.Trim() + ")");
					i.Style.Add("background-size", ADMINBUTTONDISPLAYSIZE.ToString() + "px " + ADMINBUTTONDISPLAYSIZE.ToString() + "px");
					i.Style.Add("-moz-background-size", ADMINBUTTONDISPLAYSIZE.ToString() + "px");
					i.Style.Add("background-repeat", "no-repeat");
				}
			}
			return i;
		}

		/////////////////////////////////////////////////////////////////////////
		private StringCollection GetButtonsInToolbar()
		{
			// Null is returned when there is no limit; a limit of 0 returns an empty collection,
			// which sends every non-share button to the overflow dropdown.
			StringCollection scButtons = null;
			//  start with icons, then add texts
			//  forms have certain buttons always in the toolbar
			//  use the MRU list for most in toolbar order
			//  fill the toolbar to "MaxDefaultButtons"

			try
			{
				if (MaxDefaultButtons >= 0)
				{
					scButtons = new StringCollection();
					if (MaxDefaultButtons > 0)
					{
						string sButtonID;
						DornenoButtonProperties.ButtonLayout blLayout;

						int iVisibleButtons = 0;

						// Op de formulierknoppen afzonderlijk in toolbar alsook verbergen indien opgegeven
						// is sImageUrl.Length > 0 opgenomen om predefined buttons ook niet te laten zien
						for (int iCount = 0; iCount < ButtonBar.Count; iCount++)
						{
							// The first pass adds LeftAligned and imageless buttons whatever the
							// limit; plain MenuItems report LeftAligned, so each enabled plain
							// MenuItem with an image is added here.
							if (GetButtonData(ButtonBar[iCount], out sButtonID, out blLayout))
							{
								if ((blLayout == DornenoButtonProperties.ButtonLayout.LeftAligned) ||
									(blLayout == DornenoButtonProperties.ButtonLayout.AlwaysVisibleIfImage))
								{
									AddButtonID(scButtons, sButtonID, blLayout, ref iVisibleButtons);
								}
							}
						}

						// Add MRU buttons
						if (iVisibleButtons < MaxDefaultButtons && MRUList.Length > 0)
						{
							string[] MRU = MRUList.Split('|');
							for (int iMRU = 0; (((iMRU < MRU.Length) && (iVisibleButtons < MaxDefaultButtons))); iMRU++)
							{
								for (int iButton = 0; ((iButton < ButtonBar.Count) && (MRU[iMRU].Length > 0)); iButton++)
								{
									if (GetButtonData(ButtonBar[iButton], out sButtonID, out blLayout))
									{
										if (string.Compare(MRU[iMRU].ToString(), sButtonID) == 0)
										{
											AddButtonID(scButtons, sButtonID, blLayout, ref iVisibleButtons);
											break;
										}
									}
								}
							}
						}

						// Get remaining buttons if there are not enough
						if (iVisibleButtons < MaxDefaultButtons)
						{
							for (int iCount = 0; (((iCount < ButtonBar.Count) && (iVisibleButtons < MaxDefaultButtons))); iCount++)
							{
								if (GetButtonData(ButtonBar[iCount], out sButtonID, out blLayout))
								{
									AddButtonID(scButtons, sButtonID, blLayout, ref iVisibleButtons);
								}
							}
						}

						//  count unassigned buttons
						//  they need to be able to be converted to text ( = 1 column)
						int iUnassignedButtons = 0;
						string sToBeAdded = string.Empty;

						// If exactly one eligible button would be left for the overflow dropdown,
						// it goes into the toolbar instead. Example: limit 2, three wrapped
						// AlwaysHidden buttons P, Q and R on desktop, MRU "R|": R comes from the
						// MRU, P from the fill pass, and Q, the only one left, is added here, so
						// no overflow dropdown is shown.
						for (int iCount = 0; iCount < ButtonBar.Count; iCount++)
						{
							if (GetButtonData(ButtonBar[iCount], out sButtonID, out blLayout))
							{
								if (!IsShareButton(sButtonID))
								{
									if (!app.User.CanViewTabletUI || (blLayout != DornenoButtonProperties.ButtonLayout.AlwaysHidden))
									{
										if ((blLayout != DornenoButtonProperties.ButtonLayout.AlwaysVisibleIfImage) && !scButtons.Contains(sButtonID))
										{
											iUnassignedButtons++;
											sToBeAdded = sButtonID;
										}
									}
								}
							}
						}
						if (iUnassignedButtons == 1)
							scButtons.Add(sToBeAdded);

					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return scButtons;
		}

		/////////////////////////////////////////////////////////////////////////
		private void AddButtonID(StringCollection scButtons, string sButtonID, DornenoButtonProperties.ButtonLayout blButtonLayout, ref int iVisibleButtons)
		{
			// On tablets AlwaysHidden buttons are never added; share buttons and duplicates are
			// skipped, and AlwaysVisibleIfImage entries are added without using up a slot.
			if (!app.User.CanViewTabletUI || (blButtonLayout != DornenoButtonProperties.ButtonLayout.AlwaysHidden))
			{
				if (!IsShareButton(sButtonID) && !scButtons.Contains(sButtonID))
				{
					scButtons.Add(sButtonID);

					if (blButtonLayout != DornenoButtonProperties.ButtonLayout.AlwaysVisibleIfImage)
					{
						iVisibleButtons++;
					}
				}
			}
		}

		/////////////////////////////////////////////////////////////////////////
		private bool GetButtonData(Object oButton, out string sButtonID, out DornenoButtonProperties.ButtonLayout blLayout)
		{
			// Returns true for enabled MenuItems that have an image and an ID other than
			// SEPARATOR, and for imageless MenuItems, which are reported as AlwaysVisibleIfImage;
			// Control entries yield false.
			sButtonID = string.Empty;
			blLayout = DornenoButtonProperties.ButtonLayout.LeftAligned;

			try
			{
				MenuItem miMenu = null;

				if (oButton is DornenoButtonProperties)
				{
					// Button + Layout
					DornenoButtonProperties dbp = (DornenoButtonProperties)oButton;
					blLayout = dbp.Layout;

					if (dbp.ButtonObject is MenuItem)
					{
						miMenu = (MenuItem)dbp.ButtonObject;
					}
				}
				else if (oButton is MenuItem)
				{
					// Just a Button
					miMenu = (MenuItem)oButton;
				}

				if (miMenu != null)
				{
					sButtonID = miMenu.Value;

					// Imageless buttons are reported before the enabled check, so a disabled
					// imageless button still returns true; on tablets an AlwaysHidden imageless
					// button falls through and returns false.
					if (string.IsNullOrEmpty(miMenu.ImageUrl))
					{
						if (!app.User.CanViewTabletUI || (blLayout != DornenoButtonProperties.ButtonLayout.AlwaysHidden))
						{
							blLayout = DornenoButtonProperties.ButtonLayout.AlwaysVisibleIfImage;
							return true;
						}
					}

					// The pager buttons get the Numbered layout, which keeps them out of the first
					// pass in GetButtonsInToolbar.
					if ("|LPREV|LNEXT|".IndexOf("|" + miMenu.Value + "|") >= 0)
						blLayout = DornenoButtonProperties.ButtonLayout.Numbered;

					// Disabled and empty buttons (images) aren't drawn
					if (!miMenu.Enabled || string.IsNullOrEmpty(miMenu.ImageUrl))
						return false;
				}


				return ((!string.IsNullOrEmpty(sButtonID)) && (string.Compare(sButtonID, "SEPARATOR") != 0));
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		public bool DornenoStyle
		{
			get
			{
				return m_bDornenoStyle;
			}
			set
			{
				m_bDornenoStyle = value;
			}
		}

		/////////////////////////////////////////////////////////////////////////
		public void AddButton(string sText, string sButtonId, string sImageUrl)
		{
			AddButton(sText, sButtonId, sImageUrl, false, string.Empty);
		}

		/////////////////////////////////////////////////////////////////////////
		public void AddButton(string sText, string sButtonId, string sImageUrl, bool bButtonPressed, string sConfirmationMessage)
		{
			AddButton(sText, sButtonId, sImageUrl, bButtonPressed, sConfirmationMessage, null);
		}

		/////////////////////////////////////////////////////////////////////////
		public void AddButton(string sText, string sButtonId, string sImageUrl, bool bButtonPressed, string sConfirmationMessage, string sClientClickFunction, bool bEnabled = true, bool bShowDisabled = false)
		{
			//  if text is empty sButtonId will be translated via EDITFORMBUTTON_****
			if (string.IsNullOrEmpty(sText))
				sText = app.LoadString("EDITFORMBUTTON_" + sButtonId);
			// Buttons are appended at the end of the list, so display order follows the order of
			// the calls.
			MenuItem mButton = EditFormButtonBar.CreateButton(sText, sButtonId, sImageUrl, bButtonPressed, sConfirmationMessage, sClientClickFunction, bEnabled, bShowDisabled);
			ButtonBar.Add(mButton);
		}
		/////////////////////////////////////////////////////////////////////////
		public bool RemoveButton(string sButtonId)
		{
			try
			{
				Type tMenuItemType = typeof(MenuItem);
				MenuItem mi = null;

				// Only the first match, plain or wrapped, is removed; IDs are compared
				// case-insensitively, and Control entries are passed over.
				for (int iMenu = 0; iMenu < ButtonBar.Count; iMenu++)
				{
					if (ButtonBar[iMenu].GetType() == tMenuItemType)
					{
						mi = (MenuItem)ButtonBar[iMenu];

						if ((mi.Value != null) && (string.Compare(mi.Value, sButtonId, true) == 0))
						{
							ButtonBar.Remove(mi);

							return true;
						}
					}
					else if ((ButtonBar[iMenu] is DornenoButtonProperties) && (((DornenoButtonProperties)ButtonBar[iMenu]).ButtonObject is MenuItem) && (string.Compare(((MenuItem)((DornenoButtonProperties)ButtonBar[iMenu]).ButtonObject).Value, sButtonId, true) == 0))
					{
						ButtonBar.Remove(ButtonBar[iMenu]);
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}
		/////////////////////////////////////////////////////////////////////////
		public void AddSeparator()
		{
			AddSeparator(string.Empty);
		}

		/////////////////////////////////////////////////////////////////////////
		public void AddSeparator(string sImageUrl)
		{
			ButtonBar.Add(EditFormButtonBar.CreateButtonSeparator(sImageUrl));
		}

		/////////////////////////////////////////////////////////////////////////
		private void InsertSeparator(int iPos)
		{
			// The separator goes in at iPos; ArrayList.Insert throws ArgumentOutOfRangeException
			// for a position outside the list.
			ButtonBar.Insert(iPos, EditFormButtonBar.CreateButtonSeparator(string.Empty));
		}

		/////////////////////////////////////////////////////////////////////////
		public void AddLanguageButton(string sText, string sLanguage)
		{
			bool bSelected = false;

			// The button is selected when the code matches the page language exactly, case
			// included, so its cell gets the pressed class.
			if (string.Compare(sLanguage, ((DornenoBasePage)this.Page).Language) == 0)
			{
				bSelected = true;
			}

			string sImage = "~/images/Language" + sLanguage + ".gif";

			// English uses the US image when the configuration has the US locale set.
			if (string.Compare(sLanguage, "EN", true) == 0 && app.Config.USLocale)
			{
				sImage = "~/images/LanguageUS.gif";
			}

			AddButton(sText, "Language" + sLanguage, sImage, bSelected, string.Empty);
		}

		/////////////////////////////////////////////////////////////////////////
		public void SetButtonSelected(string sPrefix, string sButtonId)
		{
			// Example: prefix "Language" and ID "LanguageFR" clear every plain Language button and
			// then select LanguageFR; wrapped items are not touched, and an empty ID only clears.
			for (int iMenu = 0; iMenu < ButtonBar.Count; iMenu++)
			{
				Type tMenuItemType = typeof(MenuItem);

				if (ButtonBar[iMenu].GetType() == tMenuItemType)
				{
					MenuItem mi = (MenuItem)ButtonBar[iMenu];

					if (mi.Value.StartsWith(sPrefix))
					{
						mi.Selected = false;
					}

					if ((!string.IsNullOrEmpty(sButtonId)) && (string.Compare(mi.Value, sButtonId, true) == 0))
					{
						mi.Selected = true;
					}
				}
			}
		}

		/////////////////////////////////////////////////////////////////////////
		public void ClearButtons()
		{
			ButtonBar.Clear();
		}

		/////////////////////////////////////////////////////////////////////////
		internal void AddButton(MenuItem mi)
		{
			ButtonBar.Add(mi);
		}

		public bool AllowAccessKeys
		{
			get
			{
				// Always false on mobile WebKit, whatever was set.
				return ((m_bAllowAccessKeys) && !Dorneno.DornenoApp.Config.IsMobileWebKit);
			}
			set
			{
				m_bAllowAccessKeys = value;
			}
		}

		public string CssClass
		{
			get
			{
				return this.pnlButtonBar.CssClass;
			}
			set
			{
				this.pnlButtonBar.CssClass = value;
			}
		}

		public int ButtonSize
		{
			get
			{
				// Zero or negative falls back to the device default, which is then cached.
				if (m_iButtonSize <= 0)
					m_iButtonSize = CommonShared.DeviceButtonImageSize;

				return m_iButtonSize;
			}
			set
			{
				m_iButtonSize = value;
			}
		}

		int ButtonDisplaySize
		{
			get
			{
				return ButtonSize;
			}
		}

		public int MaxDefaultButtons
		{
			get
			{
				// Any negative value is reported as -1, the no-limit marker.
				if (m_iMaxDefaultButtons < 0)
				{
					m_iMaxDefaultButtons = -1;
				}
				return m_iMaxDefaultButtons;
			}
			set
			{
				m_iMaxDefaultButtons = value;
			}
		}

		int m_iMaxWidth = -1;

		public int MaxWidth
		{
			get
			{
				// -1 turns off the width-based limit computed in LoadButtonBar.
				return m_iMaxWidth;
			}

			set
			{
				m_iMaxWidth = value;
			}
		}

		public string MRUList
		{
			get
			{
				return m_sMRUList;
			}
			set
			{
				// The value goes through AddPipeIfMissing before it is stored; GetButtonsInToolbar
				// ignores the empty entries left after splitting on '|'.
				Dorneno.EvdaBex.DornenoGlobal.AddPipeIfMissing(ref value);
				m_sMRUList = value;
			}
		}

		public string WebPageName
		{
			get
			{
				// An empty result is looked up again on the next read.
				if (m_sWebPageName.Length == 0)
				{
					m_sWebPageName = CommonShared.WebPageName;
				}
				return m_sWebPageName;
			}
		}

		int m_iIEVersion = -1;

		int IEVersion
		{
			get
			{
				if (m_iIEVersion < 0)
					m_iIEVersion = Dorneno.DornenoApp.Config.IEMajorVersion;
				return m_iIEVersion;
			}
		}
		private bool m_bWorkflowIndicator;
		/// <summary>
		/// The IDs are lowercase, and IsShareButton lowercases the button ID before the lookup, so
		/// matching ignores case.
		/// </summary>
		private static readonly string[] m_asShareButtons = new string[] { "print", "email", "download", "hyperlink", "collaboration" };

		public bool WorkflowIndicator
		{
			get
			{
				return m_bWorkflowIndicator;
			}

			set
			{
				m_bWorkflowIndicator = value;
			}
		}

		/// <summary>
		/// Some buttons (forms) need the buttons inverted (position 0, 3 and 4)
		/// </summary>
		public bool InvertedBehaviour
		{
			get;set;
		}
		/// <summary>
		/// Add standard buttons based on what the pagetype is and the user
		/// </summary>
		public void AddStandardButtons()
		{
			// The dashboard appends a separator; list bodies also insert one at the front, and
			// other pages add none. LoadButtonBar only draws a separator before a following
			// visible button, so one with nothing drawable after it is not drawn.
			bool addSeparator = false;

			switch (WebPageName)
			{
				case "dashboard.aspx":
					addSeparator = true;
					break;
				case "listbody.aspx":
					addSeparator = true;
					InsertSeparator(0);
					break;
				case "item.aspx":
					break;
				default:
					break;
			}

			if (addSeparator)
				AddSeparator();
		}

	}
}
