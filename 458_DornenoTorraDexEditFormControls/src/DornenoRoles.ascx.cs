/*
 * Renders an auto-postback dropdown of relation roles for an item and tells listeners when the
 * user picks a different role. On a postback, Page_Init reads the raw request before the dropdown
 * exists. If the event target is this control's "ddlRoles|" dropdown and the posted role differs
 * from the one AppStatus holds for the item key and RelItemType, the new role is saved and
 * OnSelectedIndexChanged is raised. Page_Load creates the dropdown once, fills it only when it is
 * empty, and preselects the saved role. Item, RelItemType, RelTypeKey and MainItemIsParent must be
 * set before these page events run, because the query, the dropdown ID and the filtering depend on
 * them.
 */
using System;
using System.Web.UI;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex.EditFormControls
{
	public class DornenoRoles : System.Web.UI.UserControl
	{
		private IGaltaNia m_di;
        private System.Web.UI.WebControls.DropDownList m_dddlRoles;
		/// <summary>
		/// Copied to the dropdown only when AddDropdown creates it, so changing Width after the
		/// first Page_Load has no effect on the rendered list.
		/// </summary>
		private System.Web.UI.WebControls.Unit m_uWidth = System.Web.UI.WebControls.Unit.Parse("150px");
		private string m_sRelItemType = string.Empty;
		private string m_sRelTypeKey = string.Empty;
		private App m_App = null;
		/// <summary>
		/// Null means the relation direction is unknown. In that case the dropdown ID has no
		/// "|1"/"|0" suffix and FOLDERFOLD rows are skipped in AddRoles.
		/// </summary>
		private bool? m_bItemIsParent = null;

		/// <summary>
		/// Reads CommonShared.DornenoApp on first use and caches it for the rest of the control's
		/// lifetime.
		/// </summary>
		private App Application
		{
			get
			{
				if (this.m_App == null)
				{
					this.m_App = CommonShared.DornenoApp;
				}
				return m_App;
			}
		}

		/// <summary>
		/// strValue is the newly chosen role value as posted, including any "|relationType" suffix
		/// added for FOLDERFOLD rows.
		/// </summary>
		public delegate void SelectedIndexChanged(System.Object sender, string strValue);
		public event SelectedIndexChanged OnSelectedIndexChanged;

		#region Page_Init
		//********************************************************************************************************
		// Page init
		//********************************************************************************************************
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			// Runs at Init on postbacks only, so listeners hear of the change before Page_Load
			// rebuilds or refills the dropdown.
			if (this.IsPostBack)
			{
				ProcessPagePostBack();
			}
		}
		#endregion

		#region Page_Load
		//********************************************************************************************************
		// Page load
		//********************************************************************************************************
		protected void Page_Load(System.Object sender, System.EventArgs e)
		{
			AddDropdown();

			// When the dropdown already holds items, they are left alone so roles are not added a
			// second time.
			if (m_dddlRoles.Items.Count == 0)
			{
				AddRoles();
			}
		}
		#endregion

		//********************************************************************************************************
		// Process page post back
		//********************************************************************************************************
		private void ProcessPagePostBack()
		{
			// A null result means the postback was not for this dropdown or the role did not
			// change, so no event is raised.
			string strValue = ProcessPagePostback(this.ClientID, this.Item.ItemKey, this.RelItemType);
			if (strValue != null && this.OnSelectedIndexChanged != null)
			{
				this.OnSelectedIndexChanged(this, strValue);
			}
			return;
		}

		public static string ProcessPagePostback(string sClientId, string sMainItemKey, string sRelItemType)
		{
			try
			{
				// Any exception, including one from a request with no __EVENTTARGET, is traced
				// below and the method returns null.
				if (System.Web.HttpContext.Current.Request.Params != null)
				{
					string sEventTarget = System.Web.HttpContext.Current.Request.Params["__EVENTTARGET"];
					string sEventArgument = System.Web.HttpContext.Current.Request.Params["__EVENTARGUMENT"];
					// IndexOf > 0 requires "ddlRoles|" to follow a container prefix. Both sides
					// have '_' turned into '$' so that the client ID can be matched against the
					// UniqueID-style target. For example, client ID "ctl00_roles" becomes
					// "ctl00$roles", which starts target "ctl00$roles$ddlRoles|CASEREL".
					if (sEventTarget.IndexOf("ddlRoles|") > 0 && sEventTarget.Replace('_', '$').StartsWith(sClientId.Replace('_', '$')))
					{
                        // check selected value in tab
						string sSelectedValue = AppStatus.GetSelectedRole(sMainItemKey , sRelItemType);
						// New selected tab
						string sRole = System.Web.HttpContext.Current.Request.Params[sEventTarget];
						// Case-sensitive compare. Reposting the role already stored returns null,
						// so re-selecting the same entry raises no event.
						if (string.Compare(sSelectedValue, sRole) != 0)
						{
							// Save tab value 
                            AppStatus.SetSelectedRole(sMainItemKey, sRelItemType, sRole);
							// The new role is stored before it is returned, so the next AddRoles
							// preselects it.
							return sRole;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return null;
		}

        public IGaltaNia Item
        {
            get
            {
                return this.m_di;
            }
            set
            {
                this.m_di = value;
            }
        }

		public string RelItemType
		{
			get
			{
				return this.m_sRelItemType;
			}
			set
			{
				this.m_sRelItemType = value;
			}
		}

		public string RelTypeKey
		{
			get
			{
				return this.m_sRelTypeKey;
			}
			set
			{
				this.m_sRelTypeKey = value;
			}
		}

        public System.Web.UI.WebControls.Unit Width
        {
            get
            {
                return this.m_uWidth;
            }
            set
            {
                this.m_uWidth = value;
            }
        }

		public bool? MainItemIsParent
		{
			get
			{
				return this.m_bItemIsParent;
			}
			set
			{
				this.m_bItemIsParent = value;
			}
		}

		//********************************************************************************************************
		// Add Dropdown
		//********************************************************************************************************
		private void AddDropdown()
		{
            // Page_Load calls this on every request, and the null check keeps a single dropdown
            // per control instance.
            if (m_dddlRoles == null)
			{
                m_dddlRoles = new System.Web.UI.WebControls.DropDownList();
				if (MainItemIsParent.HasValue)
				{
					// The "ddlRoles|" prefix is what ProcessPagePostback looks for in the event
					// target. For example, RelTypeKey "FOLDERFOLD" with a parent main item gives
					// "ddlRoles|FOLDERFOLD|1".
					m_dddlRoles.ID = "ddlRoles|" + RelTypeKey + "|" + (MainItemIsParent.Value ? "1" : "0");
				}
				else
				{
					m_dddlRoles.ID = "ddlRoles|" + RelTypeKey;
				}
                // AutoPostBack makes a selection post back with this dropdown as __EVENTTARGET,
                // which drives ProcessPagePostback on the next request.
                m_dddlRoles.AutoPostBack = true;
                m_dddlRoles.Visible = true;
                m_dddlRoles.CssClass = "foldertabsselect";
                m_dddlRoles.Width = this.Width;

                this.Controls.Add(m_dddlRoles);
			}
            return;
		}

		//********************************************************************************************************
		// Add Roles
		//********************************************************************************************************
		private void AddRoles()
		{
			try
			{
				DataSet dsRoles = GetRoles();
				// A null data set, a data set with no tables or an empty first table hides the
				// dropdown instead of showing an empty list.
				if (dsRoles != null && dsRoles.Tables.Count > 0 && dsRoles.Tables[0].Rows.Count > 0)
				{
					// get last selected role
					string sSelectedRole = AppStatus.GetSelectedRole(this.Item.ItemKey, this.RelItemType);

					string sRole = string.Empty;
					for (int i = 0; i < dsRoles.Tables[0].Rows.Count; i++)
					{
						sRole = DornenoGlobal.ConvertNullAndTrim(dsRoles.Tables[0].Rows[i]["VALUEMEMBER"]);
						string sCaption = DornenoGlobal.ConvertNullAndTrim(dsRoles.Tables[0].Rows[i]["DISPLAYMEMBER"]);

						sCaption = TranslateRoles(sCaption);

						// Case-insensitive match. For folder-to-folder relations, a non-zero
						// relation type is appended to the value. For example, value "42" with
						// type ctrtSubCaseType becomes "42|ctrtSubCaseType".
						if (string.Compare(RelTypeKey, "FOLDERFOLD", true) == 0)
						{   // add selected role to value
							int iType = DornenoGlobal.ConvertNullToInt32(dsRoles.Tables[0].Rows[i]["CASETYPERELATION"]);
							EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType eType = (EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType)iType;
							if (iType != 0)
							{
								sRole += "|" + eType.ToString();
							}

							// When the direction is unknown, no FOLDERFOLD row is added. A parent
							// main item gets every type except sub-case type, and a child main
							// item gets every type except main-case type.
							if (MainItemIsParent.HasValue)
							{    // MainItemIsParent is only set when both cases are in relation
								// Show only parent relations when main item IS parent
								if (MainItemIsParent.Value && eType != EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType.ctrtSubCaseType)
								{
									m_dddlRoles.Items.Add(new System.Web.UI.WebControls.ListItem(sCaption, sRole));
								}
								else
								{
									// Show only child relations when main item is CHILD
									if (MainItemIsParent.Value == false && eType != EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType.ctrtMainCaseType)
									{
										m_dddlRoles.Items.Add(new System.Web.UI.WebControls.ListItem(sCaption, sRole));
									}
								}
							}
						}
						else
						{
							m_dddlRoles.Items.Add(new System.Web.UI.WebControls.ListItem(sCaption, sRole));
						}
					}

					// If the saved role is not among the items, setting SelectedValue throws; the
					// catch below traces it and the list keeps its default selection.
					if (sSelectedRole.Length > 0)
					{
                        m_dddlRoles.SelectedValue = sSelectedRole;
					}
				}
				else
				{
                    m_dddlRoles.Visible = false;
				}
			}
			catch (System.Exception eHandled)
			{
				Trace.WriteLine(eHandled);
			}
			return;
		}

		//********************************************************************************************************
		// GetRoles
		//********************************************************************************************************
		private DataSet GetRoles()
		{
			DataSet ds = null;

			try
			{
				// Both comparisons are case-sensitive. Only when the item and the related type are
				// both exactly "FOLDER" are case relations listed; every other combination gets
				// the general role list.
				if (string.Compare(Item.ItemType, "FOLDER") == 0 && !string.IsNullOrEmpty(RelItemType) && string.Compare(RelItemType, "FOLDER") == 0)
				{
					IGaltaNiaCaseRelation dir = (IGaltaNiaCaseRelation)GaltaNia.GaltaNia.GetIGaltaNiaFromType("CRELATION");
					dir.Application = this.Application;
					ds = dir.GetCaseRelations(true, true);
				}
				else
				{
					ds = ItemRole.GetRoles(this.Application, true, true);
				}
			}
			catch (System.Exception eHandled)
			{
				Trace.WriteLine(eHandled);
			}
			return ds;
		}

		//********************************************************************************************************
		// Translate roles
		//********************************************************************************************************
		private static string TranslateRoles(string sValue)
		{
			try
			{
				if (!string.IsNullOrEmpty(sValue))
				{
					// Translates the caption through a per-language table, chosen by the current
					// user's language. Empty captions are returned untouched, and on an exception
					// the untranslated caption is returned.
					sValue = Dorneno.EvdaBex.DornenoGlobal.TranslateValue("EN[0]=FOLLOWUP|EN[1]=MAINCASETYPE|EN[2]=RELATED|EN[3]=SUBCASETYPE|NL[0]=VERVOLGZAAK|NL[1]=HOOFDZAAK|NL[2]=GERELATEERDE ZAAK|NL[3]=DEELZAAK|DE[0]=FOLLOWUP|DE[1]=MAINCASETYPE|DE[2]=RELATED|DE[3]=SUBCASETYPE|FR[0]=FOLLOWUP|FR[1]=MAINCASETYPE|FR[2]=RELATED|FR[3]=SUBCASETYPE|", sValue, CommonShared.DornenoApp.User.Language);
				}
			}
			catch (System.Exception eHandled)
			{
				System.Diagnostics.Trace.Write(eHandled);
			}
			return sValue;
		}
	}
}
