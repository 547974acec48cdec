/*
 * Shows one event subscription for editing, chosen by the ITEM_KEY query-string value. On the
 * first request only, Page_Load sets the label texts, binds the entity-definition dropdown from
 * the database and then copies the stored subscription into the form. Binding must come first,
 * because the fill step picks the stored definition by looking up its key among the dropdown
 * items. A failed dropdown load is only traced, so the form still renders, while a failed
 * subscription load is traced and rethrown to the page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.QuanoBex;
using VelviVia.Mapping;

using VelviVia.Events.Subscription;

using AjaxControlToolkit;

namespace IxtaVex
{
	public class DornenoEventSubscriptionControl : System.Web.UI.UserControl
	{
		#region Local variables
        protected Panel pnlEventSubscription;
        protected Label lblEntityDefinition;
        protected DropDownList ddlEntityDefinition;
        protected Label lblEventSubscriptionDescription;
        protected TextBox txtEventSubscriptionDescription;
        protected Label lblEventSubscriptionEndpointType;
        protected RadioButton rbEndPointUrl;
        protected TextBox txtEventSubscriptionEndpointURL;
        protected AutoCompleteExtender aceEndpointUrl;
        protected RadioButton rbEndPointAssembly;
        protected TextBox txtEventSubscriptionEndpointAssembly;
        protected AutoCompleteExtender aceEndpointAssembly;
		#endregion

		#region Webform Designer generated code
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				LoadLabelText();

				// Like the labels, the stored values are loaded only on the first request, so
				// postbacks keep whatever the user entered.
				if (Request.QueryString.Get("ITEM_KEY") != null)
				{
					// Must run before FillEventSubscriptionControl, which can only select the
					// stored definition once the dropdown holds the bound items.
					LoadEntityDefinitions();
					FillEventSubscriptionControl();
				}
			}
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			// Sets the HTML autocomplete="off" attribute on both endpoint text boxes, which have
			// AutoCompleteExtender fields declared for them; this runs on every request, postbacks
			// included.
			this.txtEventSubscriptionEndpointAssembly.Attributes.Add("autocomplete", "off");
			this.txtEventSubscriptionEndpointURL.Attributes.Add("autocomplete", "off");
		}
		#endregion

		#region Local functions
		/// <summary>
		/// Load label texts
		/// </summary>
		private void LoadLabelText()
		{
			this.lblEntityDefinition.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_ENTITYDEFINITION");

			this.lblEventSubscriptionDescription.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_DESC");

			this.lblEventSubscriptionEndpointType.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_ENDPOINT");
			this.rbEndPointUrl.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_ENDPOINT_URL");
			this.rbEndPointAssembly.Text = CommonWeb.DornenoApp.LoadString("EVENTSUBSCRIPTION_ENDPOINT_ASSEMBLY");
		}

		/// <summary>
		/// Loads entity definitions from db
		/// </summary>
		private void LoadEntityDefinitions()
		{
			DataTable dtbEntityDefinitions = null;

			try
			{
				// If the query returns null or no rows, nothing is bound and the dropdown keeps
				// whatever items it already had.
				dtbEntityDefinitions = new EntityDefinition(CommonWeb.DornenoApp).GetEntityDefinitions();

				if(dtbEntityDefinitions != null && dtbEntityDefinitions.Rows.Count > 0)
				{
                    this.ddlEntityDefinition.DataSource = dtbEntityDefinitions;
                    this.ddlEntityDefinition.DataTextField = "DESCRIPTION";
                    this.ddlEntityDefinition.DataValueField = "ENTITYDEFINITION_KEY";
                    this.ddlEntityDefinition.DataBind();
                }
			}
			catch(Exception ex)
			{
				// The exception is only traced, so the page goes on with an unbound dropdown and
				// the fill step finds no item to select.
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Fills the controls in the webform with the event subscription information.
		/// </summary>
		private void FillEventSubscriptionControl()
		{
			EventSubscription esTemp = null;

			try
			{
				// Loads the subscription for the same query-string key that Page_Load has already
				// checked for null.
				esTemp = new EventSubscription(Request.QueryString.Get("ITEM_KEY"), CommonWeb.DornenoApp);

				// If the stored key is not among the bound items, no item is selected and the
				// dropdown shows its default first entry.
				if (this.ddlEntityDefinition.Items.FindByValue(esTemp.EntityDefinition) != null)
				{
					this.ddlEntityDefinition.Items.FindByValue(esTemp.EntityDefinition).Selected = true;
				}

				this.txtEventSubscriptionDescription.Text = esTemp.Description;
				this.txtEventSubscriptionEndpointURL.Text = esTemp.EndpointURL.Trim();
				this.txtEventSubscriptionEndpointAssembly.Text = esTemp.EndpointAssembly.Trim();
				
				// Each radio button is checked when its stored endpoint is non-blank after
				// trimming. For example, URL "  " and assembly "Lib.dll" check only the assembly
				// option.
				this.rbEndPointAssembly.Checked = esTemp.EndpointAssembly.Trim().Length > 0;
				this.rbEndPointUrl.Checked = esTemp.EndpointURL.Trim().Length > 0;
				// Each endpoint text box is enabled only while its own radio button is checked.
				this.txtEventSubscriptionEndpointURL.Enabled = this.rbEndPointUrl.Checked;
				this.txtEventSubscriptionEndpointAssembly.Enabled = this.rbEndPointAssembly.Checked;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				// Unlike LoadEntityDefinitions, a failure here is passed on after tracing, so the
				// page does not show a half-filled form.
				throw;
			}
		}

		#endregion
	}
}
