/*
 * Renders a pending-items chart for one book, chosen from the books of a user or role, and keeps
 * that choice as a per-part user variable. Page_Init registers the chart scripts, and Page_Load
 * registers a startup call to GetPendingItemGraphJs with the chart id and SelectedItemKey. In edit
 * modes a dropdown built from the AB_ROOT book XML lets the user pick a book, and the pick is
 * applied on the editor postback. Otherwise the title posts back with argument 'list', which
 * stores the key for PendingItems.aspx and redirects there.
 */
using System;
using System.Web.UI;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Xml;
using System.Diagnostics;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

namespace Dorneno.SydaFen.DornenoParts
{
	public partial class DornenoPendingItemGraph : MideTecPartBase
	{
		//Class variables
		
		private string m_sSelectedItemKey = string.Empty;		
		private App m_App = CommonWeb.DornenoApp;

		protected System.Web.UI.HtmlControls.HtmlGenericControl wpSettings_top;
		protected System.Web.UI.WebControls.Label lblUserOrRole;
		protected DornenoDropDownList ddlUserOrRole;
		protected System.Web.UI.WebControls.Panel pnlGraph;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divTabletTouchL;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divTabletTouchR;

        #region Page Events
        /// <summary>
        /// Each include is registered only if its key is not yet taken, so several of these parts
        /// on one page add each script once; the tablet UI hides the settings area and shows the
        /// touch areas instead.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
		{
			Common.IncludeJSFile(Page,"jquery-migrate-3.5.2.min.js");

			if(!Page.ClientScript.IsClientScriptIncludeRegistered("raphael"))
			{
				Page.ClientScript.RegisterClientScriptInclude("raphael","javascript/raphael-min.js");
			}

			if(!Page.ClientScript.IsClientScriptIncludeRegistered("elycharts"))
			{
				Page.ClientScript.RegisterClientScriptInclude("elycharts","javascript/elycharts-min.js");
			}

            if (m_App.User.CanViewTabletUI)
			{
				wpSettings_top.Visible = false;
				divTabletTouchL.Visible  = true;
				divTabletTouchR.Visible  = true;
			}

		}
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The postback is handled before LoadControl, so a key chosen in the editor is already
			// saved when the dropdown is refilled and its selection set.
			ProcessPagePostback();
			LoadControl();

			// The script key ends with ClientID, so each instance on the page gets its own call.
			Page.ClientScript.RegisterStartupScript(this.GetType(), "ShowGraph" + this.ClientID, string.Format("GetPendingItemGraphJs('{0}','{1}');", ChartId, SelectedItemKey), true);
		}
		#endregion

		private void LoadControl()
		{
			// The dropdown shows only outside the tablet UI and in a display mode other than
			// browse; in every other case the title is made clickable instead.
			wpSettings_top.Visible = !m_App.User.CanViewTabletUI && !Manager.DisplayMode.Equals(System.Web.UI.WebControls.WebParts.WebPartManager.BrowseDisplayMode);
			if(wpSettings_top.Visible)
				InitializeDropdown();
			else
				UpdateTitleUrl();
		}

		private void UpdateTitleUrl()
		{
			// The doubled braces are format escapes, giving e.g.
			// onclick:{__doPostBack('ctl00_x','list');return false;}, which is the postback the
			// else branch of ProcessPagePostback looks for.
			TitleUrl = string.Format("onclick:{{__doPostBack({0},'list');return false;}}", DornenoGlobal.JSEncodeQuoted(this.ClientID));
		}
		
		private void InitializeDropdown()
		{
			try
			{
				ddlUserOrRole.Items.Clear();

				StringBuilder xml = new StringBuilder();
				XmlDocument xmlDoc = new XmlDocument();
				Common.GetBooksAsXml("AB_ROOT", ref xml);

				xmlDoc.LoadXml(xml.ToString());
				XmlNode mainNode = xmlDoc.ChildNodes[0];

				if (mainNode != null)
				{
					int item_index = -1;
					foreach (XmlNode node in mainNode.ChildNodes)
					{
						string _name = DornenoGlobal.ConvertNullAndTrim(node.Attributes["TEXT1"].Value);
						string _image = DornenoGlobal.ConvertNullAndTrim(node.Attributes["IMAGEURL"].Value);
						bool _isRole = _image.EndsWith("userroles.gif", StringComparison.InvariantCultureIgnoreCase);
						// AB_ROOT is swapped for AB_ACTIVE so list values take the same form as
						// SelectedItemKey.
						string _bookKey = DornenoGlobal.ConvertNullAndTrim(node.Attributes["ITEM_KEY"].Value).Replace("AB_ROOT", "AB_ACTIVE");
						// The comparison ignores case, and Items.Count before Add is the index the
						// new item gets; with no match item_index stays -1 and the default
						// selection is kept.
						if (string.Compare(_bookKey, SelectedItemKey, true) == 0)
						{
							item_index = ddlUserOrRole.Items.Count;
						}
						ddlUserOrRole.Items.Add(new ListItem(_name, _bookKey));
					}
					if (item_index >= 0)
					{
						ddlUserOrRole.SelectedIndex = item_index;
					}
				}
			}
			catch(Exception ex)
			{
				// A node without one of the read attributes throws here, leaving the items added
				// so far.
				Trace.WriteLine(ex);
			}
		}

