using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.SydaFen;
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Script.Services;
using System.Web.UI;
using System.Web.Services;
using System.Xml;

namespace Dorneno.TorraDex.WebServices
{
	[WebService(Namespace = "http://www.portal.example/webservices"), ScriptService]
	public class ListServices : SydaFenWebService
	{
        #region Webservices

        [WebMethod]
        public string WebSvcAddFavorite(string sBookKey, string sXmlFilterData, string sFavoriteName)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			DornenoApp.App app = this.DornenoApplication;

			try
			{
				string sErrorResponse;
				if (this.FavoriteAlreadyExists(app, sFavoriteName, out sErrorResponse))
					return sErrorResponse;

				string sSortColumn = app.User.GetAppStatus(sBookKey, 0, "ASPNET_SORTCOLUMN", string.Empty);

				GaltaNiaFavorite favoriteItem = new GaltaNiaFavorite();
				favoriteItem.Application = app;
				if (favoriteItem.NewItem(sBookKey, sXmlFilterData, sSortColumn))
				{
					favoriteItem.ItemDataRow["TEXT1"] = sFavoriteName;
					favoriteItem.ItemDataRow["NUM1"] = 1;
					favoriteItem.Commit();
					return favoriteItem.ItemKey;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return "ERROR|" + DornenoGlobal.JSEscape(app.LoadString("FAVORITE_CREATEFAILED"));
		}

		[WebMethod]
		public string WebSvcGetFavoriteName(string sItemKey)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					App app = this.DornenoApplication;
					string sFavoriteName = string.Empty, sPromptText = string.Empty;

					IGaltaNia activeItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app);
					if (activeItem is IGaltaNiaContainer)
					{
						IGaltaNiaContainer contItem = activeItem as IGaltaNiaContainer;
						if (contItem != null)
						{
							sFavoriteName = contItem.Title;
							int nNumPostfix = Math.Max(0, GaltaNiaFavorite.UniqueFavoritePostfixNumber(app, sFavoriteName));
							if (nNumPostfix > 0)
								sFavoriteName = string.Format("{0} [{1}]", sFavoriteName, nNumPostfix);
						}
						sPromptText = app.LoadString("FAVORITE_PROMPT_NEW");
					}
					else if (activeItem is IGaltaNiaFavorite)
					{
						sFavoriteName = ((IGaltaNiaFavorite)activeItem).FavoriteName;
						sPromptText = app.LoadString("FAVORITE_PROMPT_RENAME");
					}

					if (Dorneno.DornenoApp.Config.IsIOS)
						sPromptText = sPromptText.Replace("\r\n", " ");
					return sItemKey + "|" + activeItem.ItemType + "|" + DornenoGlobal.JSEscape(sFavoriteName) + "|" + DornenoGlobal.JSEscape(sPromptText);
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return string.Empty;
		}

