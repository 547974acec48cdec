/*
 * Saves item and item-profile rights sent as XML and keeps the in-memory book handler cache in
 * step. CommitRights authorizes the token, then handles each rights block in turn. It picks one of
 * four savers by joining parent type and child type, and brackets each block with an audit
 * transaction and a rights cache reset. Each saver turns every entry into a bitmask through
 * GetRightsFromXml, then sets or removes the rights. After the loop, the last block's parent key
 * drives the follow-up: committing or timestamping book handlers, reindexing catchword terms and
 * requesting an external search reindex. UpdateUserProfileHandlerRights edits one profile's
 * handler flag in that cache directly.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.XPath;
using System.Web.Script.Services;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Data;
using Dorneno.Search.Entities;
namespace Dorneno.QuanoBex.WebServices
{
	/// <summary>
	/// Summary description for RightsDataService
	/// </summary>
	[WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ScriptService]
	public class RightsDataService : System.Web.Services.WebService
	{
		private App m_App;

		public RightsDataService()
		{
			
		}

		private bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
		}

		[WebMethod]
		public bool CommitRights(string sToken, string sXml)
		{
			string sParentKey = string.Empty;

			// Authorization runs before the try, so its failure returns false without tracing.
			if (!InitAndAuthorizeApp(sToken))
			{
				return false;
			}
			try
			{
				string strItemType;
				// xmlNode.SelectSingleNode() can trow an exception it is not possible to save user item rights 
				// because of some special characters
				XmlDocument xDoc = DornenoGlobal.CreateXmlDocument(sXml, true, true);
				if (xDoc == null)
				{
					System.Diagnostics.Trace.WriteLine("CommitRights:XML is null.");
					return false;
				}
				foreach (XmlNode xNode in xDoc.DocumentElement.ChildNodes)
				{
					// An XML looks like:
					//		<RIGHTS_PARENT_TYPE>ITEM</RIGHTS_PARENT_TYPE>
					//		<RIGHTS_PARENT_KEY>posalt</RIGHTS_PARENT_KEY>				
					//		<RIGHTS_CHILD_TYPE>USER</RIGHTS_CHILD_TYPE>
					//		<RIGHTS_DATA>
					//			<ITEM>
					//				<ITEM_KEY><![CDATA[userkey]]></ITEM_KEY>
					//				<ITEMRIGHT_USEPROFILE>0</ITEMRIGHT_USEPROFILE>
					//            <ITEMRIGHT_NOACCESS>0</ITEMRIGHT_NOACCESS>
					//            <ITEMRIGHT_READ>1</ITEMRIGHT_READ>
					//            <ITEMRIGHT_CHANGE>1</ITEMRIGHT_CHANGE>
					//            <ITEMRIGHT_ADD>1</ITEMRIGHT_ADD>
					//            <ITEMRIGHT_DELETE>1</ITEMRIGHT_DELETE>
					//				<ITEMRIGHT_HANDLE></ITEMRIGHT_HANDLE>
					//			</ITEM>
					//		</RIGHTS_DATA>
					//Right types can be:
					//ITEMUSER
					//ITEMUSERPROFILE
					//ITEMPROFILEUSER
					//ITEMPROFILEUSERPROFILE

					string sRParentType = xNode.SelectSingleNode("RIGHTS_PARENT_TYPE").InnerText.Trim(); // ITEM or ITEMPROFILE
					 sParentKey = xNode.SelectSingleNode("RIGHTS_PARENT_KEY").InnerText.Trim();
					string rChildType = xNode.SelectSingleNode("RIGHTS_CHILD_TYPE").InnerText.Trim(); // USER or USERPROFILE
					// Each block gets its own audit transaction keyed on its parent key, and the
					// rights cache is cleared before the save runs.
					m_App.Audit.Data.StartAuditTransaction(sParentKey, "ITEM");

					m_App.Cache.Rights.ResetRightsCache();
					// Any parent and child pair outside the four listed types saves nothing but
					// still opens and commits the audit transaction.
					switch (sRParentType + rChildType)
					{
						case "ITEMUSER":
							SaveUserItemRights(sParentKey, xNode.SelectSingleNode("RIGHTS_DATA"));
							break;
						case "ITEMUSERPROFILE":
							SaveUserProfileItemRights(sParentKey, xNode.SelectSingleNode("RIGHTS_DATA"));
							break;
						case "ITEMPROFILEUSER":
							SaveUserItemProfileRights(sParentKey, xNode.SelectSingleNode("RIGHTS_DATA"));
							break;
						case "ITEMPROFILEUSERPROFILE":
							SaveUserProfileItemProfileRights(sParentKey, xNode.SelectSingleNode("RIGHTS_DATA"));
							break;
					}

					m_App.Audit.Data.CommitAuditTransaction(null);

					//Send a singal when DOCUMENTTEMPLATE related rigts are updated.
					if (sParentKey.Length > 0 && string.Compare(m_App.Item.GetItemParent(sParentKey), "DOCUMENTTEMPLATE", true) == 0)// sParentKey == DocumentTemplate rights
					{
						m_App.Item.SetItemTimeStamp("DOCUMENTTEMPLATE");
					}
				}
				// These steps use sParentKey from the last block processed, or an empty key if the
				// document had no blocks. The flag below is true when that item's type appears in
				// the pipe-delimited MainItemTypes as |<type>|.
				strItemType = m_App.Item.GetItemType2(sParentKey);
				bool bIsSendSignalForBookHandlerCacheToBeSkipped = m_App.MainItemTypes.IndexOf("|" + strItemType + "|") >= 0;
                // Without the config switch, handler flags written into the book's cache by
                // SetBookHandlerRights during the save are committed here; with it, the USERMENU
                // timestamp is updated instead.
                if (!m_App.Config.SetBookHandlersFromUserRights && bIsSendSignalForBookHandlerCacheToBeSkipped)
                {
                    DornenoBookHandlerRightsCache bookhandlercache = (DornenoBookHandlerRightsCache)m_App.Cache.InMemoryCache[sParentKey + "-BOOKHANDLERCACHE"];
                    if (bookhandlercache != null)
                    {
                        bookhandlercache.Commit();
                    }
                }
                else if (m_App.Config.SetBookHandlersFromUserRights)
                {
					m_App.Item.SetItemTimeStamp("USERMENU");
                }
				if (string.Compare(m_App.Item.GetItemParent(sParentKey), "CATCHWORD", true) == 0)
				{
					//item rights of catchword are modified - now update the Sub-Searchterms att6 rights as well
					DornenoCatchwordTerm tmpSearchTerms = new DornenoCatchwordTerm(m_App);
					tmpSearchTerms.Reindex(sParentKey, true);
				}
				// External reindexing is requested only for main item types, and only for this one
				// book rather than the whole index.
				if (bIsSendSignalForBookHandlerCacheToBeSkipped && m_App.Config.UseExternalSearchEngine)
				{
					var items = new ReindexRequest
					{
						BookKey = sParentKey,
						ItemType = strItemType,
						ReindexAll = false
					};
					m_App.ExternalSearchEngineServiceClient.ReIndex(items);
				}
				
				return true;
			}
			catch (Exception ex)
			{
				// Exceptions, such as a missing RIGHTS_PARENT_TYPE node, are traced and give
				// false.
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// For ITEM with USER, ITEM_DESC is the user identifier passed to the rights calls, while
		/// ITEM_KEY keys the handler cache. The handler flag is set before the rights and only when
		/// handlers are not derived from user rights. USEPROFILE=1 removes the explicit rights
		/// instead of setting the mask. There is no try, so exceptions reach CommitRights;
		/// otherwise it returns true.
		/// </summary>
		private bool SaveUserItemRights(string sParentKey, XmlNode node)
		{
			foreach (XmlNode childNode in node.ChildNodes)
			{
				DornenoRights rights = new DornenoRights(m_App);
				string sKey;
				bool bUseProfile;
				int iRights;
				string sItemDesc = childNode.SelectSingleNode("ITEM_DESC").InnerText.Trim();
				this.GetRightsFromXml(childNode, out sKey, out bUseProfile, out iRights);
			 //Only set book handlers here
                if (!m_App.Config.SetBookHandlersFromUserRights)
                {
                    SetBookHandlerRights(childNode, sKey, false, sParentKey);
                }
				if (bUseProfile)
				{
					rights.RemoveUserItemRights(sItemDesc, sParentKey);
                }
                else
                {
                        rights.SetUserItemRights(sItemDesc, sParentKey, iRights);
                    }
			}
			return true;
		}

		/// <summary>
		/// Profile variant of SaveUserItemRights: ITEM_KEY is the profile key for both the handler
		/// cache, with bIsProfile true, and the rights calls, and no ITEM_DESC is read.
		/// </summary>
		private bool SaveUserProfileItemRights(string sParentKey, XmlNode node)
		{
			foreach (XmlNode childNode in node.ChildNodes)
			{
				DornenoRights rights = new DornenoRights(m_App);
				string sKey;
				bool bUseProfile;
				int iRights;
				this.GetRightsFromXml(childNode, out sKey, out bUseProfile, out iRights);
			 //Only set book handlers here

				if (!m_App.Config.SetBookHandlersFromUserRights)
				{
					SetBookHandlerRights(childNode, sKey, true, sParentKey);
			    }
				if (bUseProfile)
				{
					rights.RemoveUserProfileItemRights(sKey, sParentKey);
				}
				else
				{
						rights.SetUserProfileItemRights(sKey, sParentKey, iRights);
					}
			}
			return true;
		}

		/// <summary>
		/// Applies ITEMRIGHT_HANDLE to the book's cached handler entry, stored in the in-memory
		/// cache as &lt;bookKey&gt;-BOOKHANDLERCACHE. An entry whose flags include Overruled is
		/// left alone; otherwise 0 stores BookNotOverruled and any other text BookOverruled.
		/// Returns true whenever the cache exists, even if the entry was left alone. Returns false
		/// when the node or cache is missing or an exception is traced; the callers ignore the
		/// result.
		/// </summary>
		private bool SetBookHandlerRights(XmlNode node, string sItemKey, bool bIsProfile, string sBookKey)
		{
			bool bRet = false;
			try
			{
				//check if user has overruled it
				System.Xml.XmlNode tmpNode = node.SelectSingleNode("ITEMRIGHT_HANDLE");
				if (tmpNode != null)//not excpeted to be null	
				{
					DornenoBookHandlerRightsCache bookhandlercache = (DornenoBookHandlerRightsCache)m_App.Cache.InMemoryCache[sBookKey + "-BOOKHANDLERCACHE"];
					if (bookhandlercache != null)
					{
						if ((bookhandlercache[sItemKey, bIsProfile] & DornenoRights.HandleRights.Overruled) != DornenoRights.HandleRights.Overruled)
						{
							//only if the handle is not overruled
							//book handler set to true/false depending on user set book handler
							bookhandlercache[sItemKey, bIsProfile] = tmpNode.InnerText == "0" ? DornenoRights.HandleRights.BookNotOverruled : DornenoRights.HandleRights.BookOverruled;
						}
						bRet = true;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return bRet;
		}

		/// <summary>
		/// For ITEMPROFILE with USER, ITEM_DESC identifies the user as in SaveUserItemRights, but
		/// the handler cache is not touched.
		/// </summary>
		private bool SaveUserItemProfileRights(string sParentKey, XmlNode node)
		{
			foreach (XmlNode childNode in node.ChildNodes)
			{
				DornenoRights rights = new DornenoRights(m_App);
				string sKey;
				bool bUseProfile;
				int iRights;
				string sItemDesc = childNode.SelectSingleNode("ITEM_DESC").InnerText.Trim();
				this.GetRightsFromXml(childNode, out sKey, out bUseProfile, out iRights);

				if (bUseProfile)
				{
					rights.RemoveUserItemProfileRights(sItemDesc, sParentKey);
				}
				else
				{
						rights.SetUserItemProfileRights(sItemDesc, sParentKey, iRights);
					}
			}
			return true;
		}

		/// <summary>
		/// For ITEMPROFILE with USERPROFILE, ITEM_KEY identifies the profile and the handler cache
		/// is not touched.
		/// </summary>
		private bool SaveUserProfileItemProfileRights(string sParentKey, XmlNode node)
		{
			foreach (XmlNode childNode in node.ChildNodes)
			{
				DornenoRights rights = new DornenoRights(m_App);
				string sItemKey;
				bool bUseProfile;
				int iRights;
				this.GetRightsFromXml(childNode, out sItemKey, out bUseProfile, out iRights);

				if (bUseProfile)
				{
					rights.RemoveUserProfileItemProfileRights(sItemKey, sParentKey);
				}
				else
				{
						rights.SetUserProfileItemProfileRights(sItemKey, sParentKey, iRights);
					}
			}
			return true;
		}

		/// <summary>
		/// Reads one entry. ITEM_KEY and ITEMRIGHT_USEPROFILE are read directly and must exist, and
		/// absent flag nodes count as 0. Only the exact text 1 sets a flag. NOACCESS=1 forces a
		/// mask of 0; otherwise the set flags are summed, so READ=1, CHANGE=1, ADD=0, DELETE=1
		/// gives Read + Change + Delete.
		/// </summary>
		private void GetRightsFromXml(XmlNode xn, out string sKey, out bool bUseProfile, out int iRights)
		{
			sKey = xn.SelectSingleNode("ITEM_KEY").InnerText.Trim();
			bUseProfile = xn.SelectSingleNode("ITEMRIGHT_USEPROFILE").InnerText == "1";
			iRights = 0;
			bool bNoAccess = false, bRead = false, bChange = false, bAdd = false, bDelete = false;

			//nodes are not found until explicitly set in RightsUserGroup.ascx
			XmlNode xNoAccess = xn.SelectSingleNode("ITEMRIGHT_NOACCESS");
			XmlNode xRead = xn.SelectSingleNode("ITEMRIGHT_READ");
			XmlNode xChange = xn.SelectSingleNode("ITEMRIGHT_CHANGE");
			XmlNode xAdd = xn.SelectSingleNode("ITEMRIGHT_ADD");
			XmlNode xDelete = xn.SelectSingleNode("ITEMRIGHT_DELETE");
			if (xNoAccess != null)
				bNoAccess = xNoAccess.InnerText == "1";
			if (xRead != null)
				bRead = xRead.InnerText == "1";
			if (xChange != null)
				bChange = xChange.InnerText == "1";
			if (xAdd != null)
				bAdd = xAdd.InnerText == "1";
			if (xDelete != null)
				bDelete = xDelete.InnerText == "1";

			if (!bNoAccess)
			{
				if (bRead)
				{
					iRights += (int)Dorneno.EvdaBex.DornenoRights.ItemRights.Read;
				}
				if (bChange)
				{
					iRights += (int)Dorneno.EvdaBex.DornenoRights.ItemRights.Change;
				}
				if (bAdd)
				{
					iRights += (int)Dorneno.EvdaBex.DornenoRights.ItemRights.Add;
				}
				if (bDelete)
				{
					iRights += (int)Dorneno.EvdaBex.DornenoRights.ItemRights.Delete;
				}
			}
		}

		/// <summary>
		/// Sets one user profile's handler flag in the book's cache: true stores BookOverruled,
		/// false BookNotOverruled, with no Overruled check unlike SetBookHandlerRights. Returns
		/// [false, null] when authorization fails, and null when the book has no cache or an
		/// exception is traced. Otherwise it returns [OtherProfileAffected, profile table as XML],
		/// where the table is built only when another profile was affected and is null otherwise.
		/// The cache is not committed here.
		/// </summary>
		[WebMethod]
		public object[] UpdateUserProfileHandlerRights(string sToken, string sBookKey, string sUserProfileKey, bool bValue)
		{
			object[] objRets = null;
			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					objRets = new object[] { false, null };
					return objRets;
				}
				if (m_App.Cache.InMemoryCache[sBookKey + "-BOOKHANDLERCACHE"] != null)
				{
					DornenoBookHandlerRightsCache bookhandlercache = (DornenoBookHandlerRightsCache)m_App.Cache.InMemoryCache[sBookKey + "-BOOKHANDLERCACHE"];
					if (bookhandlercache != null)
					{
						bookhandlercache[sUserProfileKey, true] = bValue ? DornenoRights.HandleRights.BookOverruled : DornenoRights.HandleRights.BookNotOverruled;
						DataTable dt = null;
						if(bookhandlercache.OtherProfileAffected)
						{
							dt = bookhandlercache.UserProfilesAsTable();
						}
						objRets = new object[] { bookhandlercache.OtherProfileAffected, dt!=null?QuanoBexGlobal.DataTableToXml(dt):null};
					}
				}

			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return objRets;
		}
	}
}
