/*
 * Builds and reads a role filter for a list of address and contact items held in RoleDataSet,
 * which the caller must set before use. AddItemsToRoleSelectionDropdown fills the dropdown with an
 * "ALL" entry, a "NONE" entry and one entry per ROLE row, and restores the earlier choice from the
 * hidden inputs. On a postback whose event target is "ddlRoleSelectionOnChange", PreRender calls
 * ProcessPagePostback, which calls SetSelectedRoleCount. That method counts the matching items,
 * writes the count into the label and a window height offset into a hidden field, and stores the
 * choice in session state under a key built from SourceItemkey and WindowName.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Common = Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex
{	
	/// <summary>
	///		Summary description for DornenoSelectRolesControl.
	/// </summary>
	public class DornenoSelectRolesControl : System.Web.UI.UserControl
	{
						
		protected System.Web.UI.HtmlControls.HtmlGenericControl divDornenoSelectRolesControl ;
		protected System.Web.UI.HtmlControls.HtmlTableRow trRoleSelectionDropDown ;
		
		//Controls of the label and hidden fields of the attachment selection control
		protected System.Web.UI.HtmlControls.HtmlSelect ddlRoleSelection ;		
		protected System.Web.UI.HtmlControls.HtmlAnchor lnkSelectRoles ;
		protected System.Web.UI.HtmlControls.HtmlTableRow trRoleSelectionMsg ;		
		protected System.Web.UI.WebControls.Label  lbl_SelectedRoles ;
		protected System.Web.UI.WebControls.HiddenField  inpSelectedAdrAndContItems ;
		protected System.Web.UI.WebControls.HiddenField  inpWndHeightOffset ;

		protected System.Web.UI.WebControls.HiddenField inpSelectedRoleItem ;												
		private string m_sSelection = string.Empty ;
		private string m_sSelectionMessage = string.Empty ;	 
		private string m_sWindowName = string.Empty ;
		private string m_sSourceItemkey = string.Empty ;
		/// <summary>
		/// Expected to hold "ROLE", "ADDRESS" and "CONTACT" tables; the ADDRESS and CONTACT rows
		/// carry ROLE_KEY and ITEM_KEY columns, and the ROLE rows carry ITEM_KEY and SUBJECT1.
		/// </summary>
		private System.Data.DataSet m_dsRoles; 
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
			// The texts are reloaded on every request, so Selection and SelectionMessage are only
			// filled after Load has run.
			this.m_sSelection = TorraDex.Common.DornenoApp.LoadString("ROLES_SELECTION");
			this.m_sSelectionMessage = TorraDex.Common.DornenoApp.LoadString("SELECTED_ROLESMSG");	
			this.lnkSelectRoles.InnerText = TorraDex.Common.DornenoApp.LoadString("SENDHTMLMAIL_SELECT_ROLE");	 			
				
		}

		/// <summary>
		/// This event executes on the server side after the loading off the control, but before the rendering of the control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_PreRender(object sender, System.EventArgs e)
		{
			// PreRender runs after the control's postback events, so the count is worked out from
			// the final dropdown value of this request; first loads skip it.
			if (this.IsPostBack == true) 
			{
				this.ProcessPagePostback();
			}				
		}	

		/// <summary>
		/// Returns the selection text
		/// </summary>
		public string Selection
		{
			get 
			{
				return m_sSelection ;
			}
		}

		/// <summary>
		/// Returns the selection message text
		/// </summary>
		public string SelectionMessage
		{
			get 
			{
				return m_sSelectionMessage ;
			}
		}
		/// <summary>
		/// Sets the selected role count
		/// </summary>
		public void SetSelectedRoleCount()
		{
			int nSelectedRoleCount = 0;
			// SourceItemkey and WindowName must be set before this runs, or several windows share
			// one key; for example "K1" and "W2" give "SelectedAddressContacts_K1_W2".
			string sSessionName = "SelectedAddressContacts_" + this.SourceItemkey +"_" + this.WindowName;
			// When the ROLE table is missing or empty, or ADDRESS or CONTACT is missing, nothing
			// is counted and the label, the height offset and the session are left as they were.
			if (RoleDataSet != null && RoleDataSet.Tables["ROLE"] != null && RoleDataSet.Tables["ROLE"].Rows.Count > 0 && RoleDataSet.Tables["ADDRESS"] != null && RoleDataSet.Tables["CONTACT"] != null)
			{
				if (string.Compare( this.SelectRolesDropdown.Value,"ALL",true) == 0)
				{
					// "ALL" counts every address row plus every contact row, with no filter
					// applied.
					nSelectedRoleCount = RoleDataSet.Tables["ADDRESS"].Rows.Count;
					nSelectedRoleCount += RoleDataSet.Tables["CONTACT"].Rows.Count;					
				}
				else if (string.Compare(this.SelectRolesDropdown.Value,"<SELECTION>",true) != 0)
				{
					// For a role key the filter is ROLE_KEY equal to the value after the app's
					// SqlEncode; the "NONE" entry instead selects the rows that have no role.
					string sFilter = "ROLE_KEY=" + TorraDex.Common.DornenoApp.DataConn.SqlEncode(this.SelectRolesDropdown.Value) ;
					if (string.Compare( this.SelectRolesDropdown.Value,"NONE",true) == 0)
					{
						sFilter = "ROLE_KEY IS NULL"  ;
					}
										
					// The RowFilter stays on each table's DefaultView after this method returns,
					// so other code that reads these views sees the filtered rows.
					RoleDataSet.Tables["ADDRESS"].DefaultView.RowFilter = sFilter;
					nSelectedRoleCount = RoleDataSet.Tables["ADDRESS"].DefaultView.Count;
					
					RoleDataSet.Tables["CONTACT"].DefaultView.RowFilter = sFilter;
					nSelectedRoleCount += RoleDataSet.Tables["CONTACT"].DefaultView.Count;
					// For "NONE", the ITEM_KEY values of the filtered addresses and then contacts
					// are joined with "|" and put into session; the generic save further down
					// leaves NONE out, so this list is what session keeps for it.
					if (string.Compare( this.SelectRolesDropdown.Value,"NONE") == 0)
					{
						string sListItems = string.Empty;
						foreach (DataRowView drvAddress in RoleDataSet.Tables["ADDRESS"].DefaultView)
						{
							if (drvAddress != null)
							{
								DornenoGlobal.AddStringToList(ref  sListItems , DornenoGlobal.ConvertNullAndTrim(drvAddress["ITEM_KEY"]),"|");
							}							
						}
						foreach (DataRowView drvAddress in RoleDataSet.Tables["CONTACT"].DefaultView)
						{
							if (drvAddress != null)
							{
								DornenoGlobal.AddStringToList(ref  sListItems , DornenoGlobal.ConvertNullAndTrim(drvAddress["ITEM_KEY"]),"|");
							}							
						}
						if (System.Web.HttpContext.Current.Session != null)
						{
							System.Web.HttpContext.Current.Session[sSessionName] = sListItems;
						}
					}
				}
				else if (string.Compare(this.SelectRolesDropdown.Value,"<SELECTION>",true) == 0 && this.inpSelectedAdrAndContItems.Value.Length > 0)
				{
					// A manual selection is counted by its "|" separators; for example "a|b|c"
					// gives 3.
					nSelectedRoleCount = this.inpSelectedAdrAndContItems.Value.Split('|').Length;
				}
				// The "%1" placeholder in the message text is replaced with the count; for example
				// 4 gives the message with "4" in place of "%1".
				this.lbl_SelectedRoles.Text = TorraDex.Common.DornenoApp.LoadString("SELECTED_ROLESMSG").Replace("%1",nSelectedRoleCount.ToString());
				// The offset is the larger of the two unfiltered row counts; for example 5
				// addresses and 3 contacts give "5".
				if (RoleDataSet.Tables["ADDRESS"].Rows.Count > RoleDataSet.Tables["CONTACT"].Rows.Count)
				{
					this.inpWndHeightOffset.Value = (RoleDataSet.Tables["ADDRESS"].Rows.Count).ToString();
				}
				else 
				{
					this.inpWndHeightOffset.Value = (RoleDataSet.Tables["CONTACT"].Rows.Count).ToString();
				}
				//if not default value, save to session 
				if (System.Web.HttpContext.Current.Session != null && "|<SELECTION>|NONE|".IndexOf("|" + this.SelectRolesDropdown.Value.ToUpper()+ "|") < 0)
				{
					System.Web.HttpContext.Current.Session[sSessionName] = this.SelectRolesDropdown.Value  ;
				}
				

			}
		}

		/// <summary>
		/// Gets ort Sets the SourceItemkey
		/// </summary>
		public string SourceItemkey
		{
			get 
			{
				return this.m_sSourceItemkey;
			}
			set 
			{
				this.m_sSourceItemkey = value;
			}
		}
	
		/// <summary>
		/// Gets ort Sets the WindowName
		/// </summary>
		public string WindowName
		{
			get 
			{
				return this.m_sWindowName;
			}
			set 
			{
				this.m_sWindowName = value;
			}
		}	
		
		/// <summary>
		/// Return the role link control
		/// </summary>
		public HtmlAnchor SelectRolesLink
		{
			get { return this.lnkSelectRoles ;}
		}
		
		/// <summary>
		/// Return the select role dropdown
		/// </summary>
		public HtmlSelect SelectRolesDropdown
		{
			get { return this.ddlRoleSelection ;}
		}

		/// <summary>
		/// Return the role dropdown table row
		/// </summary>
		public HtmlTableRow RolesDropdownTableRow
		{
			get { return this.trRoleSelectionDropDown ;}
		}	
		
		/// <summary>
		/// Return the selected role item hidden control
		/// </summary>
		public HiddenField SelectedRoleItemInput
		{
			get { return this.inpSelectedRoleItem ;}
		}		

		/// <summary>
		/// Return the selected item input
		/// </summary>
		public HiddenField SelectedAdrAndContItems
		{
			get { return this.inpSelectedAdrAndContItems ;}
		}		

		/// <summary>
		/// Return/Sets the dataset that contains all roles
		/// </summary>
		public DataSet RoleDataSet
		{
			get { return this.m_dsRoles;}
			set { this.m_dsRoles = value;}
		}
		
		/// <summary>
		/// Add items to the role dropdown list
		/// </summary>
		public void AddItemsToRoleSelectionDropdown() 
		{
			try 
			{
				#region Transfer Corporate Roles to control
				// The role entries follow ALL at index 0 and NONE at index 1, so iCount starts at
				// 1 and is incremented before each match test, which makes the first role index 2.
				int nSelectedIndex = 0;
				int iCount = 1;
				ListItem root  = null;
				
				string m_strDescription = string.Empty;
				string m_strKey = string.Empty;
				if (this.RoleDataSet != null && this.RoleDataSet.Tables["ROLE"] != null && this.RoleDataSet.Tables["ROLE"].Rows.Count > 0)
				{
					//add all roles item
					root = new ListItem(TorraDex.Common.DornenoApp.LoadString("ALL_ROLES"),"ALL") ;
					// Items are only appended, so each call adds another full set of entries.
					this.ddlRoleSelection.Items.Add(root);					
					//add None item
					root = new ListItem("<" + DornenoGlobal.FirstUpper(TorraDex.Common.DornenoApp.LoadString("NONE")) + ">","NONE") ;
					this.ddlRoleSelection.Items.Add(root);
					
					foreach(DataRow dt in this.RoleDataSet.Tables["ROLE"].Rows)
					{
						m_strDescription = DornenoGlobal.ConvertNullAndTrim(dt["SUBJECT1"]);
						m_strKey = DornenoGlobal.ConvertNullAndTrim(dt["ITEM_KEY"]);
						root = new ListItem(m_strDescription,m_strKey) ;
						iCount++;
						if (this.inpSelectedRoleItem.Value.Length > 0 && this.Page.IsPostBack)
						{
							if (string.Compare(this.inpSelectedRoleItem.Value ,m_strKey,true) == 0)
							{
								// Worked case: with roles R1 and R2 and a hidden value of "r2", R1
								// sets iCount to 2 and R2 sets it to 3, so index 3 is selected,
								// because the match ignores case.
								nSelectedIndex = iCount;
							}
						}
						this.ddlRoleSelection.Items.Add(root);
					}
					
					
					
					// A role match can only give 2 or more, so 0 means no match; on a first load
					// it is always 0, but the ALL and NONE checks still read the hidden field.
					if (nSelectedIndex > 0)
					{
						this.ddlRoleSelection.SelectedIndex = nSelectedIndex;
					}
					else if (string.Compare(this.inpSelectedRoleItem.Value ,"ALL",true) == 0)
					{
						this.ddlRoleSelection.SelectedIndex = 0;
					}
					else if (string.Compare(this.inpSelectedRoleItem.Value ,"NONE",true) == 0)
					{	
						this.ddlRoleSelection.SelectedIndex = 1;
					}
					else if (this.inpSelectedAdrAndContItems.Value.Length > 0)
					{
						// When a hand-picked item list exists and nothing else matched, an extra
						// selection entry is appended and selected. SetSelectedRoleCount then
						// recognises it through its case-insensitive "<SELECTION>" test.
						root = new ListItem(
							TorraDex.Common.DornenoApp.LoadString("ROLES_SELECTION"),"<Selection>") ;					
						root.Selected = true;
						this.ddlRoleSelection.Items.Add(root);
					}
				}

				#endregion		
			}
			catch (Exception err)
			{
				// Errors are only traced, so a failure can leave the dropdown partly filled.
				Trace.WriteLine(err) ;
			}
			
		}
		/// <summary>
		/// Process the Postback action
		/// </summary>
		protected virtual void ProcessPagePostback() 
		{
			//Standard form request values
			try
			{
				// These are the standard ASP.NET form fields that name the control and argument
				// that caused the postback.
				string sPostBackTarget = Page.Request.Params["__EVENTTARGET"];
				string sPostBackArgument = Page.Request.Params["__EVENTARGUMENT"];

				// Only a postback raised under the name "ddlRoleSelectionOnChange" recounts; the
				// test ignores case, and other postbacks leave the label unchanged.
				if (sPostBackTarget != null && string.Compare(sPostBackTarget,"ddlRoleSelectionOnChange",true) == 0)
				{
					if (!this.Page.IsPostBack)
					{
						this.SelectedRoleItemInput.Value = "ALL";
					}	
					SetSelectedRoleCount();					
				}			
			}
			catch (Exception err)
			{
				Trace.WriteLine(err) ;
			}
		}
	}


}
