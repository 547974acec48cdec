/*
 * Lets a user choose the address type for a contact and see whether it matches their default.
 * Page_Init inserts the dropdown as the first child and gives the checkbox and its hidden value
 * label IDs tied to the ADDRESSTYPE field. ContactItem must be set before Page_Load, because its
 * setter supplies the App used for strings and the user. Page_Load rebuilds the list: two fixed
 * entries come first, then rows from the ADDRESSTYPEMENU container. SetAddressType selects the
 * user's default and ticks the checkbox when it equals the contact's default, and it runs again at
 * PreRender. The static UpdateAddressTypePreference reads the raw postback and saves the posted
 * argument as the user's default.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex.EditFormControls
{
	public class EditFormAddressTypeDropDown : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label lblDefaultAddressTypeValue;
		protected System.Web.UI.WebControls.CheckBox chkDefaultAddressType;

		private DornenoDropDownList cmbAddressTypes = null;
		private IGaltaNiaContact m_dic;
		private Dorneno.DornenoApp.App m_App;

		public IGaltaNiaContact ContactItem
		{
			get
			{
				return this.m_dic;
			}
			set
			{
				this.m_dic = value;
				// The App is taken from the contact, so m_App stays null until ContactItem is
				// assigned, and Page_Load would fail without it.
				this.m_App = m_dic.Application;
			}
		}

		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			this.cmbAddressTypes = CommonShared.InitWaplUserControl<DornenoDropDownList>(this.Page);
			this.cmbAddressTypes.ID = "cmbAddressTypes";
			// AddAt(0) places the dropdown ahead of the controls declared in markup.
			this.Controls.AddAt(0, this.cmbAddressTypes);
			// Both IDs come from the ADDRESSTYPE field name, with suffixes "e" and "val". This
			// lets the edit form locate them under that field's naming.
			this.chkDefaultAddressType.ID = EditFormGlobal.GetAspNetIdForFieldName("ADDRESSTYPE", Dorneno.DornenoApp.App.FieldType.ftBoolean, false, "e");
			this.lblDefaultAddressTypeValue.ID = EditFormGlobal.GetAspNetIdForFieldName("ADDRESSTYPE", Dorneno.DornenoApp.App.FieldType.ftBoolean, false, "val");
		}

		//********************************************************************************************************
		// Page load
		//********************************************************************************************************
		protected void Page_Load(System.Object sender, System.EventArgs e)
		{
			// Rebuilds the items on every load; the list is cleared first so items restored from
			// view state are not repeated.
			this.chkDefaultAddressType.Text = m_App.LoadString("USEDEFAULT");
			// Users without edit rights see the checkbox but cannot change it.
			this.chkDefaultAddressType.Enabled = this.ContactItem.Rights.MayEdit;
			LoadAddressTypes();
			SetAddressType();
		}

		//********************************************************************************************************
		// Page_PreRender
		//********************************************************************************************************
		protected void Page_PreRender(System.Object sender, System.EventArgs e)
		{
			// Runs again after postback handling, so a default changed during the request is
			// reflected in the selection and the checkbox.
			SetAddressType();
		}

		//********************************************************************************************************
		// Load all address types
		//********************************************************************************************************
		private void LoadAddressTypes()
		{
			try
			{
				cmbAddressTypes.Items.Clear();
				 // **** ADDEDD ON 03-05-2012 TO HANDLE INDEXCHANGE EVENT WHICH CHECKS USERS 
				cmbAddressTypes.Attributes.Add("onChange", "OnAddressTypeIndexChange(" +
							DornenoGlobal.JSEncodeQuoted(cmbAddressTypes.ClientID) + ");");
				 // **** ADDEDD ON 02-05-2012 TO UPDATE DEFAULT CHECKBOX WHENEVER ADDRESS TYPE CHANGES 
				 // *** RAISE THE CLIENT-SIDE FIELDCHANGED EVENT ON CHANGE OF THIS CHECKBOX ***
				chkDefaultAddressType.Attributes.Add("onclick", "javascript:EditFormFieldChanged('ADDRESSTYPE');");
				// Create list items for the fixed address types
				cmbAddressTypes.Items.Add(new ListItem(m_App.LoadString("PRIVATEADDRESS"), "P"));
				// The fixed values "P" and "Z" always come first, ahead of the container rows.
				cmbAddressTypes.Items.Add(new ListItem(m_App.LoadString("CORPORATEADDRESS"), "Z"));

				// Create a container of address types
				IGaltaNiaContainer diAddressTypeContainer = (IGaltaNiaContainer)GaltaNia.GaltaNia.GetIGaltaNiaFromKey("ADDRESSTYPEMENU",
					m_App,
					"CONTAINER");
				// If the container cannot be created, only the two fixed entries remain.
				if (diAddressTypeContainer != null)
				{
					// Rows are sorted by their caption column, and the container is scoped to the
					// ADDRESSTYPE parent before its data set is read.
					diAddressTypeContainer.OrderBy = "SUBJECT1";
					diAddressTypeContainer.SetItemFromParent("ADDRESSTYPE");

					if (diAddressTypeContainer.ItemDataSet.Tables.Count > 0 &&
						 diAddressTypeContainer.ItemDataSet.Tables[0].Rows.Count > 0)
					{
						for (int i = 0; i < diAddressTypeContainer.ItemDataSet.Tables[0].Rows.Count; i++)
						{
							DataRow dr = diAddressTypeContainer.ItemDataSet.Tables[0].Rows[i];
							string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
							// The caption comes from SUBJECT1 and the value from the row's
							// ITEM_KEY.
							ListItem li = new ListItem(DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]), sKey);
							cmbAddressTypes.Items.Add(li);
						}
					}
				}
			}
			catch (System.Exception eException)
			{
				System.Diagnostics.Trace.Write(eException);
			}
		}

		//********************************************************************************************************
		// Set address type
		//********************************************************************************************************
		private void SetAddressType()
		{
			try
			{
				// Case-insensitive compare between the user's default and the contact's default
				// key.
				chkDefaultAddressType.Checked = string.Compare(m_App.User.DefaultAddressType, this.ContactItem.DefaultAddressTypeKey, true) == 0;
                // *** USED TO VALIDATE IF THE DEFAULT ADDRESSTYPE VALUE IS CHANGED ***
                this.lblDefaultAddressTypeValue.Text = DornenoGlobal.HtmlEncode((this.chkDefaultAddressType.Checked ? "1" : "0"));
				// The checkbox and label are set first, so they keep their values even if this
				// throws because the default is not in the list.
				cmbAddressTypes.SelectedValue = m_App.User.DefaultAddressType;
			}
			catch (System.Exception eException)
			{
				System.Diagnostics.Trace.Write(eException);
			}
		}

		//***************************************************************************************************************
		//* Update address type preference
		//***************************************************************************************************************
		public static void UpdateAddressTypePreference()
		{
			try
			{
				// Reads the raw request, so it can run without a control instance.
				string sEventTarget = System.Web.HttpContext.Current.Request.Params["__EVENTTARGET"];
				string sEventArgument = System.Web.HttpContext.Current.Request.Params["__EVENTARGUMENT"];
				// *** Only when event-target ends with cmbAddressTypes_ddl ***
				if (sEventTarget != null && sEventArgument != null)
				{
					// Only a target ending in "cmbAddressTypes_ddl" with a non-empty argument is
					// accepted. For example, target "ctl00$x$cmbAddressTypes_ddl" with argument
					// "Z" makes "Z" the user's default.
					if (sEventTarget.EndsWith("cmbAddressTypes_ddl") && sEventArgument.Length > 0)
					{
						CommonShared.DornenoApp.User.DefaultAddressType = sEventArgument;
					}
				}
			}
			catch (System.Exception eException)
			{
				System.Diagnostics.Trace.Write(eException);
			}
		}
	}
}
