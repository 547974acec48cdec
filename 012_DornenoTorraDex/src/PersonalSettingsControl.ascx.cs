/*
 * Renders a user's personal settings form and writes the posted choices back to that user's
 * settings. Page_Load fills labels and lists from localized strings and the current user and
 * config values. The JN query-string flag picks one of two sets of rows, JoinNow or regular, and
 * ShowHideControls hides the rows of the other set. SavePersonalSettings, called by the hosting
 * page, reads each value straight from Request.Params, using the control's ClientID with
 * underscores turned into dollar signs. It relies on m_bJoinNow, which only InitializeControls
 * sets, so Page_Load must already have run. Several localized strings are pipe-separated lists
 * whose positions become list item values that are later cast back to user enums.
 */
namespace Dorneno.TorraDex
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Dorneno.EvdaBex;
	using JoinNow.Entities;
	using System.Collections.Generic;


	/// <summary>
	///		Summary description for PersonalSettings.
	/// </summary>
	public partial class PersonalSettingsControl : UserControl
	{

		/// <summary>
		/// Pipe-separated list of the client IDs of the language cells, built up by AddLanguages.
		/// It starts empty and gains one entry per rendered cell.
		/// </summary>
		public string m_sLanguageCells = string.Empty;
		/// <summary>
		/// Read by ShowHideControls, ShowPendingTaskInFrameSettings and SavePersonalSettings, so it
		/// must be set before any of them runs.
		/// </summary>
		private bool m_bJoinNow = false; // Will be set in the Page_Load
		/// <summary>
		/// Read once when the control is constructed. It decides whether the delete-mail row is
		/// shown and whether its value is saved.
		/// </summary>
		private bool m_bJoinNowDesktopClient = Dorneno.DornenoApp.Config.IsJoinNowDesktopClient;

		/// <summary>
		/// Captured at construction; every localized string, user value and config value below goes
		/// through this instance.
		/// </summary>
		Dorneno.DornenoApp.App m_App = Common.DornenoApp;

		#region event handlers and initialization

		/// <summary>
		/// Runs on every load, postbacks included, so labels and lists are filled again on each
		/// request.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			InitializeControls();
		}

		#region Initialization

		/// <summary>
		/// InitializeControls
		/// </summary>
		private void InitializeControls()
		{
			// Any exception stops the rest of the setup at that point, and rows not yet reached
			// keep their markup defaults.
			try
			{
				// Must come first, because ShowHideControls and the cached
				// ShowPendingTaskInFrameSettings both depend on this flag.
				m_bJoinNow = DornenoGlobal.ConvertNullToBool(this.Request.QueryString["JN"]); 

				Dorneno.DornenoApp.App app = m_App;

				this.lblLanguage.Text = app.LoadString("PERSONALSETTINGS_LANGUAGE");				
				// Languages are offered in both modes, and SavePersonalSettings stores the
				// language in both modes too.
				this.AddLanguages();

				// Show or hide
				this.ShowHideControls();

				// JoinNow mode fills only the mail and check-in rows; ShowHideControls has already
				// hidden the regular rows.
				if (m_bJoinNow)
				{
					this.lblDeleteMail.Text = app.LoadString("PERSONALSETTINGS_DELETEEMAIL");					
					this.lblCheckInByDefault.Text = app.LoadString("PERSONALSETTINGS_CHECKINBYDEFAULT");
					this.lblMailClassifierEnabled.Text = app.LoadString("PERSONALSETTINGS_MAILCLASSIFIERENABLED");
					// When the classifier is disabled in config, the user's value is not shown and
					// a tooltip explains why. The save path likewise writes the value only when
					// config enables it.
					this.chkMailClassifierEnabled.Enabled = app.Config.JOINNowClassifierEnabled;

					if (chkMailClassifierEnabled.Enabled)
					{
						this.chkMailClassifierEnabled.Checked = app.User.MailClassifierEnabled;
					}
					else
					{
						this.chkMailClassifierEnabled.ToolTip = DornenoGlobal.HtmlAttributeEncode(app.LoadString("PERSONALSETTINGS_MAILCLASSIFIERDISABLEDTOOLTIP"));
					}
					// Only the desktop client shows the delete-mail row, so only then is the
					// user's value loaded.
					if (m_bJoinNowDesktopClient)
					{
						this.chkDeleteMail.Checked = app.User.DeleteEmails;
					}
					this.lblSaveMailPref.Text = app.LoadString("JOINNOW_SAVEMAILPREFERENCE");
					this.chkSaveMailPref.Checked = app.User.SaveEmailPreferences;
					
					this.AddCheckInOptions();
				}
				else
				{					
					// Regular mode: fills labels, lists and checkboxes for all the non-JoinNow
					// rows.
					this.lblNumberOfItems.Text = app.LoadString("PERSONALSETTINGS_NUMBEROFITEMS");					
					this.lblSignature.Text = app.LoadString("PERSONALSETTINGS_SIGNATURE");
					this.lblUserMode.Text = app.LoadString("PERSONALSETTINGS_USERMODE");					
					this.lblPageSelection.Text = app.LoadString("PERSONALSETTINGS_PAGESELECTION");
					this.lblMacHasDDC.Text = app.LoadString("PERSONALSETTINGS_MACHASDDC");					
					this.lblIntegratedViewer.Text = app.LoadString("PERSONALSETTINGS_INTEGRATEDVIEWER");
					this.lblAlwaysOpen.Text = app.LoadString("PERSONALSETTINGS_ALWAYSOPENIN");
					this.lblShowNextAction.Text = app.LoadString("PERSONALSETTINGS_SHOWNEXTACTION");

					this.AddUserMode();
					this.AddPageSelection();
					this.AddNumberOfItems();
					this.AddAlwaysOpenInOptions();

					this.txtSignature.Attributes.Add("onkeypress","txtSignature_OnKeyPress(event,\"" + this.txtSignature.ClientID + "\",250);");
					this.txtSignature.Text = app.User.Signature;
					// Checked only when the user's current frameset mode is ScanFrameMode; saving
					// maps checked back to ScanFrameMode and unchecked to FullFrameMode.
					this.chkShowIntegratedViewer.Checked = app.User.CurrentFramesetMode == DornenoUser.FrameSetMode.ScanFrameMode;

					// The Office Online tab appears under the same condition under which TabNames
					// adds an "Office Online" entry, so tabs and tab names stay in step.
					if (app.Config.MayUseWOPI)
					{
						this.tabOfficeOnlineSettings.Visible = true;

						this.lblOOSFileOpen.Text = app.LoadString("PERSONALSETTINGS_OOS_EDIT");
						this.lblOOSViewer.Text = app.LoadString("PERSONALSETTINGS_OOS_VIEW");
						this.lblOOSPdf.Text = app.LoadString("PERSONALSETTINGS_OOS_PDF");

						bool openFiles = app.User.OOSOpenFiles;

						string sToolTipActive = app.LoadString("PERSONALSETTINGS_WEBDAV_TOOLTIP");
						string sToolTipDisabled = app.LoadString("PERSONALSETTINGS_WEBDAV_DISABLED");

						this.chkOOSFileOpen.Checked = openFiles;
						// The client script gets the WebDAV row and checkbox by literal client
						// IDs, so they match only while the control renders with that
						// naming-container prefix. Both tooltips are JS-encoded so the script can
						// swap them.
						this.chkOOSFileOpen.Attributes["onclick"] = "OOSFileOpenSettingClick(this, 'ctl00_MainContent_psc_trUseWebDAV', " +
																	"'ctl00_MainContent_psc_chkUseWebDAV', " +
																	DornenoGlobal.JSEncodeQuoted(sToolTipDisabled) + "," +
																	DornenoGlobal.JSEncodeQuoted(sToolTipActive) + ")";
											
						// With OOS file opening on, the WebDAV row is dimmed and its checkbox
						// disabled. SavePersonalSettings then skips UseWebDAV, because a disabled
						// checkbox is not posted.
						if (openFiles)
						{
							trUseWebDAV.Style["opacity"] = "0.5";
							chkUseWebDAV.Enabled = false;
							trUseWebDAV.Attributes["title"] = sToolTipDisabled;
						}
						else
						{
							trUseWebDAV.Attributes["title"] = sToolTipActive;
						}

						this.chkOOSViewer.Checked = app.User.OOSViewFiles;
						this.chkOOSPdf.Checked = app.User.OOSOpenPDF;

						// InitDropDownList gives the items the values "0" and "1", so a true flag
						// selects index 1 and the posted value converts back to the same bool.
						this.InitDropDownList(this.lblOOSWindowMode, this.ddlOOSWindowMode, "PERSONALSETTINGS_OOS_WINDOWMODE", app.User.OOSEditorInWindow ? 1 : 0);
						this.InitDropDownList(this.lblOOSInitialView, this.ddlOOSInitialView, "PERSONALSETTINGS_OOS_INITIALVIEW", app.User.OOSEditorStartInReadingView ? 1 : 0);

						// The window-mode row is hidden for OOS Microsoft users, while its list is
						// still filled above.
						if (app.User.OOSMicrosoftUser)
						{
							this.trOOSWindowMode.Visible = false;
						}
					}

					this.lblDornenoEMLViewer.Text = app.LoadString("PERSONALSETTINGS_DECOSEMLVIEWER");
					this.lblDornenoMSGViewer.Text = app.LoadString("PERSONALSETTINGS_DECOSMSGVIEWER");
					// Both checkboxes start from config values. Saving writes the
					// USEDECOSEMLVIEWER and USEDECOSMSGVIEWER user vars.
					this.chkDornenoEMLViewer.Checked = app.Config.UseDornenoEmlViewer;
					this.chkDornenoMSGViewer.Checked = app.Config.UseDornenoMsgViewer;
					// If the user var is unset, the default is "1" or "0", taken from the config's
					// HasDDCDefault.
					this.chkMacHasDDC.Checked = DornenoGlobal.ConvertNullToBool(app.User.GetUserVar("MACHASDDC", app.Config.HasDDCDefault ? "1" : "0"));
					this.trScanViewerMode.Visible = app.User.CanViewScanFrameMode;
					// The page-selection row shares the scan-viewer row's visibility, since both
					// depend on the scan frame mode right.
					this.trPageSelection.Visible = this.trScanViewerMode.Visible;
					// Defaults to "1", so the checkbox is on for users who never saved this
					// setting.
					this.chkShowNextAction.Checked = DornenoGlobal.ConvertNullToBool(app.User.GetUserVar("SHOWNEXTACTION", "1"));
					if (ShowPendingTaskInFrameSettings)
					{
						this.lblPendingTaskInFrameMode.Text = app.LoadString("PERSONALSETTINGS_PENDINGTASKSINFREAMMODE");
						this.lblHandleWarning.Text = app.LoadString("W_HANDLE_SETTING");

						bool pendingItemInFrameMode = DornenoGlobal.ConvertNullToBool(app.User.GetUserVar("PENDINGITEMINFRAMEMODE", "0"));
						this.chkPendingTaskInFrameMode.Checked = pendingItemInFrameMode;
						this.chkPendingTaskInFrameMode.Attributes["onclick"] = "PendingTaskInFrameModeSettingClick(this, 'ctl00_MainContent_psc_trHandleWarning', 'ctl00_MainContent_psc_chkHandleWarning')";

						// The warning box is checked only when pending-in-frame mode is on and
						// ShowWarning reports the handle warning as active.
						this.chkHandleWarning.Checked = pendingItemInFrameMode && app.User.ShowWarning(DornenoUser.WarningID.HandleSetting, false, true);

						// With pending mode off, the warning row is dimmed and disabled; saving
						// then skips the warning, since a disabled box is not posted.
						if (!pendingItemInFrameMode)
						{
							trHandleWarning.Style["opacity"] = "0.5";
							this.chkHandleWarning.Enabled = false;
						}
					}

					if (ShowUseWebDAVSetting)
					{
						this.trUseWebDAV.Visible = true;
						this.lblUseWebDAV.Text = app.LoadString("PERSONALSETTINGS_WEBDAV");
						this.chkUseWebDAV.Checked = app.User.UseWebDAV;
					}
					else
					{
						this.trUseWebDAV.Visible = false;
					}
				}

				// Same condition that gates saving MACHASDDC, with JoinNow mode added, so the row
				// appears only where its value will be stored.
				this.trMacHasDDC.Visible = !m_bJoinNow && Common.CannotDetectDdc && !app.Config.AlwaysHasDDC;

				// Hide the following checkboxes for mobile webkit devices
				if (Dorneno.DornenoApp.Config.IsMobileWebKit)
				{
					this.trDornenoMSGViewer.Visible = false;
					this.trDornenoEMLViewer.Visible = false;
				}
				// Runs after the branches above, so the tablet UI hides these rows whatever
				// visibility was set earlier.
				if (app.User.CanViewTabletUI)
				{
					this.trScanViewerMode.Visible = false;
					this.trPageSelection.Visible = false;
					this.trTextSize.Visible = false;
				}

				// The tablet button count row is offered only in regular mode; ShowHideControls
				// hid it for JoinNow.
				if (!m_bJoinNow)
				{
					trMobileNoOfButtons.Visible = true;
					this.lblMobileNoOfButtons.Text = app.LoadString("PERSONALSETTINGS_MOBILENOOFBUTTONS");
					this.AddNumberOfTabletButtons();
				}

				// Hides the text size row in these cases. Otherwise the text size list is filled
				// only in regular mode.
				if (Dorneno.DornenoApp.Config.IsMobileWebKit || Common.BrowserTypeStartsWith("ie6|ie7") || Common.DornenoApp.Config.IsSpaAllowed(Common.DornenoApp.User.UserName))
				{
					// Don't show the text size for mentioned browsers
					this.trTextSize.Visible = false;
				}
				else if (!m_bJoinNow)
				{
					this.lblTextSize.Text = app.LoadString("PERSONALSETTINGS_TEXTSIZE");

					// Pairs enum values by position with the pipe-separated descriptions. For
					// example, with three enum values and "Small|Medium" the third item shows its
					// enum name. selectedIndex stays 0 when the current size matches no value.
					var values = Enum.GetValues(typeof(DornenoUser.TextSize));
					var textSizeDescriptions = app.LoadString("PERSONALSETTINGS_TEXTSIZE_VALUES").Split('|');
					var selectedIndex = 0;
					var currentTextSize = app.User.PreferredTextSize;
					var i = 0;
					foreach (int value in values)
					{
						if (value == (int)currentTextSize)
							selectedIndex = i;

						var description = i < textSizeDescriptions.Length ? textSizeDescriptions[i] : ((DornenoUser.TextSize)value).ToString();
						this.ddlTextSize.Items.Add(new ListItem(description, value.ToString()));

						i++;
					}

					this.ddlTextSize.SelectedIndex = selectedIndex;
				}

				// Set here, after both branches, so this visibility overrides anything set for
				// these rows earlier.
				this.trPendingTaskInFrameMode.Visible = ShowPendingTaskInFrameSettings;
				this.trHandleWarning.Visible = ShowPendingTaskInFrameSettings;

				// The startup script calls RegisterTrackerCode only if the page defines it, so a
				// page without the tracker script does not fail.
				if (m_App.Config.EnableHealthMonitorTracking)
				{
					this.Page.ClientScript.RegisterStartupScript(this.GetType(), "InitTracker", "if (typeof RegisterTrackerCode != 'undefined') RegisterTrackerCode();", true);
				}
			}
			catch { }
		}

		/// <summary>
		/// Tri-state cache: -1 means not computed, 0 false, 1 true. The value is fixed at the first
		/// read, which happens in InitializeControls after m_bJoinNow is set.
		/// </summary>
		private int m_iShowPendingTaskInFrameSettings = -1;
		/// <summary>
		/// Show the settings to allow or disallow to handle pending tasks in framemode
		/// </summary>
		private bool ShowPendingTaskInFrameSettings
		{
			get
			{
				if (m_iShowPendingTaskInFrameSettings < 0)
				{
					m_iShowPendingTaskInFrameSettings = (m_App.Config.AllowPendingTasksInFrameMode && !Dorneno.DornenoApp.Config.IsMobileWebKit && !m_bJoinNow) ? 1 : 0;
				}
				return m_iShowPendingTaskInFrameSettings > 0;
			}
		}

		/// <summary>
		/// Recomputed on every read; it is false on mobile WebKit or when config disables WebDAV.
		/// </summary>
		private bool ShowUseWebDAVSetting
		{
			get
			{
				return !Dorneno.DornenoApp.Config.IsMobileWebKit && m_App.Config.EnableWebDAV;
			}
		}

		/// <summary>
		/// The first pipe part becomes the label text, HTML-encoded, and the remaining parts become
		/// items valued "0", "1" and so on. For example, "Mode|Tab|Window" gives label "Mode" and
		/// items Tab=0 and Window=1. An out-of-range selection leaves the list's default, and
		/// exceptions are only traced.
		/// </summary>
		private void InitDropDownList(Label lbl, DornenoDropDownList ddl, string sId, int iSelectedValue)
		{
			try
			{
				string[] aaOptions = m_App.LoadString(sId).Split('|');

				lbl.Text = DornenoGlobal.HtmlEncode(aaOptions[0]);

				// Fill drop down list
				for (int i = 1, u = 0; i < aaOptions.Length; i++, u++)
				{
					ddl.Items.Add(new ListItem(aaOptions[i], u.ToString()));
				}

				// Select selected item
				if (iSelectedValue < ddl.Items.Count)
				{
					ddl.SelectedIndex = iSelectedValue;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// Turns a client ID such as ctl00_MainContent_psc_ddlX into the posted name
		/// ctl00$MainContent$psc$ddlX. This holds only while no control ID contains an underscore
		/// of its own.
		/// </summary>
		private string GetSelectedValue(DornenoDropDownList ddl)
		{
			return this.Request.Params[ddl.ClientID.Replace("_", "$")];
		}

		/// <summary>
		/// Hidden without the previewPane right. Items are valued by position and selected by
		/// casting the user's Mode, so the string's order must match the enum's order.
		/// </summary>
		private void AddUserMode()
		{
			if (!m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.previewPane))
				this.trUserMode.Visible = false;
			else
			{
				string sContent = m_App.LoadString("PERSONALSETTINGS_USERMODECONTENT");
				string[] sOptions = sContent.Split('|');

				for (int i = 0; i < sOptions.Length; i++)
				{
					this.ddlUserMode.Items.Add(new ListItem(sOptions[i], i.ToString()));
				}

				this.ddlUserMode.SelectedIndex = (int)m_App.User.Mode;
			}
		}

		/// <summary>
		/// Items are valued by position and selected by the cast enum, so the string's order must
		/// follow the PageSelectionMode values.
		/// </summary>
		private void AddPageSelection()
		{
			string sContent = m_App.LoadString("PERSONALSETTINGS_PAGESELECTIONCONTENT");
			string[] sOptions = sContent.Split('|');

			for (int i = 0; i < sOptions.Length; i++)
			{
				this.ddlPageSelection.Items.Add(new ListItem(sOptions[i], i.ToString()));
			}

			this.ddlPageSelection.SelectedIndex = (int)m_App.User.CurrentPageSelectionMode;
		}

		/// <summary>
		/// Item values equal their text, so the saved page size is 10, 20 or 50. Any other stored
		/// size selects 10.
		/// </summary>
		private void AddNumberOfItems()
		{
			this.ddlNumberOfItems.Items.Add(new ListItem("10"));
			this.ddlNumberOfItems.Items.Add(new ListItem("20"));
			this.ddlNumberOfItems.Items.Add(new ListItem("50"));

			if (m_App.User.ListPageSize == 50)
				this.ddlNumberOfItems.SelectedIndex = 2;
			else if (m_App.User.ListPageSize == 20)
				this.ddlNumberOfItems.SelectedIndex = 1;
			else
				this.ddlNumberOfItems.SelectedIndex = 0;
		}

		/// <summary>
		/// Rounds the stored count to the nearest of 4, 8 or 12. For example, 6 gives (6+2)/4=2 and
		/// "8"; 5 gives 1 and "4"; 0 gives 0, clamped to 1; 20 gives 5, clamped to 3 and "12".
		/// </summary>
		private void AddNumberOfTabletButtons()
		{
			this.MobileNoOfButtons.Items.Add(new ListItem("4", "4"));
			this.MobileNoOfButtons.Items.Add(new ListItem("8", "8"));
			this.MobileNoOfButtons.Items.Add(new ListItem("12", "12"));

			int n = Math.Max(1, Math.Min(3, (m_App.User.MobileAppMaxFormButtons + 2) / 4));
			this.MobileNoOfButtons.SelectedValue = DornenoGlobal.ConvertNumToStr(4 * n);
		}

		/// <summary>
		/// Builds a one-row table with one flag cell per config language that also appears in
		/// CommonShared.Languages. The display name comes from LanguageNames at the same index, so
		/// those two lists must align. The hidden field holds the current language, and
		/// SavePersonalSettings reads it back.
		/// </summary>
		private void AddLanguages()
		{
			HtmlTable existingTable;
			HtmlTableRow row;
			HtmlTableCell cell;

			existingTable = new HtmlTable();
			tdLanguages.Controls.Add(existingTable);
			hfLanguage.Value = HttpUtility.HtmlEncode(m_App.User.Language);

			row = new HtmlTableRow();
			existingTable.Controls.Add(row);

			var languageCodes = new List<string>(CommonShared.Languages.Split(new char[] { '|' }));

			//Database language
			string[] arrDatabaseLanguages = m_App.Config.Languages.Split(new char[] { '|' });

			// With one language or fewer in config, no cells are added and the whole language row
			// is hidden.
			if (arrDatabaseLanguages.Length > 1)
			{
				//Language names
				string[] arrLanguageNames = CommonShared.LanguageNames.Split(new char[] { '|' });
				int iLanguages = 0;

				for (int i = 0; i < arrDatabaseLanguages.Length; i++)
				{
					int index = languageCodes.IndexOf(arrDatabaseLanguages[i]);

					if (index >= 0)
					{
						iLanguages++;

						string sLanguageCode = languageCodes[index];
						string sImageUrl = "~/images/Language" + sLanguageCode + ".gif";

						// This compare ignores case, while the selected-cell check below is
						// case-sensitive.
						if (string.Compare(sLanguageCode, "EN", true) == 0 && m_App.Config.USLocale)
							sImageUrl = "~/images/LanguageUS.gif";

						HtmlGenericControl div = new HtmlGenericControl("div");
						div.Style.Add(HtmlTextWriterStyle.TextAlign, "center");

						System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
						cell = new HtmlTableCell();

						img.AlternateText = arrLanguageNames[index];
						img.ToolTip = DornenoGlobal.HtmlAttributeEncode(arrLanguageNames[index]);
						img.ImageUrl = sImageUrl;
						img.ImageAlign = ImageAlign.AbsMiddle;
						if (string.Compare(sLanguageCode, m_App.User.Language) == 0)
							cell.Attributes.Add("class", "ButtonPressedLightBackground");
						else
							cell.Attributes.Add("class", "ButtonUnpressed");
						cell.ID = "LanguageCell_" + sLanguageCode;

						// The click handler receives the JS-quoted language code, followed by
						// whatever tracking script config returns for a language switch.
						cell.Attributes.Add("onclick", string.Format("Language_OnClick(" + DornenoGlobal.JSEncodeQuoted(sLanguageCode) + ");{0}", m_App.Config.GetTrackEventScript("LANGUAGESWITCH", sLanguageCode)));
						div.ID = "LanguageDiv_" + sLanguageCode;
						div.Controls.Add(img);

						cell.Controls.Add(div);
						row.Controls.Add(cell);

						// Appends this cell's client ID to m_sLanguageCells.
						DornenoGlobal.AddStringToList(ref m_sLanguageCells, cell.ClientID, "|");

					}
				} // for...

				// Width is 20 per matched language, for example "60" for three, and is set only
				// when more than one matched.
				if (iLanguages > 1)
					existingTable.Width = Convert.ToString((20 * iLanguages));
			}
			else
				trLanguage.Visible = false;
		}
		#endregion

		#endregion

		#region properties

		protected string SignatureErrorMessage
		{
			get { return m_App.LoadString("PERSONALSETTINGS_SIGNATUREERRORMESSAGE"); }
		}

		private string[] m_asTabNames = null;

		/// <summary>
		/// Built on first read by splitting PERSONALSETTINGS_TABS, plus "Office Online" under the
		/// same MayUseWOPI check that shows that tab. If loading throws, the field stays null, so
		/// null is returned and the next read tries again.
		/// </summary>
		public string[] TabNames
		{
			get
			{
				if (m_asTabNames == null)
				{
					try
					{
						string sTabNames = m_App.LoadString("PERSONALSETTINGS_TABS");
						if (m_App.Config.MayUseWOPI)
						{
							sTabNames += "|Office Online";
						}

						m_asTabNames = sTabNames.Split('|');
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.Write(ex);
					}
				}

				return m_asTabNames;
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// SavePersonalSettings
		/// </summary>
		/// <returns></returns>
		public bool SavePersonalSettings()
		{
			// Becomes true only if every step below finishes; any exception returns false with the
			// settings written so far kept.
			bool bRetVal = false;

			try
			{
				// The checkbox posts a value only when checked, so a missing parameter means
				// FullFrameMode.
				if (m_App.User.CanViewScanFrameMode && !m_bJoinNow)
					m_App.User.CurrentFramesetMode = DornenoGlobal.ConvertNullToBool(this.Request.Params[this.chkShowIntegratedViewer.ClientID.Replace("_", "$")]) ? DornenoUser.FrameSetMode.ScanFrameMode : DornenoUser.FrameSetMode.FullFrameMode;

				if (!m_bJoinNow)
				{
					m_App.User.Signature = DornenoGlobal.ConvertNullAndTrim(this.Request.Params[this.txtSignature.ClientID.Replace("_", "$")]);
					m_App.User.ListPageSize = DornenoGlobal.ConvertNullToInt32(this.Request.Params[this.ddlNumberOfItems.ClientID.Replace("_", "$")]);
					m_App.User.MobileAppMaxFormButtons = DornenoGlobal.ConvertNullToInt32(this.Request.Params[this.MobileNoOfButtons.ClientID.Replace("_", "$")]);

					if (m_App.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.previewPane))
					{
						m_App.User.Mode = (DornenoUser.UserMode)DornenoGlobal.ConvertNullToInt32(this.Request.Params[this.ddlUserMode.ClientID.Replace("_", "$")]);
						// There is no other option to force all session to load create new user with new settings which does only affect his own session.
						m_App.Cache.CacheReset("ROOT", m_App.User.UserName);
					}

					// Changed only when posted, since a hidden page-selection row posts nothing
					// and the stored mode is kept.
					string sPageSelection = this.Request.Params[this.ddlPageSelection.ClientID.Replace("_", "$")];
					if (!string.IsNullOrEmpty(sPageSelection))
						m_App.User.CurrentPageSelectionMode = (DornenoUser.PageSelectionMode)DornenoGlobal.ConvertNullToInt32(sPageSelection);
					// Checked boxes post "on" and unchecked ones post nothing, so comparing with
					// "on" yields "1" or "0".
					if (!Dorneno.DornenoApp.Config.IsMobileWebKit)
					{
						m_App.User.SetUserVar("USEDECOSEMLVIEWER", (string.Compare(this.Request.Params[this.chkDornenoEMLViewer.ClientID.Replace("_", "$")], "on") == 0) ? "1" : "0");
						m_App.User.SetUserVar("USEDECOSMSGVIEWER", (string.Compare(this.Request.Params[this.chkDornenoMSGViewer.ClientID.Replace("_", "$")], "on") == 0) ? "1" : "0");
					}
					// Stays false when Office Online is unavailable, which lets the WebDAV setting
					// below be saved.
					bool oosOpenFiles = false;
					if (m_App.Config.MayUseWOPI)
					{
						oosOpenFiles = string.Compare(this.Request.Params[this.chkOOSFileOpen.ClientID.Replace("_", "$")], "on") == 0;
						m_App.User.OOSOpenFiles = oosOpenFiles;
						m_App.User.OOSViewFiles = string.Compare(this.Request.Params[this.chkOOSViewer.ClientID.Replace("_", "$")], "on") == 0;
						m_App.User.OOSOpenPDF = string.Compare(this.Request.Params[this.chkOOSPdf.ClientID.Replace("_", "$")], "on") == 0;
						m_App.User.OOSEditorInWindow = DornenoGlobal.ConvertNullToBool(this.GetSelectedValue(this.ddlOOSWindowMode));
						m_App.User.OOSEditorStartInReadingView = DornenoGlobal.ConvertNullToBool(this.GetSelectedValue(this.ddlOOSInitialView));
					}

					// Mirrors the MacHasDDC row's visibility condition, so the value is saved only
					// where the row could be shown.
					if (Common.CannotDetectDdc && !m_App.Config.AlwaysHasDDC)
					{
						bool machasddc = (string.Compare(this.Request.Params[this.chkMacHasDDC.ClientID.Replace("_", "$")], "on") == 0);
						m_App.User.SetUserVar("MACHASDDC", machasddc ? "1" : "0");
					}

					// Skipped while OOS file opening is on, because the WebDAV checkbox is
					// disabled then and would read as unchecked.
					if (!oosOpenFiles && ShowUseWebDAVSetting)
					{
						m_App.User.UseWebDAV = string.Compare(this.Request.Params[this.chkUseWebDAV.ClientID.Replace("_", "$")], "on") == 0;
					}

				} // like current options are not available for JoinNow...

				if (!m_bJoinNow)
					m_App.User.SetUserVar("SHOWNEXTACTION", (string.Compare(this.Request.Params[this.chkShowNextAction.ClientID.Replace("_", "$")], "on") == 0) ? "1" : "0");

				// Script is removed, the value is trimmed and then cut to two characters, so "ENX"
				// becomes "EN". The page language is set before the user's language.
				var language = DornenoGlobal.RemoveScript(DornenoGlobal.ConvertNullAndTrim(this.Request.Params[this.hfLanguage.ClientID.Replace("_", "$")]), false);
				if (language.Length > 2)
				{
					language = language.Substring(0, 2);
				}
				((DornenoBasePage)this.Page).SetLanguage(language);
				m_App.User.Language = language;

				if (!m_bJoinNow)
				{
					// Not applicable for ITK
					m_App.User.StartupMode = (DornenoUser.DefaultStartupMode)DornenoGlobal.ConvertNullToInt32(this.Request.Params[this.ddlAlwaysOpen.ClientID.Replace("_", "$")]);
					// Changed only when posted, since the text size row may be hidden and post
					// nothing.
					string sTextSize = this.Request.Params[this.ddlTextSize.ClientID.Replace("_", "$")];
					if (!string.IsNullOrEmpty(sTextSize))
						m_App.User.PreferredTextSize = (DornenoUser.TextSize)DornenoGlobal.ConvertNullToInt32(sTextSize);
				}

				if (m_bJoinNow)
				{
					// Matches the load path, where the checkbox is enabled only when config
					// enables the classifier.
					if (m_App.Config.JOINNowClassifierEnabled)
						m_App.User.MailClassifierEnabled = DornenoGlobal.ConvertNullToBool(Request.Params[chkMailClassifierEnabled.ClientID.Replace("_", "$")]);

					if (m_bJoinNowDesktopClient)
					{
						m_App.User.DeleteEmails = DornenoGlobal.ConvertNullToBool(Request.Params[chkDeleteMail.ClientID.Replace("_", "$")]);
					}

					// Saved only with the checkOut right, which is also required for the check-in
					// row to be visible.
					if (m_App.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.checkOut))
					{
						m_App.User.CheckInByDefault = (DefaultCheckInMode)DornenoGlobal.ConvertNullToInt32(this.Request.Params[this.ddlCheckInByDefault.ClientID.Replace("_", "$")]);
					}
					m_App.User.SaveEmailPreferences = DornenoGlobal.ConvertNullToBool(this.Request.Params[this.chkSaveMailPref.ClientID.Replace("_", "$")]);
				}
				if (ShowPendingTaskInFrameSettings)
				{
					// Without the pending setting the handle warning is left unchanged, since its
					// checkbox is disabled and not posted.
					bool pendingItemInFrameMode = string.Compare(Request.Params[chkPendingTaskInFrameMode.ClientID.Replace("_", "$")], "on") == 0;
					m_App.User.SetUserVar("PENDINGITEMINFRAMEMODE", (pendingItemInFrameMode) ? "1" : "0");

					if (pendingItemInFrameMode)
					{
						m_App.User.SetWarning(DornenoUser.WarningID.HandleSetting, string.Compare(Request.Params[chkHandleWarning.ClientID.Replace("_", "$")], "on") == 0);
					}
				}

				bRetVal = true;
			}
			catch { }

			return bRetVal;
		}

		#endregion


		#region Always open in

		/// <summary>
		/// Each item's value is its array index, not its position, so skipped empty entries keep
		/// values aligned with the StartupMode numbers. For example, without the dashboard right
		/// the values are 1, 2 and 3. Text is lowercased and its first letter uppercased, and a
		/// stored mode matching no value leaves the default selection.
		/// </summary>
		private void AddAlwaysOpenInOptions()
		{
			string[] aOptions = this.GetAlwaysOpenOptions();
			if (aOptions != null && aOptions.Length > 0)
			{
				string sOption = string.Empty;
				for (int i = 0; i < aOptions.Length; i++)
				{
					sOption = DornenoGlobal.ConvertNullAndTrim(aOptions[i]);
					if (sOption.Length > 0)
						this.ddlAlwaysOpen.Items.Add(new ListItem(DornenoGlobal.FirstUpper(sOption.ToLower()), i.ToString()));
				}
				ListItem liStartup = this.ddlAlwaysOpen.Items.FindByValue(DornenoGlobal.ConvertNullAndTrim((int)m_App.User.StartupMode));
				if (liStartup != null)
					this.ddlAlwaysOpen.SelectedValue = liStartup.Value;
			}
		}

		/// <summary>
		/// GetAlwaysOpenOptions
		/// </summary>
		/// <returns></returns>
		private string[] GetAlwaysOpenOptions()
		{
			// Four fixed slots; slots 0 and 3 stay null without the matching menu right. An
			// exception leaves the remaining slots null as well.
			string[] aRetVal = new string[4];

			try
			{
				if(m_App.User.CheckAdminMenuRight( DornenoUser.QuanoBexMenuRights.dashboard)) 
					aRetVal[0] = m_App.LoadString("PERSONALSETTINGS_DASHBOARD");

				aRetVal[1] = m_App.LoadString("PERSONALSETTINGS_PENDINGITEMS");
				aRetVal[2] = m_App.LoadString("PERSONALSETTINGS_REGISTRATION");

				if(m_App.User.CheckAdminMenuRight( DornenoUser.QuanoBexMenuRights.favorites)) 
					aRetVal[3] = m_App.LoadString("PERSONALSETTINGS_FAVORITES");

			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return aRetVal;
		}
		#endregion

		#region JOINNOW
		/// <summary>
		/// JoinNow hides all regular rows, the check-in row without the checkOut right, and the
		/// delete-mail row outside the desktop client. Regular mode hides the four JoinNow rows.
		/// </summary>
		private void ShowHideControls()
		{
			if (m_bJoinNow)
			{
				this.trNumberOfItems.Visible = false;
				this.trUserMode.Visible = false;
				trPageSelection.Visible = false;
				this.trScanViewerMode.Visible = false;
				this.trDornenoEMLViewer.Visible = false;
				this.trDornenoMSGViewer.Visible = false;
				trMacHasDDC.Visible = false;
				this.trMobileNoOfButtons.Visible = false;
				this.trTextSize.Visible = false;
				this.trAlwaysOpenMenu.Visible = false;
				this.trSignature.Visible = false;
				this.trSignatureText.Visible = false;
				this.trShowNextAction.Visible = false;

				if (!m_App.User.CheckInOrCheckOutButtonRight( DornenoUser.DornenoActionButtonRights.checkOut))
					this.trCheckInByDefault.Visible = false;

				if (!this.m_bJoinNowDesktopClient)
					this.trDeleteMail.Visible = false;
			}
			else
			{
				this.trDeleteMail.Visible = false;
				this.trCheckInByDefault.Visible = false;
				this.trSaveMailPref.Visible = false;
				this.trMailClassifier.Visible = false;
			}
		}

		private string[] GetMailSavingOptions()
		{
			// Three fixed slots; an exception leaves the slots not yet filled null.
			string[] aRetVal = new string[3];

			try
			{
				aRetVal[0] = m_App.LoadString("PERSONALSETTINGS_SAVINGMAIL_FULLMAIL");
				aRetVal[1] = m_App.LoadString("PERSONALSETTINGS_SAVINGMAIL_ONLYATTACHMENTS");
				aRetVal[2] = m_App.LoadString("PERSONALSETTINGS_SAVINGMAIL_MAILWITHATTACHMENTS");
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return aRetVal;
		}

		/// <summary>
		/// Items are valued by index, but selection uses the cast CheckInByDefault as a position,
		/// so the two agree only while no option is skipped as empty.
		/// </summary>
		private void AddCheckInOptions()
		{
			string[] sSaveAsOptions = this.GetCheckInOptions();
			if (sSaveAsOptions != null && sSaveAsOptions.Length > 0)
			{
				string sOption = string.Empty;
				for (int i = 0; i < sSaveAsOptions.Length; i++)
				{
					sOption = DornenoGlobal.ConvertNullAndTrim(sSaveAsOptions[i]);
					if (sOption.Length > 0)
						this.ddlCheckInByDefault.Items.Add(new ListItem(DornenoGlobal.FirstUpper(sOption.ToLower()), i.ToString()));
				}
				this.ddlCheckInByDefault.SelectedIndex = (int)m_App.User.CheckInByDefault;
			}
		}

		private string[] GetCheckInOptions()
		{
			// Three fixed slots whose order gives the numbers that saving casts to
			// DefaultCheckInMode; an exception leaves later slots null.
			string[] aRetVal = new string[3];

			try
			{
				aRetVal[0] = m_App.LoadString("PERSONALSETTINGS_ASKFORCHECKINBEFORECLOSE");
				aRetVal[1] = m_App.LoadString("PERSONALSETTINGS_ALWAYSCHECKINONFILECLOSE");
				aRetVal[2] = m_App.LoadString("PERSONALSETTINGS_LEAVEFILECHECKOUTONCLOSE");
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return aRetVal;
		}
		#endregion JOINNOW		
	}
}
