/*
 * Binds the tabbed edit form to the metadata item of the container named by the "I" query
 * parameter, creating and committing a new BOOKDATA item under the container's metadata book when
 * it has none yet. When the key is missing, the container cannot be resolved or it has no metadata
 * book, the form gets no key.
 */
using System;
using System.Web.UI;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Microsoft.Security.Application;

namespace QuanoBex
{
	public class MetaData : DornenoBasePage
	{
		private IGaltaNiaContainer		m_dicItem;

		protected void Page_PreInit(object sender, EventArgs e)
		{
			// Marks the engine as the admin application before the page's controls load.
			DornenoApp.IsAdminApp = true;

			Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
			Common.IncludeJSFile(this.Page, "jquery.tooltip.js");
			Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
			string sKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
			if(!string.IsNullOrEmpty(sKey))
			{
				m_dicItem							= Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, this.DornenoApp, "CONTAINER") as IGaltaNiaContainer;

				if(m_dicItem != null && m_dicItem.MetaDataBook != null)
				{
					// The new item is committed before its ItemKey is read, so the form is given
					// the key of a stored item.
					if(m_dicItem.MetaDataItem == null)
					{
						IGaltaNiaBookData idibMetaData = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BOOKDATA") as IGaltaNiaBookData;
						idibMetaData.Application		= this.DornenoApp;
						idibMetaData.MetaDataContainerItem = m_dicItem;
						idibMetaData.NewItem(m_dicItem.MetaDataBook.ItemKey,"BOOKDATA");
						idibMetaData.Commit();
						sKey							= idibMetaData.ItemKey;
					}
					else
					{
						sKey							= m_dicItem.MetaDataItem.ItemKey;
					}
					// The form edits the metadata item with the metadata book as its parent.
					MainEditForm.ItemKey				= sKey;
					MainEditForm.ParentKey				= m_dicItem.MetaDataBook.ItemKey;
					MainEditForm.ItemType				= "BOOKDATA";
					MainEditForm.Layout					= EditForm.EditFormLayout.tabbed;
				}
			}
		}

		
		#region Designer Controls

		protected System.Web.UI.HtmlControls.HtmlHead		Head1;
		protected System.Web.UI.HtmlControls.HtmlForm		main;
		protected EditForm									MainEditForm;
		protected System.Web.UI.ScriptManager smEditForm;

		#endregion
	}
}
