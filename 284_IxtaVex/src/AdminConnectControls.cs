namespace IxtaVex
{
	using System;
	using System.Data;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	
	using Dorneno.EvdaBex;
	using Dorneno.DornenoApp;
	using Dorneno.GaltaNia;
	using VelviVia.Mapping;
	using VelviVia.EDI.Subscription;
	using VelviVia.Events.Subscription;

	internal class VelviViaControlsCommon
	{
		/// <summary>
		/// Returns the profile key new documents should use for this definition's book. By default
		/// that is the book container's own key. It is replaced by the exclusive document's key
		/// only for the CASEDOCUMENT item type. Returns an empty string when the definition or app
		/// is null, either key is blank, or the book is not a container.
		/// </summary>
		internal static string GetProfileKeyByExclusiveDocument(EntityDefinition oEntityDefinition,
			App oApp,
			out bool bHasExclusiveDocument)
		{
			string sReturn = string.Empty;
			// The out flag is set before the try so that every path, including an exception,
			// reports false unless it is set later.
			bHasExclusiveDocument = false;

			try
			{
				if (oEntityDefinition != null)
				{
					string sGaltaNiaType		= DornenoGlobal.ConvertNullAndTrim(oEntityDefinition.EntityTypeKey);
					string sDornenoBookKey		= DornenoGlobal.ConvertNullAndTrim(oEntityDefinition.DornenoBookKey);

					if (sGaltaNiaType.Length > 0 && 
						sDornenoBookKey.Length > 0 && 
						oApp != null)
					{
						IGaltaNia oGaltaNia						= GaltaNia.GetIGaltaNiaFromKey(sDornenoBookKey,
							oApp,
							"CONTAINER");

						IGaltaNiaContainer oGaltaNiaContainer		= oGaltaNia as IGaltaNiaContainer;

						// The pipe-wrapped lookup matches only whole names. "CASE" finds no
						// "|CASE|" inside "|CASEDOCUMENT|". More types can be appended as "|A|B|".
						if (oGaltaNiaContainer != null)
						{
							// set default dorneno item profile key
							sReturn = oGaltaNiaContainer.ItemProfileKey;

							// determine if entity dorneno item type is child of Case Documents
							if ("|CASEDOCUMENT|".IndexOf("|" + sGaltaNiaType.ToUpper() + "|") > -1)
							{
								// entity dorneno item type is a child of Case Documents, determine
								// must exclusive document has a value
								if (oGaltaNiaContainer.RootExclusiveDocumentBook != null)
								{
									// The flag is true as soon as the root exclusive book exists,
									// even if its key is blank or does not resolve to a container.
									// In that case the book's own profile key is still returned.
									bHasExclusiveDocument = true;

									string sExclusiveDocumentKey			= DornenoGlobal.ConvertNullAndTrim(oGaltaNiaContainer.RootExclusiveDocumentBook.ItemKey);

									if (sExclusiveDocumentKey.Length > 0)
									{
										IGaltaNia oGaltaNiaExclDoc					= GaltaNia.GetIGaltaNiaFromKey(sExclusiveDocumentKey,
											oApp,
											"CONTAINER");

										IGaltaNiaContainer oGaltaNiaContainerExclDoc	= oGaltaNiaExclDoc as IGaltaNiaContainer;

										if (oGaltaNiaContainerExclDoc != null)
										{
											// set default dorneno item profile key to profile key of exclusive document
											sReturn = oGaltaNiaContainerExclDoc.ItemProfileKey;
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception oEx0)
			{
				// Errors are traced and swallowed. The caller gets whatever sReturn held at that
				// moment, which may already be the book's profile key.
				System.Diagnostics.Trace.WriteLine(oEx0);
			}

			return sReturn;
		}
	}

	/// <summary>
	/// Shows one EDI subscription named by the ITEM_KEY query value, with its entity definitions,
	/// endpoint and the systems that share it.
	/// </summary>
	public class DornenoEDISubscriptionControl : System.Web.UI.UserControl
	{
		#region Control References
		/// <summary>
		/// pnlEDISubscription control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Panel pnlEDISubscription;

		/// <summary>
		/// lblEntityDefinition control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblEntityDefinition;

		/// <summary>
		/// ddlEntityDefinition control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.DropDownList ddlEntityDefinition;

		/// <summary>
		/// lblEDISubscriptionDescription control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblEDISubscriptionDescription;

		/// <summary>
		/// txtEDISubscriptionDescription control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.TextBox txtEDISubscriptionDescription;

		/// <summary>
		/// lblEDISubscriptionEndpointType control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblEDISubscriptionEndpointType;

		/// <summary>
		/// rbEndPointUrl control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.RadioButton rbEndPointUrl;

		/// <summary>
		/// txtEDISubscriptionEndpointURL control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.TextBox txtEDISubscriptionEndpointURL;

		/// <summary>
		/// aceEndpointUrl control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::AjaxControlToolkit.AutoCompleteExtender aceEndpointUrl;

		/// <summary>
		/// rbEndPointAssembly control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.RadioButton rbEndPointAssembly;

		/// <summary>
		/// txtEDISubscriptionEndpointAssembly control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.TextBox txtEDISubscriptionEndpointAssembly;

		/// <summary>
		/// aceEndpointAssembly control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::AjaxControlToolkit.AutoCompleteExtender aceEndpointAssembly;

		/// <summary>
		/// lblEDISubscriptionEndpointClass control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblEDISubscriptionEndpointClass;

		/// <summary>
		/// txtEDISubscriptionEndpointClass control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.TextBox txtEDISubscriptionEndpointClass;

		/// <summary>
		/// aceEndpointClass control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::AjaxControlToolkit.AutoCompleteExtender aceEndpointClass;

		/// <summary>
		/// lblRelatedEntityDefinitions control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblRelatedEntityDefinitions;

		/// <summary>
		/// ddlRelatedEntityDefinitions control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.DropDownList ddlRelatedEntityDefinitions;
		#endregion Control References
		#region Control References
		/// <summary>
		/// trSharedSystem control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.HtmlControls.HtmlTableRow trSharedSystem;

		/// <summary>
		/// lblSystemKey control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.Label lblSystemKey;

		/// <summary>
		/// ddlSystems control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.HtmlControls.HtmlSelect ddlSystems;

		/// <summary>
		/// hdfSelectedSystemKeys control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.HiddenField hdfSelectedSystemKeys;

		/// <summary>
		/// hdfOriginalSystemKey control.
		/// </summary>
		/// <remarks>
		/// Auto-generated field.
		/// To modify move field declaration from designer file to code-behind file.
		/// </remarks>
		protected global::System.Web.UI.WebControls.HiddenField hdfOriginalSystemKey;
		#endregion Control References
		/// <summary>
		/// Turns off the browser's own form history on the endpoint boxes, so only the extender's
		/// suggestion list appears under them.
		/// </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
			CommonWeb.AddScriptHeader(this.Page, "Dorneno.TorraDex.Common.js", false);
			txtEDISubscriptionEndpointURL.Attributes.Add("autocomplete", "off");
			txtEDISubscriptionEndpointAssembly.Attributes.Add("autocomplete", "off");
			txtEDISubscriptionEndpointClass.Attributes.Add("autocomplete", "off");
		}
		
		/// <summary>
		/// Label text is set only on the first request and survives postbacks in view state. The
		/// lists and values are reloaded on every request that carries ITEM_KEY.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				LoadLabelText();
			}

			if (Request.QueryString.Get("ITEM_KEY") != null)
			{

				// All lists must be bound before FillEDISubscriptionControl runs. It selects by
				// FindByValue, so a key missing from a list is left unselected without error.
				LoadEntityDefinitions();
				LoadRelatedEntityDefinitions();

				// When the shares table is absent, the systems list stays unbound and the row is
				// hidden. No system is then selected.
				if (CommonWeb.DornenoApp.Config.EntitySharesTableExists)
				{
					trSharedSystem.Visible = true;
					LoadSystems();
				}
				else
				{
					trSharedSystem.Visible = false;
				}

				FillEDISubscriptionControl();
			}
		}

		private void LoadLabelText()
		{
			lblEntityDefinition.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_ENTITYDEFINITION");
			lblRelatedEntityDefinitions.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_RELATEDENTITYDEFINITION");
			lblEDISubscriptionEndpointType.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_ENDPOINT");
			lblEDISubscriptionDescription.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_DESCRIPTION");
			lblEDISubscriptionEndpointClass.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_ENDPOINT_CLASS");
			rbEndPointAssembly.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_ENDPOINT_ASSEMBLY");
			rbEndPointUrl.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_ENDPOINT_URL");

			lblSystemKey.Text = CommonWeb.DornenoApp.LoadString("EDISUBSCRIPTION_SYSTEM_USEDBY");
		}

		private void LoadEntityDefinitions()
		{
			try
			{
				EntityDefinition oEntityDefinition	= new EntityDefinition(CommonWeb.DornenoApp);
				DataTable oEntityDefinitionData		= oEntityDefinition.GetEntityDefinitions();

				// A null or empty table leaves the list as it was rather than clearing it.
				if (oEntityDefinitionData != null && oEntityDefinitionData.Rows.Count > 0)
				{
					ddlEntityDefinition.DataSource		= oEntityDefinitionData;
					ddlEntityDefinition.DataTextField	= "DESCRIPTION";
					ddlEntityDefinition.DataValueField	= "ENTITYDEFINITION_KEY";
					ddlEntityDefinition.DataBind();
				}
			}
			catch(Exception oException)
			{
				System.Diagnostics.Trace.WriteLine(oException);
			}
		}

		private void FillEDISubscriptionControl()
		{
			try
			{
				EDISubscription oEDISubscription = new EDISubscription(CommonWeb.DornenoApp, Request.QueryString.Get("ITEM_KEY"));

				string sEntityDefinitionKey = oEDISubscription.EntityDefinitionKey;
				if (ddlEntityDefinition.Items.FindByValue(sEntityDefinitionKey) != null)
				{
					ddlEntityDefinition.Items.FindByValue(sEntityDefinitionKey).Selected = true;
				}

				string sRelatedEntityDefinitionKey = oEDISubscription.RelatedEntityDefinitionKey;
				if (ddlRelatedEntityDefinitions.Items.FindByValue(sRelatedEntityDefinitionKey) != null)
				{
					ddlRelatedEntityDefinitions.Items.FindByValue(sRelatedEntityDefinitionKey).Selected = true;
				}

				// System selection only happens for a subscription with an entity definition. The
				// definition's connect system is marked as the original, and shared systems are
				// added to it.
				if (sEntityDefinitionKey.Length > 0)
				{
					string sSystemKey = new EntityDefinition(CommonWeb.DornenoApp, sEntityDefinitionKey, false).ConnectSystem.SystemKey;
					hdfOriginalSystemKey.Value = sSystemKey;						// Store the original system key

					if (ddlSystems.Items.FindByValue(sSystemKey) != null)
					{
						ddlSystems.Items.FindByValue(sSystemKey).Selected = true;	// Select the value in the ddlSystem
					}
					
					// Shared keys are pipe-delimited. For example, "|S1|S2|" splits into "", "S1",
					// "S2", "". The empty pieces are skipped and S1 and S2 are selected when
					// present. The hidden field receives the string unchanged.
					if (oEDISubscription.SharedSystemKeys != null && oEDISubscription.SharedSystemKeys.Length > 0)
					{
						hdfSelectedSystemKeys.Value = oEDISubscription.SharedSystemKeys;
						string[] aSelectedSharedSystemKeys = oEDISubscription.SharedSystemKeys.Split('|');
						foreach (string sysKey in aSelectedSharedSystemKeys)
						{
							if (sysKey.Length > 0)
							{
								if (ddlSystems.Items.FindByValue(sysKey) != null)
								{
									ddlSystems.Items.FindByValue(sysKey).Selected = true;	// Select the value in the ddlSystem
								}
							}
						}
					}
				}

				txtEDISubscriptionDescription.Text		= oEDISubscription.Description;
				txtEDISubscriptionEndpointAssembly.Text = oEDISubscription.EndpointAssembly;
				txtEDISubscriptionEndpointURL.Text		= oEDISubscription.EndpointURL;
				// Each radio button follows whether its own field is non-blank after trimming. A
				// value of only spaces leaves it unchecked. If both fields hold text, both are
				// set.
				rbEndPointAssembly.Checked				= oEDISubscription.EndpointAssembly.Trim().Length > 0;
				rbEndPointUrl.Checked					= oEDISubscription.EndpointURL.Trim().Length > 0;
				txtEDISubscriptionEndpointClass.Text	= oEDISubscription.ClassName;

				// Enabling is only adjusted when at least one endpoint is set. With both blank,
				// the boxes keep their markup state. The class box follows the assembly choice.
				if (oEDISubscription.EndpointAssembly.Trim().Length > 0 || oEDISubscription.EndpointURL.Trim().Length > 0)
				{
					txtEDISubscriptionEndpointAssembly.Enabled	= rbEndPointAssembly.Checked;
					txtEDISubscriptionEndpointURL.Enabled		= rbEndPointUrl.Checked;
					txtEDISubscriptionEndpointClass.Enabled		= rbEndPointAssembly.Checked; 
				}
			}
			catch(Exception oException)
			{
				// An error part way through leaves the fields assigned so far. Later fields keep
				// the values they already had.
				System.Diagnostics.Trace.WriteLine(oException);
			}
		}

		private void LoadRelatedEntityDefinitions()
		{
			try
			{
				EntityDefinition oEntityDefinition = new EntityDefinition(CommonWeb.DornenoApp);
				// Related definitions are limited to the CONTACT item type.
				DataTable oEntityDefinitionData = oEntityDefinition.GetEntityDefinitionsByItemType("CONTACT");
				if (oEntityDefinitionData != null && oEntityDefinitionData.Rows.Count > 0)
				{
					ddlRelatedEntityDefinitions.DataSource		= oEntityDefinitionData;
					ddlRelatedEntityDefinitions.DataTextField	= "DESCRIPTION";
					ddlRelatedEntityDefinitions.DataValueField	= "ENTITYDEFINITION_KEY";
					ddlRelatedEntityDefinitions.DataBind();
				}
			}
			catch(Exception oException)
			{
				System.Diagnostics.Trace.WriteLine(oException);
			}
		}

		/// <summary>
		/// Unlike the other loaders, errors here are not caught and leave Page_Load. A null table
		/// leaves the list unbound.
		/// </summary>
		private void LoadSystems()
		{
			DataTable oSystemTable = new ConnectSystem(CommonWeb.DornenoApp).GetConnectSystems();
			
			if (oSystemTable != null)
			{
				ddlSystems.DataSource = oSystemTable;
				ddlSystems.DataTextField = "SYSTEM_CODE";
				ddlSystems.DataValueField = "SYSTEM_KEY";
				ddlSystems.DataBind();
			}
		}
	}
}
