/*
 * A user control for a drop-down button whose list is filled by binding a DataTable to a repeater.
 * Setting ClientIdPrefix renames the arrow button and the display panel and wires the client-side
 * toggle script to that prefix. PreRender defaults the prefix to the control's own ID. It then
 * shows either the button face text or a tooltip, depending on ShowButtonFace and the tablet UI
 * setting. Each bound list item's LinkButton is renamed from its CommandArgument so that the IDs
 * stay distinct.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
	public class MiraTixDropDown : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.LinkButton lbDropDown;
		protected System.Web.UI.HtmlControls.HtmlGenericControl btnDownArrow;
		protected System.Web.UI.HtmlControls.HtmlGenericControl btnDownArrowText;
		protected System.Web.UI.HtmlControls.HtmlGenericControl pnlDisplayWindow;
		protected Repeater rptrList;
		
		#region Public Properties

		/// <summary>
		/// The setter writes to child controls, so it can only run once they exist. An empty value
		/// restores the default IDs but leaves any earlier OnClientClick script in place.
		/// </summary>
		public string ClientIdPrefix
		{
			get { return m_sClientIdPrefix; }
			set 
			{ 
				m_sClientIdPrefix = value;
				if (!string.IsNullOrEmpty(m_sClientIdPrefix))
				{
					btnDownArrow.ID = m_sClientIdPrefix + "_btn";
					pnlDisplayWindow.ID = m_sClientIdPrefix + "_pnl";
					// The prefix is JS-encoded and quoted before it is put into the script, so it
					// reaches ToggleMiraTixDropDown as a string literal.
					lbDropDown.OnClientClick = string.Format("return ToggleMiraTixDropDown(true, event,{0});", DornenoGlobal.JSEncodeQuoted(m_sClientIdPrefix));
				}
				else
				{
					btnDownArrow.ID = "btnDownArrow";
					pnlDisplayWindow.ID = "pnlDisplayWindow";
				}
			}
		}

		/// <summary>
		/// Write-only; a null value is ignored, and any other table is bound to the repeater at
		/// once.
		/// </summary>
		public DataTable DataSource
		{
			set
			{
				if (value != null)
				{
					rptrList.DataSource = value;
					rptrList.DataBind();
				}
			}
		}

		public bool ShowButtonFace
		{
			get { return m_bShowButtonFace; }
			set { m_bShowButtonFace = value; }
		}

		/// <summary>
		/// When no tooltip is set, the "MOREOPTIONS" string is loaded and cached, but only for
		/// users without the tablet UI; for tablet users it stays empty and is checked again on
		/// each read.
		/// </summary>
		public string ToolTip
		{
			get
			{
				if (string.IsNullOrEmpty(m_sTooltip))
				{
					Dorneno.DornenoApp.App app = Common.DornenoApp;
					if (!app.User.CanViewTabletUI)
					{
						m_sTooltip = app.LoadString("MOREOPTIONS");
					}
				}
				return m_sTooltip;
			}
			set { m_sTooltip = value; }
		}

		#endregion

		#region Form event handlers

		protected void Page_PreRender(object sender, System.EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(ClientIdPrefix))
				{
					 ClientIdPrefix = this.ID;
				}

				// The text face shows only when both ShowButtonFace and tablet UI are true; in
				// every other case the link gets the tooltip instead.
				btnDownArrowText.Visible = ShowButtonFace && CommonShared.DornenoApp.User.CanViewTabletUI;
				if (!btnDownArrowText.Visible)
				{
					lbDropDown.ToolTip = ToolTip;
				}
			}
			catch
			{
				//Clear any errors (when item is loaded like modal popup)
			}
		}

		protected void rptrList_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			// otherwise the same id's are used more than once in the popup dialog (in case of multi selection list views) => error
			LinkButton lb = (LinkButton)e.Item.FindControl("lb");
			if (lb != null)
			{
				// For example, CommandArgument "7" gives the ID "ButtonBar_7".
				lb.ID = "ButtonBar_" + lb.CommandArgument.ToString();
			}
		}

		#endregion

		#region Class Data

		private bool m_bShowButtonFace = true;
		private string m_sTooltip = string.Empty;

		private string m_sClientIdPrefix = string.Empty;
	
		#endregion

	}
}