		#region Properties
		public override string DefaultTitle
		{
			get
			{
				string _addOn = string.Empty;
				try
				{
					string _userKey = this.SelectedItemKey;
					// Only the part after the last underscore is kept, e.g. "AB_ACTIVE_ABC"
					// becomes "ABC"; a key whose first underscore is at position 0, or that has
					// none, is used as it is.
					if (_userKey.IndexOf("_") > 0)
						_userKey = _userKey.Substring(_userKey.LastIndexOf("_") + 1);

					string _userName = m_App.User.FromUserKey18(_userKey);
					// The suffix is added only when the book belongs to someone other than the
					// current user: first the full name, then the book name, shown as " [name]".
					if (string.Compare(_userName, m_App.User.UserName, true) != 0)
					{
						_addOn = m_App.Item.GetFullNameFromUserName(_userName);
						if (_addOn.Length == 0)
						{
							_addOn = m_App.Item.BookName("AB_ROOT_" + _userKey);
						}
						if(_addOn.Length > 0)
						{
							_addOn = " [" + _addOn + "]";
						}
					}
				}
				catch(Exception Ex)
				{
					Trace.Write(Ex);
				}
				return base.DefaultTitle + _addOn;
			}
		}

		public string ChartId
		{
			get { return ClientID + "Chart"; }
		}

		#endregion
		
		private void ProcessPagePostback()
		{
			try
			{
				if(this.IsPostBack)
				{
					// ClientID joins parts with ClientIDSeparator, while posted field names use
					// IdSeparator, so the separator is swapped to read the dropdown's value from
					// the form.
					string formId = ddlUserOrRole.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
					if (WebPartManagerPanel.IsWebPartEditorPostBack)
					{
						string newKey = Request.Form[formId];
						if(!string.IsNullOrEmpty(newKey))
						{
							//Refresh the list of agenda's because this list could have been changed.
							StringBuilder xml = new StringBuilder();
							XmlDocument xmlDoc = new XmlDocument();
							CommonShared.GetBooksAsXml(m_App, "AB_ROOT", ref xml);

							xmlDoc.LoadXml(xml.ToString());
							XmlNode mainNode = xmlDoc.ChildNodes[0];
                        
							//Looking if we have a new selected user.
							if (mainNode != null)
							{
								foreach (XmlNode node in mainNode.ChildNodes)
								{
									string _bookKey = DornenoGlobal.ConvertNullAndTrim(node.Attributes["ITEM_KEY"].Value).Replace("AB_ROOT", "AB_ACTIVE");
									// The posted key is accepted only if it matches a book in the
									// freshly loaded list; otherwise the earlier selection stays.
									if(string.Compare(_bookKey, newKey, true)==0)
									{
										SelectedItemKey = newKey;
										break;
									}
								}
							}
						}
					}
					else
					{
						String eventTargetKey = Request.Params["__EVENTTARGET"];
						String eventArgumentKey = Request.Params["__EVENTARGUMENT"];
						// Both the target and the argument must match this control's ClientID and
						// "list", ignoring case.
						if (!string.IsNullOrEmpty(eventTargetKey) && !string.IsNullOrEmpty(eventArgumentKey) && string.Compare(eventTargetKey, ClientID, true) == 0 && string.Compare(eventArgumentKey, "list", true) == 0 && m_App.User != null && m_App.User.UserItemKey != null)
						{
							m_App.User.SetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", SelectedItemKey);
							CommonShared.Redirect("~/PendingItems.aspx",null);
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Trace.WriteLine(Ex);				
			}			
		}

		[WebBrowsable(false)]
		public string SelectedItemKey
		{
			get
			{
				//Take the key saved in the user's settings when no key is known yet
				if(m_sSelectedItemKey.Length==0)
                    m_sSelectedItemKey = GetItemKey();

				//When no key has been saved at all, fall back to the user's own book
                if (m_sSelectedItemKey.Length == 0)
                    m_sSelectedItemKey = m_App.User.ActBookKey().Replace("AB_ROOT", "AB_ACTIVE");
				return m_sSelectedItemKey;
			}
			set
			{
				// The value is saved before it is cached; setting an empty string makes the next
				// read fall back to the stored key or the own book again.
				SaveItemKey(value);
				m_sSelectedItemKey = value;
			}
		}

        
        private string GetItemKey()
		{
			string sItemKey = string.Empty;
			try
			{
                // The user is replaced when its name differs from Common.DornenoUser, so the key
                // is read for that user.
                if (m_App.User == null || m_App.User.UserName != Common.DornenoUser)
                    m_App.User = new Dorneno.EvdaBex.DornenoUser(m_App, Common.DornenoUser);
                if(m_App.User!=null)
					sItemKey = m_App.User.GetUserVar("WEBPARTKEY_" + UserVarKey, string.Empty);
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
            return sItemKey;
		}

		private void SaveItemKey(string sItemKey)
		{
			try
			{
                if (m_App.User == null || m_App.User.UserName != Common.DornenoUser)
                    m_App.User = new Dorneno.EvdaBex.DornenoUser(m_App, Common.DornenoUser);
                if (m_App.User != null) 
					m_App.User.SetUserVar("WEBPARTKEY_" + UserVarKey, sItemKey);
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
	}
}
