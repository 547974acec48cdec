/*
 * Shows the assign-to user field of a workflow link instance, with localized labels, for bulk
 * assignment to a user. Page_Init loads the help, remarks and button texts.
 * LoadForwardItemControls resolves the link instance from ItemKey, gets or builds the assign-to
 * field, and binds both edit-form field controls to it. ItemKey must be set before the
 * WFLinkInstance property is first read, because the instance is cached on first successful
 * lookup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Diagnostics;
using Dorneno.TorraDex.EditFormControls;

namespace Dorneno.TorraDex.BulkControls
{
	public partial class DornenoBulkAssignActivityToUserControl : System.Web.UI.UserControl
	{
		private string m_sReportKey = string.Empty;
		private string m_sItemKey = string.Empty;
		/// <summary>
		/// Empty until Page_Init fills it with the localized text for the UNKNOWN_HANDLER_ROLE key.
		/// </summary>
		public string sUnknownHandler = string.Empty;

		/// <summary>
		/// Stays null until WFLinkInstance is read. While the lookup returns null or an object of
		/// another type, each later read tries the lookup again.
		/// </summary>
		private IGaltaNiaWFLinkInstance m_WFLinkInstance;
		private App m_App;

		private App DornenoApp
		{
			get
			{
				if (m_App == null)
				{
					m_App = Common.DornenoApp;
				}
				return m_App;
			}
		}


		/// <summary>
		/// Looks the item up by ItemKey with the WORKFLOWLINKINSTANCE type. The as-cast turns an
		/// object of any other type into null instead of throwing.
		/// </summary>
		private IGaltaNiaWFLinkInstance WFLinkInstance
		{
			get
			{
				if (m_WFLinkInstance == null)
				{
					m_WFLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.ItemKey, this.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
				}
				return m_WFLinkInstance;
			}
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
			Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");

			this.lblRemarks.Text = this.DornenoApp.LoadString("PENDINGITEM_FORWARD_REMARK");
			// The resource text marks line breaks with %CRLF%, which become HTML breaks because
			// the label renders its text as markup.
			this.lblHelpText.Text = this.DornenoApp.LoadString("PENDINGITEM_HELPTEXT_ASSIGNUSER").Replace("%CRLF%", "<br />");
			this.sUnknownHandler = this.DornenoApp.LoadString("UNKNOWN_HANDLER_ROLE");
			this.btnSave.Text = this.DornenoApp.LoadString("PENDINGITEM_ASSIGNUSER_TITLE");

		}
		public string ReportKey
		{
			get { return m_sReportKey; }
			set { m_sReportKey = value; }
		}
		public string ItemKey
		{
			get { return m_sItemKey; }
			set { m_sItemKey = value; }
		}
		/// <summary>
		/// Does nothing when no link instance resolves. When no assign-to field can be found or
		/// built, it only writes a trace line, and the two field controls get no item.
		/// </summary>
		public void LoadForwardItemControls()
		{
			if (WFLinkInstance != null)
			{
				DornenoField fldAssignto = null;
				fldAssignto = this.GetAssignToField();

				if (fldAssignto != null)
				{
					// The same properties object goes to both controls, so the description and the
					// value box describe one field.
					EditFormFieldProperties eff = new EditFormFieldProperties(WFLinkInstance, fldAssignto);

					this.effDesc.Item = WFLinkInstance;
					this.effDesc.Properties = eff;
					this.effText.Properties = eff;
					this.effText.Item = WFLinkInstance;

					Label lblDesc = this.effDesc.FindControl("lblDesc") as Label;
					TextBox txtFldValue = this.effText.FindControl("txtFldValue") as TextBox;
					if (txtFldValue != null)
					{
						txtFldValue.Style.Add(HtmlTextWriterStyle.FontSize, "14px");
						txtFldValue.Style.Add(HtmlTextWriterStyle.Width, "80%");
					}
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("LoadForwardItemControls : Update Workflow link instance item profile with TEXT3 or TEXT6");
				}
			}
		}

		/// <summary>
		/// Returns the instance's TEXT6 form field. If the form has none, it builds an in-memory
		/// field from the item profile as a single-value, limited-entry field over the USERMENU
		/// table. Any exception is traced, and whatever field was built so far, possibly null, is
		/// returned.
		/// </summary>
		private DornenoField GetAssignToField()
		{
			DornenoField decField = null;
			try
			{
				decField = WFLinkInstance.FormFields["TEXT6", true];
				if (decField == null)
				{
					DornenoProfile decItemProfile = new DornenoProfile(this.DornenoApp, WFLinkInstance.ItemProfileKey, DornenoProfile.ProfileType.Item);
					if (decItemProfile != null)
					{
						// NewRow only creates a row with the table's schema without adding it to
						// the table, so the profile data itself is left unchanged.
						DataRow dr = decItemProfile.ProfileDataTable.NewRow();
						dr["FIELD"] = "TEXT6";
						dr["ITEMPROFILE_KEY"] = WFLinkInstance.ItemProfileKey;

						decField = new DornenoField(dr, DornenoProfile.ProfileType.Item, this.DornenoApp);

						if (decField != null)
						{
							decField.ShowInForm = true;
							decField.ShowInList = true;
							decField.TableKey = "USERMENU";
							decField.LimitedEntryField = true;
							decField.MaxOneTableValue = true;
							decField.StringKey = "STR_WFASSIGNUSERITEM";
							decField.Description = this.DornenoApp.GetDornenoString("STR_WFASSIGNUSERITEM", this.DornenoApp.User.Language, "SINGULAR");
						}

					}
				}

				// Applies to found and built fields alike. For example, a used length of 20
				// becomes 49, while 60 stays 60.
				if (decField != null)
				{
					// Use the Used Length
					if (decField.UsedLen < 49)
					{
						decField.UsedLen = 49;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return decField;
		}

	}
}