		[WebMethod]
		public string WebSvcRenameFavorite(string sFavoriteKey, string sNewName)
		{
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					App app = this.DornenoApplication;
					string sErrorResponse;
					if (this.FavoriteAlreadyExists(app, sNewName, out sErrorResponse))
						return sErrorResponse;

					IGaltaNiaFavorite item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sFavoriteKey, app, "FAVORITES") as IGaltaNiaFavorite;
					if (item != null)
					{
						item.ItemDataRow["TEXT1"] = sNewName;
						item.ItemDataRow["NUM1"] = 1;
						item.Commit();
						return sFavoriteKey;
					}
					return "ERROR|" + DornenoGlobal.JSEscape(app.LoadString("FAVORITE_NOTFOUND"));
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return string.Empty;
		}

		private bool FavoriteAlreadyExists(DornenoApp.App app, string sFavoriteName, out string sErrorResponse)
		{
			return app.Item.FavoriteAlreadyExists(sFavoriteName, out sErrorResponse);
		}

		[WebMethod]
		public string WebSvcDeleteFavorite(string sFavoriteKey)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			App app = this.DornenoApplication;
			try
			{
				GaltaNiaFavorite fav = new GaltaNiaFavorite(sFavoriteKey, app);
				if (app.User != null && app.User.FavoritesBookKey() == fav.ParentItem)
				{
					string sPreviousBookKey = fav.BookKey;
					string sPreviousBookItemType = fav.BookItemType;
					string sMenuCat = DornenoCommon.GetMenuCat(sPreviousBookKey);
					fav.DeleteItem();
					DornenoCommon.SetCurrentBook(sMenuCat, sPreviousBookKey, sPreviousBookItemType, 0, true);
					return sPreviousBookKey + "|" + sPreviousBookItemType + "|" + sMenuCat;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return "ERROR|" + DornenoGlobal.JSEscape(app.LoadString("FAVORITE_DELETEFAILED"));
		}

		[WebMethod]
        public string WebSvcHandleActivities(string sActKeys, string sUserName)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			return CommonShared.HandleActivities(sActKeys, sUserName);
		}

		// Update resized ListBody col-width in usermode setting
		[WebMethod]
		public string WebSvcSaveListColumnWidth(string sTableID, string sColID, string sWidth)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			try
			{
				string[] asSplittedID = this.ShortenID(sTableID, "_DataTable_").Split(new char[] { '|' });
				if (asSplittedID.Length >= 2)
				{
					sColID = this.ShortenID(sColID, "_H_");
					Common.SaveListColumnWidth(asSplittedID[0], asSplittedID[1], sColID, sWidth);
					return "OK";
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return "FAILED";
		}

		private string ShortenID(string sID, string sPrefix)
		{
			int nPrefixPos = sID.IndexOf(sPrefix);
			if (nPrefixPos >= 0)
			{
				return sID.Substring(nPrefixPos + sPrefix.Length);
			}

			return sID;
		}

		[WebMethod]
		public string WebSvcSaveUserVar(string sUserVar, string sNewValue)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			try
			{
				int nNewValue;
				bool bNewValue;
				switch (sUserVar)
				{
					case "LISTFRAMESIZE":
					case "MENUFRAMESIZE":
					case "SCANTREEFRAMESIZE":
					case "FILEFRAMESIZE":
						nNewValue = sNewValue.ConvertNullToInt32();
						if (nNewValue < 5 || nNewValue > 95)
							break;
						this.DornenoApplication.User.SetUserVar(sUserVar, nNewValue.ToString());
						return "OK";
					case "PINTREEMENU":
						bNewValue = sNewValue.ConvertNullToBool();
						this.DornenoApplication.User.SetUserVar(sUserVar, bNewValue ? "1" : "0");
						return "OK";
					case "SEL_BOOK_RPTGLOBAL":
					case "SEL_BOOK_RPTPERSONAL":
						this.DornenoApplication.User.SetUserVar(sUserVar, sNewValue);
						return "OK";
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return "FAILED";
		}

		[WebMethod]
		public string WebSvcGetUpdatedListRow(string sBookKey, string sItemKey, string sListRowData)
		{
			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			try
			{
				App app = this.DornenoApplication;
				app.Item.DecodeTableLevel(ref sItemKey);
				IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app);
				IGaltaNiaContainer contItem = null;
				if (item != null && item.Exists)
				{
					sBookKey = app.Item.GetBookKeyFromParentKey(sBookKey);
					item.ParentItem = sBookKey;

					item.DisplayContext["ParentKey"] = sBookKey;
					item.DisplayContext["ShownInListBody"] = true;
					if ((string.Compare(item.ItemType, "CONTAINER", true) == 0 && string.Compare(item.ItemType2, "FOLDER") == 0)
						|| string.Compare(item.ItemType, "FOLDER", true) == 0)
						contItem = new Dorneno.GaltaNias.OGaltaNiaContainer(item.ContainerItemKey, app);

					XmlDocument doc = new XmlDocument();
					doc.LoadXml(sListRowData);

					// See listbody_client.js bIsChanged, AllowPostback is dynamically set by JS method UpdateSpecificListRow
					bool bAllowPostback = DornenoGlobal.GetAttributeValueFromNode(doc.DocumentElement, "AllowPostback", "1") != "0";
					bool bAlternate = false;

					XmlDocument updDoc = new XmlDocument();
					updDoc.LoadXml("<ITEM></ITEM>");

					int nCellCounter = 0;
					for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
					{
						XmlNode elemNode = doc.DocumentElement.ChildNodes[i];

						bool bBookNameField = string.Compare(elemNode.Name, "BOOKNAME", true) == 0;

						// For some reason the key-fields trigger a diff, even though the value may be equal
						// Not server-side filtering, keyFields ok, every other field/always ok
						if (app.Item.IsItemField(elemNode.Name) || bBookNameField)
						{
							string _sFieldName = DornenoGlobal.TranslateItemField(elemNode.Name);

							if (string.Compare(item.ItemType, "CONTAINER", true) == 0)
								((IGaltaNiaContainer)item).UseRootContainerProfile = true;

							DornenoField listField = item.ListFields.FindField(_sFieldName);
							if (listField == null && !bBookNameField)
							{
#if !DebugQuiet
								Trace.WriteLine(string.Format("Field {0} not in ListFields. Postback: {1}", _sFieldName, bAllowPostback));
#endif
								if (!bAllowPostback)
									continue;
								else
									return "NEEDSPOSTBACK";
							}

							string sTooltipText = string.Empty;
							string sFieldValue = string.Empty;
							string sEltClass = DornenoGlobal.GetAttributeValue(ref elemNode, "eltClass");

							// Get cell value
							if (bBookNameField)
							{
								sFieldValue = (app.Item.BookName(item.ContainerItemKey));
							}
							else
							{
								sFieldValue = DornenoBookTable.TableCellInnerHtml(app, listField, item.ItemDataRow, nCellCounter, sEltClass, out sTooltipText, bAlternate);
							}

							if (string.Compare(sFieldValue, elemNode.InnerText) != 0)
							{
								if (bBookNameField)
									sTooltipText = DornenoGlobal.HtmlAttributeEncode(sFieldValue);

								XmlElement newElem = updDoc.CreateElement(bBookNameField ? "BOOKNAME" : listField.Field);
								newElem.InnerText = sFieldValue;
								XmlAttribute eltIdAttrib = updDoc.CreateAttribute("eltID");
								eltIdAttrib.Value = DornenoGlobal.GetAttributeValue(ref elemNode, "eltID");
								newElem.Attributes.Append(eltIdAttrib);

								if (contItem != null && contItem.IsDirectingPartner && string.Compare(_sFieldName, "URL", true) == 0)
								{
									// Change the url field to a numeric or alpha customer
									sTooltipText = (contItem.GetPartnerCustomerName(sTooltipText.ConvertNullAndTrim()).ConvertNullAndTrim());
									newElem.InnerText = sTooltipText;
								}

								if (!string.IsNullOrEmpty(sTooltipText))
								{
									XmlAttribute newAttrib = updDoc.CreateAttribute("title");
									newAttrib.Value = sTooltipText;
									newElem.Attributes.Append(newAttrib);
								}

								updDoc.DocumentElement.AppendChild(newElem);
							}
							bAlternate = !bAlternate & bBookNameField;
							nCellCounter++;
						}
					}

					if (updDoc.DocumentElement.ChildNodes.Count > 0)
						return updDoc.OuterXml;
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return "OK";
		}

		[WebMethod]
        public string WebSvcBlobDownloadIsAllowed(string sBlobKey)
		{
			// sBlobKey can be:
			// 3002[2207]200966
			// 3002[2216][2217]200967
			// 3002[2216][2217]200967$999
			// 3002[2228]""

			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			string sMessage;
			if (!CommonShared.BlobDownloadIsAllowed(sBlobKey, out sMessage))
				return "ERROR|" + sMessage;
			return "OK";
		}

		[WebMethod]
		public string TabletDdcUrl(string sBlobKey)
		{
			// sBlobKey can be:
			// 3002[2207]200966
			// 3002[2216][2217]200967
			// 3002[2216][2217]200967$999
			// 3002[2228]""

			if (!this.User.Identity.IsAuthenticated) return string.Empty;

			string sMessage;
			if (!CommonShared.BlobDownloadIsAllowed(sBlobKey, out sMessage))
				return "ERROR|" + sMessage;

			return CommonShared.TabletDdcUrl(sBlobKey);
		}

		[WebMethod]
		public string WebSvcGetDdcUrl(string sBlobKey, string sVersion)
		{
			// sBlobKey can be:
			// 3002[2207]200966
			// 3002[2216][2217]200967
			// 3002[2216][2217]200967$999
			// 3002[2228]""

			if (this.User.Identity.IsAuthenticated)
			{
				if (this.DornenoApplication.Config.HasDDC)
				{
					string sMessage;
					if (CommonShared.BlobDownloadIsAllowed(sBlobKey, out sMessage))
					{
						if (sVersion == null)
							sVersion = string.Empty;
						return DornenoDC.GetDDCFileName(sBlobKey, "OPEN", sVersion, false);
					}
				}
			}
			return string.Empty;
		}

		[WebMethod]
		public void WebSvcUpdateListButtonMru(string sButtonId)
		{
			if (User.Identity.IsAuthenticated && !string.IsNullOrEmpty(sButtonId))
				AppStatus.AddKeyToListButtonMru(sButtonId);
		}

		[WebMethod]
		public int WebSvcGetUnreadNotificationCount()
		{
			if (User.Identity.IsAuthenticated)
				return DornenoNotification.UnreadNotificationCount(DornenoApplication, null);
			return -1;
		}

		[WebMethod]
		public int WebSvcCountChildren(string sItemKey, string sChildType, string sRelType)
		{
			if (User.Identity.IsAuthenticated)
				return DornenoApplication.Item.CountChildren(sItemKey, sChildType, sRelType);
			return -1;
		}
        #endregion
        #region ListRow
        
        [WebMethod]
        public string WebSvcGetListRowOpenFileScript(string sListRowItemKey)
        {
            if (User.Identity.IsAuthenticated)
                return CommonShared.GetListRowOpenFileScript(sListRowItemKey);
            return string.Empty;
        }

        [WebMethod]
        public string WebSvcGetListRowPopupActionsHtml(
            string sRowID, 
            string sListRowItemKey, 
            bool bShowActionDropdownInDocumentTab,
            bool bTabletMode)
        {
            if (User.Identity.IsAuthenticated)
                return CommonShared.GetListRowPopupActionsHtml(
                    sRowID, 
                    sListRowItemKey, 
                    bShowActionDropdownInDocumentTab, 
                    bTabletMode);
            return string.Empty;
        }

        [WebMethod]
        public string WebSvcGetNoFileMainItemKeys(string sListMainItemKeys, string sBookKey)
        {
            if (User.Identity.IsAuthenticated)
                return CommonShared.GetNoFileMainItemKeys(sListMainItemKeys, sBookKey);
            return string.Empty;
        }

        [WebMethod]
        public string WebSvcGetPendingItemGraphJs(string sChartId, string sSelectedItemKey)
        {
            if (User.Identity.IsAuthenticated)
            {
                using (PendingItemGraphJs graph = new PendingItemGraphJs(CommonWeb.DornenoApp, sChartId, sSelectedItemKey))
                {
                    return graph.GetJs();
                }
            }
            return string.Empty;
        }

        [WebMethod]
        public string WebSvcVerifyLinkedFiles(string sSelectedItemKey)
        {
            string sReturnMessage = string.Empty;
            try
            {

                if (!User.Identity.IsAuthenticated)
                    return string.Empty;
                if (this.DornenoApplication.Item.HasLinkDocFiles(sSelectedItemKey))
                {
                     sReturnMessage= "EnableOption|" + this.DornenoApplication.LoadString("PENDINGITEMLIST_ENABLEFILELINK_TOOLTIP");

                }
                else
                {
                    sReturnMessage = "DisableOption|"+this.DornenoApplication.LoadString("PENDINGITEMLIST_DISABLEFILELINK_TOOLTIP");
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }
            return sReturnMessage;
        }

        [WebMethod]
        public string WebSvcCountActivePendingItems(string sItemKey)
        {
            string sReturnMessage = sItemKey;
            try
            {
                if (!User.Identity.IsAuthenticated)
                    return string.Empty;
               
                int sActivityCount = CommonShared.GetPendingItemCountFromCache(sItemKey, true);
                if (sActivityCount>=0)
                {
                    sReturnMessage =sItemKey + "|" + sActivityCount.ToString();
                }
                
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sReturnMessage;
        }


        [WebMethod]
        public bool WebSvcMarkNotificationAsRead(string sNotificationId, bool bMarkAsRead)
        {
            bool  sResult= false;
            try
            {
                if (!User.Identity.IsAuthenticated)
                    return false;
                DornenoNotification notification = new DornenoNotification { Application = DornenoApplication };
                sResult= notification.MarkNotificationAsRead(sNotificationId, bMarkAsRead);

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sResult;
        }

        [WebMethod]
        public bool WebSvcMarkAllNotificationsAsRead()
        {
            bool sResult = false;
            try
            {
                if (!User.Identity.IsAuthenticated)
                    return false;
                DornenoNotification notification = new DornenoNotification { Application = DornenoApplication };
                sResult = notification.MarkAllNotificationsAsRead();

            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return sResult;
        }


        [WebMethod]
        public bool WebSvcToggleListDocumentBrowseMode()
        {
            try
            {
                if (User.Identity.IsAuthenticated)
                {
                    App app = DornenoApplication;
                    app.User.ListDocumentBrowseMode = !app.User.ListDocumentBrowseMode;

                    return app.User.ListDocumentBrowseMode;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        [WebMethod]
        public void WebSvcEnableUserWarning(string sWarningId, bool bEnable)
        {
            try
            {
                if (User.Identity.IsAuthenticated)
                {
                    foreach (DornenoUser.WarningID eWarningId in Enum.GetValues(typeof(DornenoUser.WarningID)))
                    {
                        if (string.Compare(eWarningId.ToString(), sWarningId, true) == 0)
                            DornenoApplication.User.SetWarning(eWarningId, bEnable);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        [WebMethod]
        public string WebSvcGetExclusiveDocumentBookNames(string sFolderBookKey)
        {
            try
            {
                if (User.Identity.IsAuthenticated)
                {
                    App app = DornenoApplication;
                    if (((int)app.Item.BookProperties(sFolderBookKey) & (int)App.BookProperty.STF_EXCLUSIVE_ALL_MODIFY) == (int)App.BookProperty.STF_EXCLUSIVE_ALL_MODIFY)
                        return "ALL";
                    return CommonShared.GetExclusiveDocumentBookNames(app, sFolderBookKey);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return string.Empty;
        }

        [WebMethod]
		public string CheckWebSvcDCRMergeStatus(string sBlobKey)
		{
			string sDCRMergeStatusResult = string.Empty;
			try
			{
				if (User.Identity.IsAuthenticated && !string.IsNullOrEmpty(sBlobKey))
				{
					App app = DornenoApplication;
					string sFieldNum6Value = app.Item.QueryField("NUM6", sBlobKey);
					//sDcrMergeStatusResult contains the filedValue, Message and Time stamp
					sDCRMergeStatusResult = sFieldNum6Value + "|" + app.LoadString("DCR_MERGE_NOTFINISHED") + "|" + DornenoGlobal.TimestampString();
				}
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}
			return sDCRMergeStatusResult;
		}
        #endregion
    }
}
