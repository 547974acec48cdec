#define TRACE

#region Using...
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using AjaxControlToolkit;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.Utils.JoinNow;

#endregion

namespace Dorneno.TorraDex
{
	/// <summary>
	/// Dorneno booktable met variant resizable table header en 
	/// </summary>
	public partial class DornenoBookTable : System.Web.UI.UserControl
	{
		/// <summary>
		/// Joins filter fields and conditions by index into "FIELD=condition" pairs separated by
		/// '|'. Only as many pairs as the shorter list has are read, and empty conditions are
		/// skipped. Example: fields [A,B,C] with conditions ["x","","y"] give "A=x|C=y". With no
		/// fields the result is an empty string.
		/// </summary>
		private string GetFilterFieldValues()
		{
			StringBuilder sb = new StringBuilder();
			if (m_aFilterFields != null && m_aFilterConditions != null && m_aFilterFields.Count > 0)
			{
				int iMaxFilters = Math.Min(m_aFilterFields.Count, m_aFilterConditions.Count);
				for (int i = 0; i < iMaxFilters; i++)
				{
					if (!string.IsNullOrEmpty(m_aFilterConditions[i] as string))
					{
						string sValue = string.Format("{0}={1}", (string)m_aFilterFields[i], (string)m_aFilterConditions[i]);
						if (sb.Length > 0)
						{
							sb.Append('|');
						}
						sb.Append(sValue);
					}
				}
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Methode voorkomt dat in deze book table de data wordt geladen, tijdens de paginering hier de data wordt geladen (en javascript dat t(h)is met data doet, 
		/// dit erg complex is en wellicht niet overal gewerkt wordt. 
		/// </summary>
		private bool LinkingDoNotLoadData
		{
			get
			{
				// The value is cached as a tri-state: below zero means not yet computed, 0 means
				// false and 1 means true. It is worked out only once per instance.
				if (m_iLinkingDoNotLoadData < 0)
				{
					m_iLinkingDoNotLoadData = 0; //assume
					if (IsPostBack)
					{
						string sPostBackType = Request.Params["__EVENTTARGET"];
						if (sPostBackType != null)
						{
							// A postback whose target contains _LINK or _CANCEL suppresses the
							// data load. A target that also contains SHOWLINKEDMAILINGCODES still
							// reloads, because the base document list must refresh.
							if (sPostBackType.IndexOf("_LINK") >= 0 || sPostBackType.IndexOf("_CANCEL") >= 0)
							{
								//If it is the linked Bookkey GetValue then we need to refresh data (base document booktable)
								if (sPostBackType.IndexOf("SHOWLINKEDMAILINGCODES") < 0)
								{
									m_iLinkingDoNotLoadData = 1;
								}
							}
						}
					}
				}

				return m_iLinkingDoNotLoadData > 0;
			}
		}

		private bool ShowItemDocumentBrowseButton
		{
			get
			{
				// This uses the same tri-state cache as LinkingDoNotLoadData, so the config lookup
				// runs only once per instance.
				if (m_iShowItemDocumentBrowseButton < 0)
				{
					m_iShowItemDocumentBrowseButton = (IsRelatedDocumentsList && m_App.Config.ShowDocumentBrowseButton(m_dic.ItemType)) ? 1 : 0;
				}

				return m_iShowItemDocumentBrowseButton > 0;
			}
		}

		private bool IsRelatedDocumentsList
		{
			get
			{
				// Only a DOCUMENT list that has a relation type set counts as a related documents
				// list. It is false while m_dic is null.
				return m_dic != null && this.ItemRelType.Length > 0 && this.ItemType == "DOCUMENT";
			}
		}

		/// <summary>
		/// Turns a boolean filter input into a condition fragment. Example: "1" on a field
		/// containing PROCESSED gives "='1' OR ='Y' OR ='J'". A false value on such a field gives
		/// "='0' OR IS NULL OR ='N'". sCorrectedValue is assigned only after a branch completes, so
		/// if anything throws, the input comes back unchanged.
		/// </summary>
		private string CorrectBooleanFilterValue(string sFieldName, string sValue)
		{
			string sCorrectedValue = sValue;
			try
			{
				if (DornenoGlobal.ConvertNullToBool(sValue) || sValue.IndexOf("'1'") >= 0)
				{
					sValue = "='1'";
					if (sFieldName.IndexOf("PROCESSED") >= 0)
					{
						sValue += " OR ='Y' OR ='J'";
					}
				}
				else
				{
					sValue = "='0' OR IS NULL";
					if (sFieldName.IndexOf("PROCESSED") >= 0)
					{
						sValue += " OR ='N'";
					}
				}
				sCorrectedValue = sValue;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return sCorrectedValue;
		}

		private void SaveColumnOrder(string sPostbackControlArgs)
		{
			try
			{
				//save the changed column sequence/order
				string sUserKey = ListFieldsOrderUserKey;
				// Stripping the client ID prefix keeps the stored order independent of where the
				// control is nested in the page.
				sPostbackControlArgs = sPostbackControlArgs.Replace(this.ClientID + "_", String.Empty); // because of ctl00$ContentPlaceholder1$CASEMODULETABS1$CASEMODULESITEMS1$CIMCASETASKS1$HT_TASKSTODO$COL_ORDER
				m_App.User.SetUserVar(sUserKey, sPostbackControlArgs);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		private void SetSelectedItemRoleData(string sSelectedItemKey, ref XmlDocument xdLinkRoleXml, string sExternalId)
		{
			try
			{
				if (RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen && sSelectedItemKey.Length > 0)
				{
					string sStartDate = String.Empty;
					string sEndDate = String.Empty;
					System.Collections.Specialized.StringDictionary sdRoleParameters = new System.Collections.Specialized.StringDictionary();
					// The role choice is posted under the item key. If nothing is posted there,
					// the external id is tried as the key instead.
					string sKey = "dbt$SELECT_" + sSelectedItemKey + "_SELECTED";
					string sRoleKey = DornenoGlobal.ConvertNullAndTrim(Request.Form[sKey]);
					if (sRoleKey.Length == 0)
					{
						//check id see if it is an external bookkey
						if (sExternalId.Length > 0)
						{
							sKey = "dbt$SELECT_" + sExternalId + "_SELECTED";
							sRoleKey = DornenoGlobal.ConvertNullAndTrim(Request.Form[sKey]);
						}
					}

					if (ShowRolesDateRange)
					{
						string sSelectedStartDate = "dbt$TEXT_ROLESTARTDATE_" + sSelectedItemKey;
						sStartDate = DornenoGlobal.ConvertNullAndTrim(Request.Form[sSelectedStartDate]);
						string sSelectedEndDate = "dbt$TEXT_ROLEENDDATE_" + sSelectedItemKey;
						sEndDate = DornenoGlobal.ConvertNullAndTrim(Request.Form[sSelectedEndDate]);
					}
					// rolekey may contain an external bookkey, strip this of.
					string[] sKeys = sSelectedItemKey.Split('|');
					if (sKeys.Length > 1)
					{
						sSelectedItemKey = DornenoGlobal.ConvertNullAndTrim(sKeys[1]); //key can be :0|internal bookkey:external bookkey
					}
					sdRoleParameters.Add("relatedkey", sSelectedItemKey);
					sdRoleParameters.Add("rolekey", sRoleKey);
					sdRoleParameters.Add("startdate", sStartDate);
					sdRoleParameters.Add("enddate", sEndDate);
					// Link role XML is generated only when a role was chosen. Dates posted without
					// a role are ignored.
					if (sRoleKey.Length > 0)
					{
						ItemRole.GenerateLinkRoleXML(sdRoleParameters, ref xdLinkRoleXml);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void SaveFilter()
		{
			try
			{
				string sFilterFields = String.Empty; 
				string sFilterValues = String.Empty; 
				sFilterFields = FilterFieldsAsString();
				sFilterValues = FilterValuesAsString();
				// The filter is stored in two places. AppStatus holds it per menu key and relation
				// type prefix. The cache holds it with a fixed 10 minute expiry that is not
				// sliding.
				AppStatus.SetFilterFields(ExtractAppStatusMenuKey(MenuKey), this.RelTypePrefix, sFilterFields);
				AppStatus.SetFilterValues(ExtractAppStatusMenuKey(MenuKey), this.RelTypePrefix, sFilterValues);
				if (HttpRuntime.Cache != null)
				{
					HttpRuntime.Cache.Insert(FilterFieldsCacheKey, sFilterFields, null,
						DateTime.UtcNow.AddMinutes(10), System.Web.Caching.Cache.NoSlidingExpiration,
						System.Web.Caching.CacheItemPriority.Normal, null);

					HttpRuntime.Cache.Insert(FilterValuesCacheKey, sFilterValues, null,
						DateTime.UtcNow.AddMinutes(10), System.Web.Caching.Cache.NoSlidingExpiration,
						System.Web.Caching.CacheItemPriority.Normal, null);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}


		/// <summary>
		/// Itemtype (profielkey) dat ingebouwd dient te worden in de booktable.
		/// </summary>
		public string ItemProfileKey
		{
			get { return m_sItemProfileKey; }
			set 
			{ 
				m_sItemProfileKey = value;
				//triger the loading of the new itemtype
				if (m_sItemProfileKey.Length > 0)
				{
					m_dic = null;
				}
			}
		}

		/// <summary>
		/// Create and add the table columns/rows
		/// </summary>
		private void UpdateTable()
		{
			if(tableContainer != null && ListFields != null)
			{
				tableContainer.Visible = ShowTable;
				
				if (ShowTable)
				{
					int iPage = m_iPageNumber;
					if(ShowThumbnails)
					{
						UpdateHeaderTitle(null, null);
						if(String.Compare(ItemType, "BLOB", true) == 0)
						{
							dtvFileThumbnails.Visible = true;		//show different dataview
						}
						else
						{
							//Show a list
							HtmlGenericControl htList = new HtmlGenericControl("ul");
							htList.Attributes.Add("class", "cb_thumbnail");

							//Add the rows
							UpdateListData(htList, iPage);

							tableContainer.Controls.Add(htList);
						}
					}
					else					//Normal Case
					{
						// Create Header for the table
						HtmlTable htHead = new HtmlTable();
						htHead.ID = "DataTable_" + this.ClientScriptID + "|" + ListFields.ProfileKey;
						htHead.CellPadding = 0;
						htHead.CellSpacing = 0;
						if (m_sTableWidth.Length > 0 && String.Compare(m_sTableWidth, "auto", true) != 0)
						{
							htHead.Width = m_sTableWidth.Replace("px", String.Empty);
						}
					
						try
						{
							// The container is cleared first so that repeated calls do not add the
							// header and rows twice.
							tableContainer.Controls.Clear();
							HtmlGenericControl divTableContainerRows = null;

							if (BookKey.Length > 0 && m_dic != null)
							{
								//Add title in header if necessary
								UpdateHeaderTitle(htHead, null);

								divTableContainerRows = new HtmlGenericControl("div");
								divTableContainerRows.ID = "tableContainerRows_" + ClientScriptID;
								// In JoinNow mode overflow is hidden; every other mode scrolls the
								// rows container.
								divTableContainerRows.Style[HtmlTextWriterStyle.Overflow] = DisplayMode == ListDisplayMode.JoinNow ? "hidden" : "auto";

								if (ShowFilterBar && !IsAutomaticMergeItem)
								{
									//Add search row
									UpdateTableFilter(htHead);
								}

								//load dropdown data
								if (NonScrollingHeader)
								{
									// With a non-scrolling header, the header and filter table is
									// wrapped in its own div with hidden overflow. A second table
									// is then created to take the rows, so the header stays put
									// while the rows scroll.
									htHead.Style.Add("table-layout", "fixed");
									HtmlGenericControl divHead = new HtmlGenericControl("div");
									divHead.ID = "tableContainerHead_" + ClientScriptID;
									divHead.Style[HtmlTextWriterStyle.Overflow] = "hidden";
									divHead.Controls.Add(htHead);
									tableContainer.Controls.Add(divHead);
									// and create a new table for header :S, rows to have some sort of backwards compatible code!!!
									htHead = new HtmlTable();
									htHead.ID = "DataRows_" + this.ClientScriptID + "|" + ListFields.ProfileKey;
									htHead.CellPadding = 0;
									htHead.CellSpacing = 1;
									htHead.Style.Add("table-layout", "fixed");
								}

								if (ShowHierarchicalBookDropDown && !FilterActive)
								{
									HierarchicalBookDropDowns.LoadBookDropDowns();
								}

								//Add the rows
								UpdateTableData(htHead, iPage);
							}
							else if (ItemProfileKey.Length > 0)
							{
								//Add title in header if necessary
								UpdateHeaderTitle(htHead, null);

								if (ShowFilterBar)
								{
									//Add search row
									UpdateTableFilter(htHead);
								}
							}
							if (NonScrollingHeader && divTableContainerRows != null)
							{
								divTableContainerRows.Controls.Add(htHead);
								if (ShowBottomWhiteSpace)
								{
									HtmlGenericControl divWhiteSpace = new HtmlGenericControl("div");
									divWhiteSpace.Style.Add("height", "200px");
									divWhiteSpace.Style.Add("background-color", "white");
									divTableContainerRows.Controls.Add(divWhiteSpace);
								}
								tableContainer.Controls.Add(divTableContainerRows);
							}
							else
							{
								tableContainer.Controls.Add(htHead);
							}
						}
						catch (Exception ex)
						{
							System.Diagnostics.Trace.WriteLine(ex);
						}
					}
					if (DisplayMode != ListDisplayMode.JoinNow)
					{
						tdBookTable.Attributes.Add("class", "listtable");
					}
					tableContainer.Attributes.Add("class", DisplayMode == ListDisplayMode.D53 ? "decosbooktable fixedwidth" : "decosbooktable");
					tableContainer.Style.Add("font-variant-numeric", "tabular-nums");	// show number columns in TableCells as rows of equal width
				}
			} //if(tableContainer != null && ListFields != null)
		}

		private string ShowOpenFileIconsUpdateScript()
		{
			if (this.ShowOpenFile && m_lsOpenFileMainItemKeys != null)
			{
				return string.Format("UpdateListOpenFileIcons({0},{1},{2},{3});\r\n",
					DornenoGlobal.JSEncodeQuoted(this.ClientID),
					DornenoGlobal.JSEncodeQuoted(String.Join("|", m_lsOpenFileMainItemKeys)),
					DornenoGlobal.JSEncodeQuoted(m_App.LoadString("PENDINGITEMLIST_DISABLEFILELINK_TOOLTIP")),
					DornenoGlobal.JSEncodeQuoted(MenuKey));
			}

			return string.Empty;
		}
	
		
		/// <summary>
		/// Load the listdata into the BookTable with just thumbnails
		/// </summary>
		private void UpdateListData(HtmlGenericControl htList, int iPage)
		{
			//Add the rows
			int iCount = 0;
			m_iCurrentItemRow = -1;

			if(m_dsData != null && m_dsData.Tables != null && m_dsData.Tables.Count > 0)
			{
				//If we did not load the full data, then start at the first row
				//off the display part
				if (LoadFullItemDataSet && !CountFullDataSetCount)
				{
					// When the full dataset is loaded without a separate count, it holds the rows
					// of all pages, so the offset is (page-1)*MaxRows. Example: page 3 with
					// MaxRows 20 starts at row 40. Otherwise the dataset holds only the current
					// page and the read starts at row 0.
					m_iFirstRow = (iPage - 1) * MaxRows;
				}
				else
				{
					m_iFirstRow = 0;
				}
				
				// An offset past the last row shows the no-items message and returns before
				// CalculateSkippedRecords.
				if(m_iFirstRow >= m_dsData.Tables[0].Rows.Count)
				{
					// we have no data.
					HtmlGenericControl htmlGenericControl = new HtmlGenericControl("li");
					htmlGenericControl.InnerHtml = NoItemsMessageHtml;
					htList.Controls.Add(htmlGenericControl);
					return;
				}


				DataRow dr = null;
				for(int iRow = m_iFirstRow; iRow < m_iFirstRow + MaxRows && iRow < m_dsData.Tables[0].Rows.Count; iRow++)
				{
					dr = m_dsData.Tables[0].Rows[iRow];

					// Rows refused by the rights check are not counted. iCount holds only the rows
					// actually shown.
					if(AddItemToList(dr, htList, iRow))
					{
						iCount++;
					}
				}

				CalculateSkippedRecords(iCount, iPage);
			}
		}


		/// <summary>
		/// Add a row of the itemserverData to the list
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="htmlGenericControl"></param>
		/// <param name="iRow"></param>
        private bool AddItemToList(System.Data.DataRow dr, HtmlGenericControl htmlGenericControl, int iRow)
		{
			string sItemKey = string.Empty; 
			App app = m_App;

			// If the ITEM_KEY column is missing, the key stays empty and the row is not added.
			try // tolerant for other queries
			{
				sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                if (this.ShowCurrentRecord && string.IsNullOrEmpty(this.CurrentItemKey))
                {
                    this.CurrentItemKey = sItemKey;
                }
			}
			catch
			{
			}

			//Check the itemright to display this item in the list
			if(UseItemRights && ! FilterByItemRights)
			{
				DornenoRights drItemRights = new DornenoRights(app, sItemKey, ItemType, app.User, dr);

				if(!CheckItemRight(drItemRights))
				{
					// An empty key makes the check below skip the row.
					sItemKey = String.Empty; //Clear key so it will not displayed in the list
				}
			}

			if(sItemKey.Length > 0)
			{
				HtmlGenericControl li = new HtmlGenericControl("li");
				li.ID = "R_" + sItemKey;
				//Maybe other click event: (must come first!)
				if(GaltaNiaUrl.StartsWith("javascript:"))
				{
					li.Attributes.Add("onclick",GaltaNiaUrl.Replace("%251", sItemKey));
				}
				else
				if (OnRowClick.Length > 0)
				{
					li.Attributes.Add("onclick", this.ParseRowClickFunction("event", GaltaNiaUrl.Replace("%1", sItemKey), iRow));
				}

                string sBlobKey;
                // Matching with '|' on both sides prevents a partial match on a longer type name.
                if (app.FileMainItemTypes.IndexOf("|" + ItemType + "|") >= 0) // when thumbnail in detail pane, load from first BLOB (see FileMainItemTypes in Web.Config, first blob is the current version already multi-version BLOB-types, such as listed in the Web.Config "FileMainItemTypes")
                {
                    sBlobKey = GetBlobKeyFromItem(app, sItemKey);
                }
                else // for thumbnails in List/TitleList use the last blob from the document module, whatever type, which is the used on by the PowerSearch, because it is named as "remarks" (aanleiding), when present, if not PowerSearch takes the Title.(name).
                {
                    sBlobKey = sItemKey;
                }

                string sThumbnailDesc = HttpUtility.HtmlEncode(DornenoThumbnail.GetThumbnailDesc(app, sItemKey));
                // The description is encoded once and used as both the alt text and the visible
                // caption.
                li.InnerHtml = string.Format("<img src=\"Thumbnail.aspx?B={0}\" class=\"img_thumbnail\" alt=\"{1}\"/>{1}", HttpUtility.HtmlEncode(sBlobKey), sThumbnailDesc);

				htmlGenericControl.Controls.Add(li);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Specifieke functionaliteit in joinnow pendingitems, we zetten de browsetree states en we disabeln 
		/// de details van een dmdocument.
		/// </summary>
		/// <param name="sEventParamValue"></param>
		/// <param name="sItemKey"></param>
		/// <param name="iRow"></param>
		/// <param name="drItem"></param>
		/// <param name="bDisableDMDRow"></param>
		/// <returns></returns>
		private string ParseJoinNowPendingItemRowClickFunction (string sEventParamValue, string sItemKey,int iRow, DataRow drItem, out bool bDisableDMDRow)
		{
			bDisableDMDRow = false;
			string sFunction = OnRowClick;
			IGaltaNiaWFLinkInstance objItem = null;

			//Is role (itembaseditem) we need the main item.
			objItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App) as IGaltaNiaWFLinkInstance;

			// In the simplified read and edit modes, rows whose main item is a DMDOCUMENT get no
			// click function, and the caller is told to disable the row.
			if (m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.Read_Simplified
				|| m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.Edit_Simplified)
			{
				if (String.Compare(m_App.Item.GetItemType2(objItem.MainItemKey), "DMDOCUMENT", true) == 0)
				{
					bDisableDMDRow = true;
					return String.Empty; //no link
				}
			}

			// The placeholders are filled as follows: %1 is the event parameter, %2 is the encoded
			// main item key, and %3 is the browse position.
			sFunction = sFunction.Replace("%1", sEventParamValue).Replace("%2", DornenoGlobal.JSEncodeFormValue(objItem.MainItemKey)).Replace("%3", ((int)GetBrowsePosition(sItemKey, iRow)).ToString());

			//breadchrumb navigation 
			if (drItem != null && String.Compare(objItem.MainItem.ItemType, "FOLDER", true) == 0)
			{
				string sMark = JoinNowGlobal.GetCaseTitleForBreadChrumb(objItem.MainItem.ItemDataRow, m_App.LoadString("JOINNOWLINKEDDOCUMENTS"));
				sFunction = sFunction.Replace("%MARK%", DornenoGlobal.JSEncodeFormValue(sMark));
				sFunction = sFunction.Replace("%ShowLinkedDocuments%", "true");
			}
			else
			{
				sFunction = sFunction.Replace("%MARK%", DornenoGlobal.JSEncodeFormValue(String.Empty));
				sFunction = sFunction.Replace("%ShowLinkedDocuments%", "false");
			}
			
		
			return sFunction;
		}

		
		/// <summary>
		/// Returns the first blob key of the main item
		/// </summary>
		/// <param name="app"></param>
		/// <param name="sMainItemKey"></param>
		/// <returns></returns>
		private string GetBlobKeyFromItem(App app, string sMainItemKey)
		{
			IGaltaNia idocitem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, app, this.ItemType);
			string sBlobKey = idocitem.GetFirstBlobKey();
            if (sBlobKey.Length == 0)
            {
                // "NOTAVAILABLE" is passed as the blob key when the item has no blob.
                sBlobKey = "NOTAVAILABLE";
            }
            return sBlobKey;
        }

		/// <summary>
		/// Settings-button is nodig voor het arrangeren/sorteren van kolommen
		/// </summary>
		/// <param name="htrHeader"></param>
		private void AddSettingButton(HtmlTableRow htrHeader)
		{
			if (this.ShowActionsDropdown && !DoNotShowSettingButton)
			{
				HtmlTableCell tdImg = GetHtmlEmptyCell("H_ACTIONS", "th", OPENFILECELLWIDTH);
				htrHeader.Cells.Add(tdImg);
				if (!m_bIsTabletApp)
				{
					ImageButton imgBtnArrange = new ImageButton();
					imgBtnArrange.ID = "imgArrange";
					imgBtnArrange.ImageUrl = "images/settings_blue.png";
					imgBtnArrange.OnClientClick = "return false;";
					imgBtnArrange.CssClass = "arrangecolssettingsbutton";
					imgBtnArrange.ToolTip = m_App.LoadString("LIST_ARRANGE");
					tdImg.VAlign = "middle";
					tdImg.Controls.Add(imgBtnArrange);
					// The hover popup target must equal the button ID set above.
					this.hovArrangeCols.TargetControlID = "imgArrange";
				}
				tdImg.Style[HtmlTextWriterStyle.Width] = OPENFILECELLWIDTH;
			}
		}

		/// <summary>
		/// Return a cell containing a clickable command image
		/// </summary>
		/// <param name="sID"></param>
		/// <param name="sTitle"></param>
		/// <param name="sCellType"></param>
		/// <param name="sCellWidth"></param>
		/// <param name="sImageUrl"></param>
		/// <param name="sImageCssClass"></param>
		/// <param name="sClientClick"></param>
		/// <returns>Html tablecell with center background image/button for the setting button</returns>
		private HtmlTableCell GetHtmlImageCell(string sID, string sTitle, string sCellType, string sCellWidth, string sImageUrl, string sImageCssClass, string sClientClick)
		{
			HtmlTableCell htCell = new HtmlTableCell(sCellType);
			try
			{
				htCell.ID = "TD_" + sID;
				htCell.VAlign = "middle";

				HtmlGenericControl divCell = new HtmlGenericControl("div");
				divCell.ID = "DIV_" + sID;
				divCell.Style[HtmlTextWriterStyle.Width] = sCellWidth;
				htCell.Style[HtmlTextWriterStyle.Width] = sCellWidth;
				HtmlImage img = new HtmlImage();
				img.ID = sID;
				img.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sTitle));
				if (sImageUrl.Length > 0)
				{
					img.Src = sImageUrl;
				}
                if (sImageCssClass.Length > 0)
				{
                    img.Attributes.Add("class", sImageCssClass);
				}

				if (sClientClick.Length > 0)
				{
					img.Attributes.Add("onclick", sClientClick);
				}

				divCell.Controls.Add(img);
				htCell.Controls.Add(divCell);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}

			return htCell;
		}

		private HtmlTableCell GetSelectAllCheckBoxCell()
		{
			HtmlTableCell htCell = new HtmlTableCell("th");
			try
			{
				if (m_bIsTabletApp)
				{
					htCell.Attributes.Add("class", "decosbooktablecheckboxheader");
				}
				else
				{
					// The ie8 and ie9 browser types get a fixed 22px width instead of
					// BUTTONCELLWIDTH.
					string sCheckCellWidth = (CommonShared.BrowserTypeStartsWith("ie8|ie9")) ? "22px" : BUTTONCELLWIDTH;

					if (!m_App.IsAdminApp)
					{
						htCell.Style[HtmlTextWriterStyle.Width] = sCheckCellWidth;
						htCell.Style[HtmlTextWriterStyle.PaddingRight] = "0px";
						htCell.Style[HtmlTextWriterStyle.PaddingTop] = "10px";
					}
				}

				htCell.ID = "thCheckAll";
				HtmlInputCheckBox htCheckBox = new HtmlInputCheckBox();
				htCheckBox.ID = "cbCheckAll";
				htCheckBox.Attributes.Add("onclick", @"checkAll(this);");
				htCheckBox.Attributes.Add("class", "DornenoBookTableCheckbox");
				htCheckBox.Attributes.Add("title", DornenoGlobal.HtmlEncode(m_App.LoadString("SELECT_DESELECT_ALL")));
				htCell.Controls.Add((Control)htCheckBox);

			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return htCell;
		}

		/// <summary>
		/// Creates the cell for the title or places it in the pagination header
		/// </summary>
		/// <param name="htHead"></param>
		/// <param name="htrHeader"></param>
		private void UpdateHeaderTitle(HtmlTable htHead, HtmlTableRow htrHeader)
		{
			if (ShowTitle && !String.IsNullOrEmpty(Title))
			{
				if (PaginationAboveList)
				{
					//PendingItems otherwise there is whitespace over the query filter area.
					if (this.Page.AppRelativeVirtualPath.IndexOf("PendingItems.aspx") > 0)
					{
                          if (dpcTop.Visible)
                          {
						    divTitle.Visible = true;
                          }

						divTitle.InnerText = "  ";
						trTitleRow.Style.Add("background-color", "white");
					}
					else
					{
						divTitle.InnerText = Title;
						divTitle.Visible = true;

					}
					divTitle.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(DornenoGlobal.HTMLToText(Title, false)));

					if ((PaginationLayout & DornenoPaginationControl.PaginationLayout.RelItems) == DornenoPaginationControl.PaginationLayout.RelItems) // only for RelationItems
					{
						tdTitle.Attributes.Remove("background");
						tdTitle.Attributes["class"] = "listpaginationrelitems";
						divTitle.Attributes.Remove("class");
						divTitle.Attributes["class"] = "listtitlerelitems";
					}
				}
				else if (htHead != null && htrHeader != null)
				{
					HtmlTableRow htrTitle = new HtmlTableRow();
					HtmlTableCell htcTitle = new HtmlTableCell("td");
					// The colspan equals the cells present at this moment, so the title spans only
					// the cells added before this call.
					htcTitle.ColSpan = htrHeader.Cells.Count;
					htcTitle.Align = "Center";
					SetTitleInTableCell(htcTitle);
					htcTitle.Attributes.Add("class", "decosbooktabletitlecell");
					htrTitle.Cells.Add(htcTitle);
					htHead.Rows.Add(htrTitle);
				}
			}
		}

		/// <summary>
		/// Creates and adds a tableheaderrow containing the filter elements
		/// </summary>
		/// <param name="htHead"></param>
		private void UpdateTableFilter(HtmlTable htHead)
		{
			//New row with filterfields
			HtmlTableRow htrHeader = new HtmlTableRow();

			try
			{
				htrHeader.ID = "R_FILTER";
				htrHeader.Attributes.Add("class", this.ListFilterRowCssClass);

				//Filterbar
				if (ShowExtraItemRelButton) //only show for child items in link-screen
				{
					htrHeader.Cells.Add(GetHtmlEmptyCell("F_RELEXT", "th", BUTTONCELLWIDTH));
				}

				//Show actions dropdown button (separate, for AXIS-action dropdown and list-arrange columns dropdown; so not for JN)
				if (ShowActionsDropdown && !DoNotShowSettingButton) // set true if all actions are hidden, so no dropdown at all
				{
					AddSettingButton(htrHeader); //For User preferences, when a menuitem-button is the arrange columns, instead of only the action dropdown
				}
				else if (ShowOpenFile)
				{
					htrHeader.Cells.Add(GetHtmlEmptyCell("F_OPENFILE", "th", OPENFILECELLWIDTH));
				}

				if (ShowActionDropdownInDocumentTab)
				{
					htrHeader.Cells.Add(GetHtmlEmptyCell("H_ACTIONDROPDOWN", "th", OPENFILECELLWIDTH));
				}

				if (FilterActive)
				{
					htrHeader.Cells.Add(GetHtmlClearFilterCell());
				}


				if (ShowCheckboxes)
				{
					htrHeader.Cells.Add(GetSelectAllCheckBoxCell());
				}
				AddHierarchicalDropDownFilterCell(htrHeader);
				if (ShowFolderTabs == FolderTabDisplayType.ShowFolderTab || ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInDropdown)
				{
					AddDropDownFilterCell(htrHeader, "F_FOLDERTAB", "100px", ListFields.ProfileKey, AddFolderTabsFilter());
				}

				// ROLES
				if (RolesDispType == RolesDisplayType.ShowRoles || RolesDispType == RolesDisplayType.ShowRolesInDropdown || RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen)
				{
					if (RolesDispType == RolesDisplayType.ShowRolesTabInLinkScreen)
					{
						string sHeader = m_App.LoadString(CommonShared.ShowCaseRelation(m_dic, ItemType) ? "FOLDER_RELATIONS" : "RELATION_ROLES");
						AddFixedColumnWithResizableCell(htrHeader, "F_ROLE", "100px", sHeader, ListFields.ProfileKey);
					}
					else
					{   // Combobox as dropdown with roles
						AddDropDownFilterCell(htrHeader, "F_ROLE", "100px", ListFields.ProfileKey, AddRolesFilter());
					}
					if (ShowRolesDateRange)
					{
						string sStartDate = m_App.LoadString("ROLE_STARTDATE");
						AddFixedColumnWithResizableCell(htrHeader, "F_ROLESTARTDATE", "100px", sStartDate, ListFields.ProfileKey);
						string sEndDate = m_App.LoadString("ROLE_ENDDATE");
						AddFixedColumnWithResizableCell(htrHeader, "F_ROLEENDDATE", "100px", sEndDate, ListFields.ProfileKey);
					}
				}

				string sSearchableFields = string.Empty;
				//Bepaal de searchablefields als het een extern profiel betreft.
				if (this.ContentIsExternal)
				{
					System.Type t = m_dic.GetType();
					sSearchableFields = (string)t.InvokeMember("GetSearchableFields", System.Reflection.BindingFlags.InvokeMethod, null, m_dic, new object[] { });
				}

				bool bIsNonSearchable = false;
				// Field numbering starts after the leading fixed cells, so filter cell positions
				// account for them.
				int iFieldNr = htrHeader.Cells.Count;

				if (this.PendingItemsList && !IsUserRole())
				{
					bSkipAssignedTo = true;
				}
				int iColumnCount = 0;
				for (int col = 0; col < ListFields.Count; col++)
				{
					// When bSkipAssignedTo is set, only the ASSIGNEDTO column is left out.
					if ((bSkipAssignedTo && String.Compare(ListFields[col].Field, ASSIGNEDTO, true) != 0) || !bSkipAssignedTo)
					{
						if ((String.Compare(ListFields[col].Field, ACTIVITYDUEDAYS) != 0) && ListFields[col].ShowInList)
						{
							// MaxColumns limits only the filter cells. Every column with a
							// description still gets an entry in the arrange list, and both
							// counters advance either way.
							if (iColumnCount < MaxColumns)
							{
								// The folder tab cell is placed before the third visible column.
								if (iColumnCount == 2 && ShowFolderTabs == FolderTabDisplayType.ShowFolderTabInLinkScreen)
								{
									htrHeader.Cells.Add(GetHtmlEmptyCell("F_FOLDERTAB", "th", FOLDERTABWIDTH));
								}

								if (string.Compare(ListFields[col].Field, "ADRCOMPANY", true) == 0)
								{
									if (this.BookListType == App.BookListTypes.CaseLink || this.BookListType == App.BookListTypes.PersoneelLink)
									{
										m_sMandatoryMessage = DornenoGlobal.FirstUpper(ListFields[col].Description.ToLower()).Replace("*", string.Empty);
									}
								}

								bIsNonSearchable = false;
								if (this.ContentIsExternal && !LinkingDoNotLoadData)
								{
									// A '*' anywhere in the searchable list leaves every field
									// searchable. A field is marked non-searchable only when it is
									// missing from the '|'-delimited list.
									if (!string.IsNullOrEmpty(sSearchableFields) && !sSearchableFields.Contains("*") && sSearchableFields.IndexOf("|" + ListFields[col].Field + "|") == -1)
									{
										//Any fields with a * is searchable because it is part of the  Search_Join_xx string.
										//only regular fields will be nonsearchable if not in the sSearchableFields delimeted string
										bIsNonSearchable = true;
									}
								}

								//Add the filter cell
								InsertHtmlFilterCell(htrHeader, ListFields[col], iFieldNr, bIsNonSearchable);
							}


                            if (!string.IsNullOrEmpty(ListFields[col].Description))
							{
								HtmlGenericControl listitem = new HtmlGenericControl("li");
								HtmlGenericControl descspan = new HtmlGenericControl("span");
								listitem.ID = ListFields[col].Field;
                                listitem.Attributes["class"] = "arrangecols";
								listitem.Attributes["title"] = m_App.LoadString("REORDERCOLUMN_TITLE");
								listitem.Style[HtmlTextWriterStyle.Height] = "26px"; //for internet explorer we need to set the height
								descspan.InnerText = ListFields[col].Description;
								HtmlImage img = new HtmlImage();
								img.Src = "images/drag.png";
								listitem.Controls.Add(descspan); //div container guard link click event
								listitem.Controls.Add(img);
								lstColumns.Controls.Add(listitem);
							}
							iColumnCount++;
							iFieldNr++;
						}
					}
				}

				if (ShowActivityDueTermDays)
				{
					// The loop excludes ACTIVITYDUEDAYS, so adding it here always puts it last.
					// The arguments 8,8,8 mark it as a boolean field.
					ListFields.AddField(ACTIVITYDUEDAYS, 8, 8, 8, false);		//special fields , 8 IS BOOLEAN type !!!!
					InsertHtmlFilterCell(htrHeader, ListFields[ACTIVITYDUEDAYS, true], iFieldNr, false);
				}

				if (this.ShowActionsDropdown && !this.ShowActionsDropdownAtStart && !m_bIsTabletApp)
				{
					//we need to allow overview, Overview is not an actions dropdown function therefor we need an extra cell with the button
					string sOnClick = "javascript:return GeneratePersonalReport(" + DornenoGlobal.JSEncodeQuoted(m_dic.ItemKey) + ");";
					if (!ShowActionDropdownInDocumentTab)
					{
						HtmlTableCell htcOverview = GetHtmlImageCell("btnGenerateOverview", m_App.LoadString("PENDINGITEM_OVERVIEW"), "th", OPENFILECELLWIDTH, "images/b_Report.png", "overviewbutton", sOnClick);
						htcOverview.Style[HtmlTextWriterStyle.PaddingRight] = "10px";
						htrHeader.Cells.Add(htcOverview);
					}
				}
				else if (this.DisplayMode == ListDisplayMode.D53)
				{
					htrHeader.Cells.Add(GetHtmlEmptyCell("H_LAST", "th", BUTTONCELLWIDTH));
				}

				//add an empty expanding colum to fill up the browser widt. The whitespace is visable in firefox
				if (ResizeColumns || NonScrollingHeader)
				{
					if (this.DisplayMode != ListDisplayMode.D53 && this.DisplayMode != ListDisplayMode.JoinNow)
					{
						// The hidden trailing cell takes up the remaining width: 200px when
						// columns are resizable, otherwise 50px.
						HtmlTableCell th = GetHtmlEmptyCell(string.Empty, "td", ResizeColumns ? "200px" : "50px");
						th.Style[HtmlTextWriterStyle.Visibility] = "hidden";
						htrHeader.Cells.Add(th);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			// The row is added even after an exception, holding whatever cells were built up to
			// that point.
			htHead.Rows.Add(htrHeader);
		}

		/// <summary>
		/// We only have 1 bookkey if we are loading a hierarchical book
		/// <list>
		/// <item>hidHierarchicalRootBook = root book</item>
		/// <item>hidSelectedBookValue= selected subbook key</item>
		/// <item>hidBookKeyHierarchy = hierarchy of books</item>
		/// <item>hidBooksKeysCombined = hierarchy of books + selected subbook</item>
		/// </list>
		/// </summary>
		private void SetLastSelectedHierarchicalBook()
		{
			// In dropdown mode the root book is kept, because the dropdown needs both the root and
			// the selected value.
			if (IsHierarchicalBook && !ShowHierarchicalBookDropDown) //for dropdown we always need root+selected value
			{
				string sBookKey = Common.GetHierarchicalSubBookSelection(hidHierarchicalRootBook.Value);
				if (!string.IsNullOrEmpty(sBookKey))
				{
					this.BookKey = sBookKey;
					if (this.OnInternalBookChange != null)
					{
						InternalBookChangeEventArgs ea = new InternalBookChangeEventArgs();
						ea.BookKey = this.BookKey;
						// The parent is told the new book key and item type so it can follow the
						// change of sub-book.
						ea.ItemType = m_dic.ItemType2;

						//inform parent tab
						OnInternalBookChange.Invoke(this, ea);
					}
				}
			}
		}
	}
}
