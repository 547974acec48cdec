/*
 * Builds the HTML controls of the book list: sub-book rows read from XML, header cells with a sort
 * icon and resize grip, filter cells that host filter user controls, data and link cells, an
 * action popup cell and a hidden-records message row. The Insert, Add and Append helpers write
 * straight into the table or row they receive, while the Get helpers return a new cell for the
 * caller to place. Several helpers share control state: m_bSortArrowAdded limits the sort arrow to
 * one header, AddSubBooks updates MaxRows and m_bContainsAccessibleSubBooks, and m_iSkippedRecords
 * feeds the hidden-records text. Many methods catch every exception, trace it or drop it, and
 * return whatever was built up to that point.
 */
using System.Web.UI;
using System;
using System.Data;
using System.Text;

namespace Dorneno.TorraDex 
{
	/// <summary>
	/// Summary description for DornenoBookTable.
	/// </summary>
	public partial class 	DornenoBookTable : System.Web.UI.UserControl
	{
		#region Methods 

		#region private void AddSubBooks(System.Web.UI.HtmlControls.HtmlTable htTable, int iColSpan)
		/// <summary>
		/// Fetches the sub books of BookKey as XML and adds one row per BOOK node the user may
		/// reach. Each row has an image cell and a text cell that spans the remaining iColSpan - 1
		/// columns. A node qualifies if any of these holds: it has bit 32 in BP and its
		/// addable-books XML has child nodes, it has add right, HASCHILDREN is true, it has C
		/// right, the list is attached from the mail client, or the app is in SECONDARY mode. An
		/// exception ends the loop, keeps the rows added so far and is only traced.
		/// </summary>
		private void AddSubBooks(System.Web.UI.HtmlControls.HtmlTable htTable, int iColSpan)
		{
			try
			{
				//JoinNow functionality
				System.Web.UI.HtmlControls.HtmlTableCell htcDataCell;
				System.Web.UI.HtmlControls.HtmlTableRow htr;
				System.Web.UI.HtmlControls.HtmlGenericControl htmlBookContainer;
				//
				string sXML = Dorneno.Utils.JoinNow.JoinNowGlobal.GetBooksAsXML("R",Dorneno.TorraDex.Common.DornenoUser,this.BookKey,m_App, Dorneno.DornenoApp.Item.BooksXmlStyle.SubBooks).ToString();
				if (sXML.Length > 0)
				{
					System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
					xd.LoadXml(sXML);
					// The descendant axis picks BOOK elements at any depth under BOOKS, so nested
					// sub books are listed flat, in document order.
					System.Xml.XmlNodeList xnList = xd.SelectNodes("/BOOKS//BOOK");
					string item_key = string.Empty, text1 = string.Empty;
					bool bBookHasAddRight = false;
					// Books with an empty ITEM_KEY would all get the same row ID, so this flag
					// makes sure only one of them is rendered.
					bool bEmptyKeyBookAdded = false;
					foreach (System.Xml.XmlNode n in xnList)
					{
						if (n != null)
						{
							// MaxRows drops by one for every BOOK node before the rights check, so
							// nodes that end up without a row still use up the budget.
							MaxRows--;
							item_key = Dorneno.EvdaBex.DornenoGlobal.GetAttributeValueFromNode(n,"ITEM_KEY",string.Empty);
							text1 = Dorneno.EvdaBex.DornenoGlobal.GetAttributeValueFromNode(n,"TEXT1",string.Empty);
							// Parses BP as an integer and tests bit value 32; for example, BP 48
							// (32 + 16) passes and BP 16 does not.
							bool bBookHasBP32 = (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Dorneno.EvdaBex.DornenoGlobal.GetAttributeValueFromNode(n,"BP",string.Empty)) & 32) == 32;
							bool bBookHasAddrightForAllusers = false;
							// Only books with that bit trigger a second request (A, AddableBooks),
							// so each such book costs one extra XML call.
							if (bBookHasBP32)
							{
								StringBuilder sXMLaddableBooks = new StringBuilder(); 
								
								sXMLaddableBooks = Dorneno.Utils.JoinNow.JoinNowGlobal.GetBooksAsXML("A", Dorneno.TorraDex.Common.DornenoUser, item_key,m_App, Dorneno.DornenoApp.Item.BooksXmlStyle.AddableBooks); 
				
								if(sXMLaddableBooks.Length > 0)
								{
									System.Xml.XmlDocument xdaddable = new System.Xml.XmlDocument();
									xdaddable.LoadXml(sXMLaddableBooks.ToString());
									bBookHasAddrightForAllusers =  xdaddable.ChildNodes.Count > 0;
								}
							}
							// The node's own add right also decides the image, the new-item click
							// handler and whether the row itself is clickable.
							bBookHasAddRight = Dorneno.Utils.JoinNow.JoinNowGlobal.BookHasRights(n, "A");
							if (bBookHasAddrightForAllusers || bBookHasAddRight || Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Dorneno.EvdaBex.DornenoGlobal.GetAttributeValueFromNode(n,"HASCHILDREN","0")) || Dorneno.Utils.JoinNow.JoinNowGlobal.BookHasRights(n,"C") || m_bAttachFromMailClient || m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.SECONDARY)
							{
								m_bContainsAccessibleSubBooks = true;
								htr = new System.Web.UI.HtmlControls.HtmlTableRow();
								//a sub book without item key is added only once
								if (!String.IsNullOrEmpty(item_key) || !bEmptyKeyBookAdded)
								{
									if (String.IsNullOrEmpty(item_key))
									{
										bEmptyKeyBookAdded = true;
									}
									System.Diagnostics.Trace.WriteLine("Generating... R_SUBBOOK_" + item_key);
									// The row ID carries the item key, so HasRow and client
									// scripts can locate the row; two nodes with the same key give
									// two rows with the same ID.
									htr.ID = "R_SUBBOOK_" + item_key;
									htr.Attributes.Add("class",ListDataRowCssClass);
									htcDataCell = new System.Web.UI.HtmlControls.HtmlTableCell();
									htcDataCell.Style.Add(HtmlTextWriterStyle.VerticalAlign, "middle");
									htcDataCell.Style[HtmlTextWriterStyle.Width] = OPENFILECELLWIDTH;
									htmlBookContainer = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
									htmlBookContainer.Attributes.Add("class", "subbooklist");
									// The image kind comes from the current book's ItemType, not
									// the sub book's, so all sub-book rows of one table differ
									// only by their add right.
									System.Web.UI.HtmlControls.HtmlImage imgBookImage = GetItemImage(m_Book.ItemType, bBookHasAddRight);

									// Clicking the image opens the new-item script for item_key
									// only when the user may add items and has add right on this
									// book.
									if (m_App.User.JoinNowAllowToAddNewItem & bBookHasAddRight)
									{
										JoinNow.Entities.JoinNowNewItemData d = new JoinNow.Entities.JoinNowNewItemData();
										d.Itemkey = item_key;
										d.ItemType = m_Book.ItemType2;
										d.Title = m_App.LoadString("JOINNOWNEWITEM");
										
										// In ADDRESS or JOINNOW app types, and only in MASTER
										// mode, the new item starts with the LoadAddress task.
										if (m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.ADDRESS || m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.JOINNOW)
										{
											if (m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.MASTER) 
											{
												d.TaskId = "LoadAddress";
												d.AddressCount = -1;	//this will cause the server to always generate new datasets, so record increment numbering is always correct
											}
										}

										string sJoinNowJavascript = Dorneno.Utils.JoinNow.JoinNowGlobal.GetNewItemScript(d);
										imgBookImage.Attributes.Add("onclick",sJoinNowJavascript);
									}

									htmlBookContainer.Controls.Add(imgBookImage);
									htcDataCell.Controls.Add(htmlBookContainer);
									htr.Cells.Add(htcDataCell);
									
									htcDataCell = new System.Web.UI.HtmlControls.HtmlTableCell();
									htcDataCell.ColSpan = iColSpan - 1;	//Decreasing by one because a spacer is added next to the first sub book column 
									htmlBookContainer = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
									htmlBookContainer.Style[HtmlTextWriterStyle.TextAlign] = "left";
									// InnerText encodes the book title, so any markup in TEXT1
									// shows as literal text.
									htmlBookContainer.InnerText = text1;
									htmlBookContainer.Style.Add("min-width", "100%");
									htcDataCell.Controls.Add(htmlBookContainer);
									if (m_App.User.JoinNowAllowToAddNewItem & bBookHasAddRight)
									{
										htcDataCell.Attributes.Add("onclick","javascript:ShowJoinNowItemList('" +item_key +"');");
									}
									htr.Cells.Add(htcDataCell);
									// Both hover handlers pass the normal row class together with
									// the highlight and checked class names, so rowMouseOver can
									// switch between these styles.
									htr.Attributes.Add("onmouseover","rowMouseOver(event, this, true," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(ListDataRowCssClass) + ",'decosbooktablehighlight','decosbooktablechecked','decosbooktablecheckedhighlight')");
									htr.Attributes.Add("onmouseout","rowMouseOver(event, this, false," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(ListDataRowCssClass) + ",'decosbooktablehighlight','decosbooktablechecked','decosbooktablecheckedhighlight')");

									// The whole row opens the item list in SECONDARY mode or when
									// the book lacks add right. Outside SECONDARY mode, a book
									// with add right gets the handler only on its text cell, and
									// only if the user may add items.
									if (m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.SECONDARY || !bBookHasAddRight) //JoinNow functionality
									{
										htr.Attributes.Add("onclick","javascript:ShowJoinNowItemList('" +item_key +"');");
									}

									htTable.Rows.Add(htr);
								}
							}
						}
					}
				}
			}
			catch (Exception eX)
			{
				System.Diagnostics.Trace.WriteLine(eX);
			}
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlImage GetItemImage(string sItemType, bool bBookHasAddRight)
		/// <summary>
		/// Returns the image for a sub-book row. For item type CONTAINER (compared
		/// case-insensitively) the file name is m_sItemType plus new or Book, depending on the add
		/// right combined with the user's add permission; any other type uses its own name. Src is
		/// set only when the png exists, so a missing file gives an image without a source. The
		/// tooltip is filled only in the add case, and on an exception the image built so far is
		/// returned.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlImage GetItemImage(string sItemType, bool bBookHasAddRight)
		{
			System.Web.UI.HtmlControls.HtmlImage imgTableHeader = new System.Web.UI.HtmlControls.HtmlImage();

			try
			{
				string sItemTypeImgName = null;
				if (string.Compare(sItemType, "CONTAINER", true) == 0)
				{
					sItemTypeImgName = m_sItemType + (bBookHasAddRight && m_App.User.JoinNowAllowToAddNewItem ? "new" : "Book" );
				}
				else
				{
					sItemTypeImgName = sItemType;
				}

				string sImageName = sItemTypeImgName + ".png";
				string sImagePath = IMAGEDIR + sImageName;

				// The existence check uses the URL built by AssembleURL, while Src gets the plain
				// concatenation of IMAGEDIR and the name.
				if (Common.ImageFileExists(Dorneno.EvdaBex.DornenoGlobal.AssembleURL(IMAGEDIR, sImageName)))
				{
					imgTableHeader.Src = sImagePath;
				}
				imgTableHeader.Attributes.Add("title", Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(bBookHasAddRight && m_App.User.JoinNowAllowToAddNewItem ? m_App.LoadString("JOINNOW_NEWITEM_TOOLTIP") : string.Empty));
			}
			catch (Exception eX)
			{
				System.Diagnostics.Trace.WriteLine(eX);
			}
			return imgTableHeader;
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlTableCell GetCommandPopupControlCell(string sCellId, string sItemDataUrl, string sRowId, System.Data.DataRow drItemData)
		/// <summary>
		/// Builds the action cell of a data row: a drop-down image that calls RenderActionMenu on
		/// click, and a PopupControlExtender that shows a command panel under that image. A null
		/// data row gives an empty td without an ID. For example, sCellId 123 gives cell
		/// R_123_ACTIONS, image IMG_R_123_ACTIONS, panel pnlActionCommands_R_123_ACTIONS and
		/// behavior popupActions_R_123_ACTIONS.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetCommandPopupControlCell(string sCellId, string sItemDataUrl, string sRowId, System.Data.DataRow drItemData)
		{
			System.Web.UI.HtmlControls.HtmlTableCell htmlCell = new System.Web.UI.HtmlControls.HtmlTableCell("td");
			try
			{
				if (drItemData != null)
				{
					htmlCell.ID = "R_" + sCellId + "_ACTIONS";
					htmlCell.Attributes["title"] = m_App.LoadString("SUBTITLE_ACTION");

					System.Web.UI.HtmlControls.HtmlGenericControl imgJn = new System.Web.UI.HtmlControls.HtmlGenericControl("img");
					imgJn.ID = "IMG_" + htmlCell.ID;
					imgJn.Attributes.Add("class", "imgDrop");
					imgJn.Attributes.Add("src", "App_Themes/Dorneno/images/drop@2x.png");

					System.Web.UI.HtmlControls.HtmlGenericControl divJn = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
					divJn.Style[HtmlTextWriterStyle.Width] = OPENFILECELLWIDTH;
					divJn.Controls.Add(imgJn);
					htmlCell.Controls.Add(divJn);
					

					System.Web.UI.HtmlControls.HtmlGenericControl pnl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
					pnl.ID = "pnlActionCommands_" + htmlCell.ID;
					pnl.Attributes.Add("class", "menupendingitemactions");
					pnl.Style[HtmlTextWriterStyle.ZIndex] = "1000";

					// The panel is added to the user control, not to the cell, so it renders
					// outside the table, and its z-index of 1000 keeps it above the rows.
					this.Controls.Add(pnl);

					AjaxControlToolkit.PopupControlExtender popupExtender = new AjaxControlToolkit.PopupControlExtender();
					popupExtender.ID = "popupActions_" + htmlCell.ID;
					popupExtender.BehaviorID = "popupActions_" + htmlCell.ID;

					// The extender links panel and image by their client IDs, and the same
					// BehaviorID goes to RenderActionMenu so the script can reach this extender.
					popupExtender.PopupControlID = pnl.ClientID;
					popupExtender.TargetControlID = imgJn.ClientID;
					if (ShowActionDropdownInDocumentTab)
					{
						popupExtender.Position = AjaxControlToolkit.PopupControlPopupPosition.BottomLeft;
						popupExtender.OffsetX = -2;
						popupExtender.OffsetY = 22;
					}
					else
					{
						popupExtender.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
						popupExtender.OffsetX = -180;
						popupExtender.OffsetY = 10;
					}
					htmlCell.Controls.Add(popupExtender);

					// The document-tab flag is passed to the script as true or false, so the
					// script follows the same layout choice as the popup position above.
					imgJn.Attributes.Add("onclick", "RenderActionMenu(this, '" + sCellId + "', '" + sRowId + "', " + (ShowActionDropdownInDocumentTab ? "true" : "false") + ", '" + popupExtender.BehaviorID + "')");
				}
			}
			catch (Exception eX)
			{
				System.Diagnostics.Trace.Write(eX);
			}
			return htmlCell;
		}
		#endregion


		#region private bool HasRow(System.Web.UI.HtmlControls.HtmlTable htmlTable, string sRowId)
		/// <summary>
		/// Scans the rows one by one and compares each ID case-sensitively; a row with a null ID
		/// matches only a null sRowId.
		/// </summary>
		private bool HasRow(System.Web.UI.HtmlControls.HtmlTable htmlTable, string sRowId)
		{
			foreach (System.Web.UI.HtmlControls.HtmlTableRow r in htmlTable.Rows)
			{
				if (String.Compare(r.ID,sRowId) == 0)
					return true;
			}
			return false;
		}
		#endregion

		#region private void AppendHiddenRecordsText(System.Web.UI.HtmlControls.HtmlTable ht)
		/// <summary>
		/// Always appends two rows: a spacer row with one cell holding a non-breaking space, then a
		/// message row whose single cell spans as many columns as the table's first row has cells.
		/// When no records were skipped, the message cell stays empty. On an empty table the spacer
		/// row becomes the first row, so the span is 1.
		/// </summary>
		private void AppendHiddenRecordsText(System.Web.UI.HtmlControls.HtmlTable ht)
		{
			string sHiddenRecordsMessage = string.Empty;

			if (m_iSkippedRecords > 0) 
			{
				// The relation-type text is used only when a relation type is set and the list is
				// not shown in the link screen.
				if (ItemRelType.Length == 0 || ShowInLinkScreen)
				{
					string sBaseResource = "HIDDENITEMSMESSAGE";
					// With required right C the read-only texts are used, in the singular form for
					// exactly one record; otherwise one general text serves any count.
					if (string.Compare(RequiredRight, "C") == 0) 
					{
						sBaseResource = m_iSkippedRecords == 1 ? "HIDDENITEMSMESSAGE_READONLY1": "HIDDENITEMSMESSAGE_READONLY";
					}
					sHiddenRecordsMessage = m_App.LoadString(sBaseResource);	//Hidden records message without Relation type
				}
				else
				{
					sHiddenRecordsMessage = m_App.LoadString("HIDDENRELITEMSMESSAGE");	//Hidden records message when Relation type is selected
				}
				// The %1 placeholder becomes the count; for example, 3 skipped records turn %1
				// into 3.
				sHiddenRecordsMessage = sHiddenRecordsMessage.Replace("%1",m_iSkippedRecords.ToString());
			}
			System.Web.UI.HtmlControls.HtmlTableRow hitr = new System.Web.UI.HtmlControls.HtmlTableRow();
			System.Web.UI.HtmlControls.HtmlTableCell htdc = new System.Web.UI.HtmlControls.HtmlTableCell();
			htdc.InnerHtml = "&nbsp;";
			htdc.Attributes.Add("class","LabelStyleBlack");
			hitr.Controls.Add(htdc);
			ht.Controls.Add(hitr);

			hitr = new System.Web.UI.HtmlControls.HtmlTableRow();
			htdc = new System.Web.UI.HtmlControls.HtmlTableCell();
			htdc.ColSpan = ht.Rows[0].Cells.Count;
			htdc.InnerText = sHiddenRecordsMessage;	//Hidden items message
			htdc.Attributes.Add("class","LabelStyleBlack");
			hitr.Controls.Add(htdc);
			ht.Controls.Add(hitr);
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlGenericControl InsertTextIntoCell(...) {

		/// <summary>
		/// Fills a data cell with a div that holds the field's HTML from TableCellInnerHtml, sets
		/// the width on both div and cell, and returns the div. Archive mode takes precedence over
		/// display mode for the CSS class, and in D53 and JoinNow modes no class is set. That
		/// class, or its absence, is passed on to TableCellInnerHtml. In pending-item lists, TEXT7
		/// may be replaced by an action code derived from TEXT7 and TEXT9, and TEXT9 shows a
		/// formatted reference built from the title and ITEM_KEY.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlGenericControl InsertTextIntoCell(Dorneno.EvdaBex.DornenoField dfField, 
		System.Data.DataRow dr, int iColIndex, System.Web.UI.HtmlControls.HtmlTableCell htcDataCell, bool bDisableDMDRow)
		{
			System.Web.UI.HtmlControls.HtmlGenericControl htmlCellDiv = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
			htmlCellDiv.Attributes.Add("id", "DIV" + htcDataCell.ID);
			if (m_App.User.Mode == Dorneno.EvdaBex.DornenoUser.UserMode.Archive)
			{
				htmlCellDiv.Attributes["class"] = "decosbooktablecelltextarchived";
			}
            else if (this.DisplayMode != DornenoBookTable.ListDisplayMode.D53 && this.DisplayMode != DornenoBookTable.ListDisplayMode.JoinNow)
			{
				htmlCellDiv.Attributes["class"] = "decosbooktablecelltext";
			}
			// FormatFieldWidth fills the %1 of the pattern, so one string serves as the div style
			// and as the cell width.
			string sWidth = this.FormatFieldWidth(dfField, "width: %1");
			
			this.SetTableCellWidth(htcDataCell, sWidth, TableCellType.DataCell);
			
			if (dfField.IsRightAligned)
			{
				htmlCellDiv.Attributes.Add("style", sWidth+ "; text-align: right");
			}
			else
			{
				htmlCellDiv.Attributes.Add("style", sWidth);
			}

			string stitle = string.Empty;
			// The title comes back through the out parameter and later becomes the div tooltip.
			string sInnerHtml =  TableCellInnerHtml(m_App, dfField, dr, iColIndex, htmlCellDiv.Attributes["class"], out stitle, false);

			if(this.PendingItemsList || this.PendingItemListInDashboard)
			{
				if(dfField != null && dr != null)
				{
					if(String.Compare(dfField.Field, "TEXT7", true) == 0)
					{
						string svalue = this.GetZTCActionCode(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]), Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT9"]));
						if(!string.IsNullOrEmpty(svalue))
						{
							sInnerHtml = svalue;
						}
					}
					else if(String.Compare(dfField.Field, "TEXT9", true) == 0)
					{
						stitle = this.GetFormattedActItemReference(stitle, Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
						// Either branch shows the formatted reference: empty content takes it
						// directly, and replacing a whole string by the reference also yields the
						// reference.
						sInnerHtml = string.IsNullOrEmpty(sInnerHtml) ? stitle : sInnerHtml.Replace(sInnerHtml, stitle);
					}
				}
			}			

			htmlCellDiv.InnerHtml = sInnerHtml;

			if (Dorneno.DornenoApp.App.ItemFieldType(dfField.Field) == Dorneno.DornenoApp.App.FieldType.Boolean)
			{
				htmlCellDiv.Attributes.Add("align", "center");
			}
			if (bDisableDMDRow)
			{
				// The disabled-document note is added after the pending-list changes, so it
				// appears in the tooltip of every field of such a row.
				stitle = stitle + " - " + m_App.LoadString("JOINNOW_DISABLE_DMDOCUMENT_MSG");
			}
			htmlCellDiv.Attributes.Add("title",System.Web.HttpUtility.HtmlDecode(stitle));
			if (m_bIsTabletApp)
			{
				htcDataCell.Attributes.Add("class", "decosbooktablecell");
			}
			htcDataCell.Controls.Add(htmlCellDiv);
			return htmlCellDiv;
		}
		#endregion
 
		#region private void InsertBookLinkIntoCell(...) {
		/// <summary>
		/// Renders a field as a clickable link div whose onclick runs CANCELBUBBLE followed by
		/// BookLinkURL, with %1 set to sItemKey and %2 set to a type. The type is m_dic.ItemKey
		/// when that key is a root container, otherwise Book.ItemType2, and TABLECON when the key
		/// is TABLEMENU. A null data row gives an empty div with no click handler.
		/// </summary>
		private void InsertBookLinkIntoCell(Dorneno.EvdaBex.DornenoField dfField, System.Data.DataRow dr, int iColIndex, System.Web.UI.HtmlControls.HtmlTableCell htcDataCell, string sItemKey)
		{
			System.Web.UI.HtmlControls.HtmlGenericControl htmlCellDiv = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
			htmlCellDiv.Attributes.Add("id", "DIV" + htcDataCell.ID);
			htmlCellDiv.Attributes["class"] = "decosbooktablecelllink";
			string sInnerHtml = string.Empty;
			if (dr != null )
			{
				string stitle;
				sInnerHtml = TableCellInnerHtml(m_App, dfField, dr, iColIndex, htmlCellDiv.Attributes["class"], out stitle, false);
				htmlCellDiv.Attributes.Add("title", stitle);

				string sType = string.Empty;
				string sContainerKey = m_dic.ItemKey;
				if(m_App.Item.IsRootContainer(sContainerKey))
				{
					sType = sContainerKey;
				}
				else
				{
					sType = Book.ItemType2;
				}
				if(sContainerKey == "TABLEMENU")
				{
					sType = "TABLECON";
				}
				string sURL = BookLinkURL.Replace("%1", sItemKey).Replace("%2", sType); 
				htmlCellDiv.Attributes.Add("onclick", CANCELBUBBLE + sURL);
			}
			string sWidth = this.FormatFieldWidth(dfField, "width: %1");
			htmlCellDiv.Attributes.Add("style", sWidth);
			this.SetTableCellWidth(htcDataCell, sWidth, TableCellType.DataCell);
			
			// Setting the same attribute key again replaces the title from TableCellInnerHtml, so
			// the tooltip becomes the cell content, decoded and then attribute-encoded.
			htmlCellDiv.Attributes.Add("title", Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(System.Web.HttpUtility.HtmlDecode(sInnerHtml)));
			htmlCellDiv.InnerHtml = sInnerHtml;
			if (m_bIsTabletApp)
			{
				htcDataCell.Attributes.Add("class", "decosbooktablecell");
			}
			htcDataCell.Controls.Add(htmlCellDiv);
		}

		#endregion

		#region private string ConvertItemAppliesTo(string sText)
		/// <summary>
		/// Turns a pipe-separated list into a semicolon-separated one and trims one leading and one
		/// trailing separator. For example, |A|B| becomes A;B, and a single pipe becomes an empty
		/// string. A null input throws, because Replace runs before the try block.
		/// </summary>
		private static string ConvertItemAppliesTo(string sText)
		{
			string sResult = sText.Replace('|',';');
			try
			{
				if (sResult.StartsWith(";")) 
					sResult = sResult.Substring(1);
				if (sResult.EndsWith(";"))
					sResult = sResult.Substring(0,sResult.Length-1);
			}
			catch{
			}
			return sResult;
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlEmptyCell(string sCellId, string sCellType, string sWidth)
		/// <summary>
		/// Shorthand for a cell without text; passing null text skips all text styling in
		/// GetHtmlTableCell.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlEmptyCell(string sCellID, string sCellType, string sWidth)
		{
			return GetHtmlTableCell(sCellID, sCellType, sWidth, null);
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlTableCell(string sCellId, string sCellType, string sWidth, string sInnerText)
		/// <summary>
		/// Same as the five-argument overload, but with no text alignment.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlTableCell(string sCellID, string sCellType, string sWidth, string sInnerText)
		{
			return GetHtmlTableCell(sCellID, sCellType, sWidth, sInnerText, string.Empty);
		}

		/// <summary>
		/// Builds a td or th, as given by sCellType, with an inner div of width sWidth. The cell
		/// itself also gets that width and zero right padding when NonScrollingHeader is set, for
		/// IDs that start with TDROLE, for H_ACTIONS and F_OPENFILE, and for th cells that carry
		/// text. For IDs starting with HP_ the div gets its own ID; for example, HP_42 gives
		/// DIVR_42_BOOKNAME. A null sCellID throws at StartsWith, and the catch then returns the
		/// bare cell without its div.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlTableCell(string sCellID, string sCellType, string sWidth, string sInnerText, string sTextAlign)
		{
			System.Web.UI.HtmlControls.HtmlTableCell cell = new System.Web.UI.HtmlControls.HtmlTableCell(sCellType);
			try
			{
				System.Web.UI.HtmlControls.HtmlGenericControl divCell = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
				cell.ID = sCellID;
				divCell.Style[HtmlTextWriterStyle.Width] = sWidth;
				if (String.Compare(sCellType,"td",true) == 0)
				{
					divCell.Attributes["class"] = "decosbooktablecelltext";
				}

				bool bIgnoreTableSettings = (sCellID.StartsWith("TDROLE") || 
					string.Compare(sCellID, "H_ACTIONS", true) == 0 ||
					string.Compare(sCellID, "F_OPENFILE", true) == 0);

				// Any non-null text turns on single-line clipping with an ellipsis and a matching
				// tooltip; null leaves the div unstyled.
				if (sInnerText != null)	
				{	
					divCell.Style[HtmlTextWriterStyle.Overflow] = "hidden";
					divCell.Style[HtmlTextWriterStyle.WhiteSpace] = "nowrap";
					divCell.Style[HtmlTextWriterStyle.TextOverflow] = "ellipsis";
					if (sTextAlign.Length > 0)
					{
						divCell.Style[HtmlTextWriterStyle.TextAlign] = sTextAlign;
					}
					divCell.InnerText = sInnerText;
					divCell.Attributes.Add("title",Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(sInnerText));
					if (string.Compare(sCellType, "th", true) == 0)
					{
						bIgnoreTableSettings = true;
                        cell.Style[HtmlTextWriterStyle.VerticalAlign] = "middle";
                    }
				}
				// Automatic merge items get white, bold text in every cell built here.
				if(this.IsAutomaticMergeItem)
				{
					divCell.Style[HtmlTextWriterStyle.Color] = "White";
					divCell.Style[HtmlTextWriterStyle.FontWeight] = "bold";
				}
				
				if (this.NonScrollingHeader | bIgnoreTableSettings)
				{
					cell.Style[HtmlTextWriterStyle.Width] = sWidth;
					cell.Style[HtmlTextWriterStyle.PaddingRight] = "0px";
				}

				if (sCellID.StartsWith("HP_"))
				{
					divCell.Attributes["id"] = "DIVR_" + sCellID.Replace("HP_", string.Empty) + "_BOOKNAME";
				}
				cell.Controls.Add(divCell);
			}
			catch
			{
			}

			return cell;
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlClearFilterCell()
		/// <summary>
		/// With an active filter, returns a th with ID H_CLEARFILTER holding a LinkButton,
		/// btn_CLEARFILTER, that has a tooltip and CSS class but no text. Otherwise it returns an
		/// empty th with ID F_CR at the current-record width. Errors are traced, and the cell built
		/// so far is returned.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlClearFilterCell()
		{
			System.Web.UI.HtmlControls.HtmlTableCell htHeaderCell = new System.Web.UI.HtmlControls.HtmlTableCell("th");
			try
			{
				if (FilterActive)
				{
					System.Web.UI.HtmlControls.HtmlGenericControl divCurRec = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
					divCurRec.Style[HtmlTextWriterStyle.Width] = BUTTONCELLWIDTH;
					htHeaderCell.Style[HtmlTextWriterStyle.Width] = BUTTONCELLWIDTH;
                    
                    System.Web.UI.WebControls.LinkButton btnCLRFLTR = new System.Web.UI.WebControls.LinkButton();
                    

                    htHeaderCell.ID = "H_CLEARFILTER";
					btnCLRFLTR.ID = "btn_CLEARFILTER";
					btnCLRFLTR.ToolTip = m_App.LoadString("LIST_CLEARFILTER");
					btnCLRFLTR.Attributes.Add("class", "booktableclearfilter");
					
					divCurRec.Style[HtmlTextWriterStyle.TextAlign] = "center";
					htHeaderCell.Style[HtmlTextWriterStyle.VerticalAlign] = "middle";
					htHeaderCell.Style[HtmlTextWriterStyle.BackgroundColor] = "#E9EFF1";
					divCurRec.Controls.Add(btnCLRFLTR);
					htHeaderCell.Controls.Add(divCurRec);
				}
				else
				{
					htHeaderCell = GetHtmlEmptyCell("F_CR", "th", CURRENTRECORDCELLWIDTH);
				}
			}
			catch(Exception eX)
			{
				System.Diagnostics.Trace.WriteLine(eX);
			}

			return htHeaderCell;
		}
		#endregion

		#region private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlHeaderCell(Dorneno.EvdaBex.DornenoField dfField)
		/// <summary>
		/// Builds the th H_&lt;field&gt;, which holds a one-row inner table. The first inner cell
		/// has the clipped description link and, for the first sorted column only, a sort arrow.
		/// When ResizeColumns is on and the field is not ACTIVITYDUEDAYS, a second cell holds a
		/// 10px resize grip named RESIZE_&lt;iCol&gt;. Once the arrow is placed m_bSortArrowAdded
		/// is set, so later header cells get no arrow while the flag stays set. Exceptions are
		/// swallowed, and the cell built so far is returned.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlTableCell GetHtmlHeaderCell(Dorneno.EvdaBex.DornenoField dfField, int iCol)
		{
			System.Web.UI.HtmlControls.HtmlTableCell htHeaderCell = new System.Web.UI.HtmlControls.HtmlTableCell("th");
			try
			{
				htHeaderCell.ID = "H_" + dfField.Field;
				
				System.Web.UI.HtmlControls.HtmlTable hTablecolresize = new System.Web.UI.HtmlControls.HtmlTable();
				hTablecolresize.CellPadding = 0;
				hTablecolresize.CellSpacing = 0;
				hTablecolresize.Border = 0;
				hTablecolresize.Width = "100%";
				System.Web.UI.HtmlControls.HtmlTableRow hRow = new System.Web.UI.HtmlControls.HtmlTableRow();
				System.Web.UI.HtmlControls.HtmlTableCell hcell = new System.Web.UI.HtmlControls.HtmlTableCell();

				System.Web.UI.HtmlControls.HtmlGenericControl hdiv = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
				hdiv.ID = "HDESC_" + dfField.Field;
				hdiv.Style[HtmlTextWriterStyle.Overflow] = "hidden";
				hdiv.Style[HtmlTextWriterStyle.TextOverflow] = "ellipsis";
				hdiv.Style[HtmlTextWriterStyle.WhiteSpace] = "nowrap";
				hdiv.Style[HtmlTextWriterStyle.TextAlign] = "left";

				string sWidth;
				// CalcFieldWidth supplies the one width string used for both the description div
				// and the header cell.
				CalcFieldWidth(dfField,  out sWidth);
				
				
				hdiv.Style[HtmlTextWriterStyle.Width] = sWidth;

				SetTableCellWidth(htHeaderCell, sWidth, TableCellType.HeaderCell);

				System.Web.UI.WebControls.LinkButton lnkDescription = new System.Web.UI.WebControls.LinkButton();
				lnkDescription.ID = "HEADER_" + dfField.Field;

				string sText = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dfField.Description);
				// An ACTIVITYDUEDAYS column without a description falls back to a resource title.
				if (sText.Length == 0 && String.Compare(dfField.Field, ACTIVITYDUEDAYS) == 0)
				{
					sText = m_App.LoadString("PENDINGITEMLIST_RES_HEADERTITLE");
				}
				// The text is HTML-encoded for the link body and attribute-encoded for the
				// tooltip; the trailing non-breaking space separates it from the sort arrow added
				// after it.
				lnkDescription.Text = Server.HtmlEncode(sText) + "&nbsp;";
				lnkDescription.ToolTip = Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(sText);
				lnkDescription.Style[HtmlTextWriterStyle.TextDecoration] = "none";
				
				hdiv.Controls.Add(lnkDescription);
				hcell = new System.Web.UI.HtmlControls.HtmlTableCell();

				string sImageASC = "~/images/HandlerUI/asc@2x.png";
				string sImageDESC = "~/images/HandlerUI/desc@2x.png";

				//Create a sort icon for the first sorted column
				if (!m_bSortArrowAdded && this.IsFirstSortColumn(dfField.Field))
				{
					System.Web.UI.WebControls.Image imgSort = new System.Web.UI.WebControls.Image();
					imgSort.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
					m_bSortArrowAdded = true;
					
	                // The arrow points down for a descending sort and up otherwise.
	                if (SortDescending) 
					{
						imgSort.ImageUrl  = sImageDESC;
					} 
					else 
					{
						imgSort.ImageUrl = sImageASC;
					}
					imgSort.CssClass = "decosbooktablesorticon";
					hdiv.Controls.Add(imgSort);		//Add icon to the header cell

				}

				hcell.Controls.Add(hdiv);
				hRow.Cells.Add(hcell);

				if(this.ResizeColumns && string.Compare(dfField.Field, ACTIVITYDUEDAYS) != 0)
				{
					hcell = new System.Web.UI.HtmlControls.HtmlTableCell();
					System.Web.UI.LiteralControl lc = new System.Web.UI.LiteralControl("<div style='height:100%;width:10px;cursor:w-resize;overflow:hidden;' name='RESIZE_" + iCol.ToString() + "'>&nbsp;</div>");
					hcell.Controls.Add(lc);
					hRow.Cells.Add(hcell);
				}
				if (this.ResizeColumns || !Common.BrowserIsWebkit)
				{
					htHeaderCell.Style[HtmlTextWriterStyle.PaddingRight] = "0px";
				}

				hTablecolresize.Rows.Add(hRow);
				htHeaderCell.Controls.Add(hTablecolresize);

			}
			catch
			{
			}

			return htHeaderCell;
		}
		#endregion

		#region private void InsertHtmlFilterCell(System.Web.UI.HtmlControls.HtmlTableRow htr, Dorneno.EvdaBex.DornenoField dfField, int iCol)
		/// <summary>
		/// Appends to htr a th F_&lt;field&gt; holding a DornenoFilterField control set up for this
		/// field. The control is prefilled from FilterConditions at the field's position in
		/// FilterFields, where ADRCOMPANY is looked up as A.COMPANY. In ResizeColumns or D53 mode,
		/// fields other than ACTIVITYDUEDAYS have the control wrapped in a resize table. Errors are
		/// traced, and the row may then lack this cell.
		/// </summary>
		private void InsertHtmlFilterCell(System.Web.UI.HtmlControls.HtmlTableRow htr, Dorneno.EvdaBex.DornenoField dfField, int iCol, bool bExternalNonSearchableField)
		{
			System.Web.UI.HtmlControls.HtmlTableCell hcell = new System.Web.UI.HtmlControls.HtmlTableCell("th");
			try
			{
				string sWidth;
				CalcFieldWidth(dfField,  out sWidth);
				SetTableCellWidth(hcell, sWidth, TableCellType.HeaderCell);

				EditFormControls.DornenoFilterField filterCtrl = CommonShared.InitWaplUserControl<EditFormControls.DornenoFilterField>(Page);
				filterCtrl.ID = dfField.Field + "_DFF";
				filterCtrl.ContainerItem = m_dic;
				filterCtrl.DornenoField = dfField;
				// For CDECISION lists, the BOOKNAME filter is titled with the decision-type text.
				if (string.Compare(dfField.Field, "BOOKNAME", true) == 0 && string.Compare(this.ItemType, "CDECISION", true) == 0)
				{
					filterCtrl.HeaderText = Dorneno.EvdaBex.DornenoGlobal.FirstUpper(m_dic.Application.LoadString("DECISION_TYPE"));
				}
				
				if (sWidth.EndsWith("ex"))
				{
					// An ex width becomes a number equal to the value times 6 plus 48; for
					// example, 20ex becomes 168, which gets px appended below. Other widths pass
					// on unchanged.
					sWidth = ((Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(sWidth.Substring(0, sWidth.Length - 2)) * 6) + 48).ToString();
				}

				filterCtrl.SetFieldWidth(sWidth, ResizeColumns);
				filterCtrl.MandatoryMessage = m_sMandatoryMessage;
				filterCtrl.ContentIsExternal = this.ContentIsExternal;
				filterCtrl.ExternalNonSearchableField = bExternalNonSearchableField;
				filterCtrl.EditFormDisplayMode = this.EditFormDisplayMode;
				
				// IndexOf returns -1 when no filter is stored for the field, and FilterText is
				// then left unset.
				int iIndex = FilterFields.IndexOf(string.Compare(dfField.Field, "ADRCOMPANY", true) == 0 ? "A.COMPANY" : dfField.Field);
				if(iIndex >= 0)
				{
					filterCtrl.FilterText = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(FilterConditions[iIndex]);
				}

				hcell.ID = "F_" + dfField.Field;
                hcell.VAlign = "middle";
				// ACTIVITYDUEDAYS always gets a fixed 85px cell, with an 80px control in the
				// tablet app, and it never gets a resize wrapper.
				if(String.Compare(dfField.Field, ACTIVITYDUEDAYS) == 0)
				{
					if(m_bIsTabletApp)
					{
						filterCtrl.SetFieldWidth("80px", false);
					}
					hcell.Width = "85px";
					hcell.Style[HtmlTextWriterStyle.Width] = "85px";
					hcell.Style[HtmlTextWriterStyle.PaddingRight] = "0px";
				}
				else
				{
					// Widths that end in x, such as px, are kept as they are, and bare numbers get
					// px; for example, 168 becomes 168px.
					hcell.Width = sWidth.EndsWith("x") ? sWidth : sWidth + "px";
				}

				if (ResizeColumns || this.DisplayMode == ListDisplayMode.D53)
				{
					if (String.Compare(dfField.Field, ACTIVITYDUEDAYS) != 0)
					{
						System.Web.UI.HtmlControls.HtmlTable hTablecolresize = GetTableHeaderResizeControl(iCol, filterCtrl, hcell.Style[HtmlTextWriterStyle.Width], null, false);
						hcell.Controls.Add(hTablecolresize);
						hcell.Style[HtmlTextWriterStyle.PaddingRight] = "0px";
					}
					else {
						hcell.Controls.Add(filterCtrl); }

				} else { hcell.Controls.Add(filterCtrl); }
				

				htr.Cells.Add(hcell);
			}
			catch(Exception eX)
			{
				System.Diagnostics.Trace.WriteLine(eX);
			}
		}

		/// <summary>
		/// Wraps content in a one-row table of the given width. The first cell holds htcHeaderCell
		/// when bUseHeaderCell is set and cntContent otherwise. The second cell holds a colresize
		/// div whose name and id are both RESIZE_&lt;iCol&gt; in single quotes; for example, iCol 3
		/// gives name='RESIZE_3' and id='RESIZE_3'.
		/// </summary>
		private static System.Web.UI.HtmlControls.HtmlTable GetTableHeaderResizeControl(int iCol, Control cntContent, string sParentCellWidth, System.Web.UI.HtmlControls.HtmlGenericControl htcHeaderCell, bool bUseHeaderCell)
		{
			System.Web.UI.HtmlControls.HtmlTable htTablecolresize = new System.Web.UI.HtmlControls.HtmlTable();
			htTablecolresize.CellPadding = 0;
			htTablecolresize.CellSpacing = 0;
			htTablecolresize.Border = 0;
			htTablecolresize.Style[HtmlTextWriterStyle.Width] = sParentCellWidth;
			System.Web.UI.HtmlControls.HtmlTableRow htRow = new System.Web.UI.HtmlControls.HtmlTableRow();
			System.Web.UI.HtmlControls.HtmlTableCell htcell = new System.Web.UI.HtmlControls.HtmlTableCell();
			if (bUseHeaderCell)
			{
				htcell.Controls.Add(htcHeaderCell);
			} 
			else 
			{
				htcell.Controls.Add(cntContent);
			}
			htRow.Cells.Add(htcell);
			htcell = new System.Web.UI.HtmlControls.HtmlTableCell();
			
			string sCtrlName = "'RESIZE_" + iCol + "'";
			System.Web.UI.LiteralControl lc = new System.Web.UI.LiteralControl("<div class='colresize' name=" + sCtrlName + " id=" + sCtrlName + ">&nbsp;</div>");
			htcell.Controls.Add(lc);
			htRow.Cells.Add(htcell);
			htTablecolresize.Rows.Add(htRow);
			return htTablecolresize;
		}
		#endregion

		#region private string GetOpenFileIconUrl(string sItemType, int iFileCount)
		/// <summary>
		/// Gets the list icon url or the list with file icon url
		/// </summary>
		/// <param name="sItemType">Item type to be used to determine the icon url</param>
		/// <param name="iFileCount">File count of the folder, to determine whether to show the icon with file</param>
		/// <returns>The icon url</returns>
		private string GetOpenFileIconUrl(string sItemType, int iFileCount)
		{
			// Stays empty for item types that are neither custom nor listed in RootItemTypes, and
			// when an exception occurs.
			string sIconUrl = string.Empty;
			try
			{
				if (m_App.Item.IsCustomItemType(sItemType))
				{
					// For custom types, b_<type>.png and b_Container.png are passed to
					// GetCustomRootItemTypeImageName, together with a file marker when the folder
					// has files.
					sIconUrl = Dorneno.EvdaBex.DornenoGlobal.AssembleURL("images", Dorneno.EvdaBex.DornenoGlobal.GetCustomRootItemTypeImageName("images", "b_" + sItemType.ToLower() + ".png",
				   "b_Container.png", iFileCount > 0 ? "file" : string.Empty));
				}
				else if (m_App.Item.RootItemTypes.IndexOf("|" + sItemType + "|") >= 0)
				{
					//We have an fixed item type
					string sIconName = "list_";
					// Fixed root types are matched between pipes in RootItemTypes and use the
					// list_ or list_file_ prefix with the lowercased type. For example, type Book
					// with 2 files gives list_file_book.png under images.
					if (iFileCount > 0)
					{
						sIconName = "list_file_";
					}
					sIconName = sIconName + sItemType.ToLower() + ".png";
					
					sIconUrl = Dorneno.EvdaBex.DornenoGlobal.AssembleURL("images", sIconName);
				}
			}
			catch (Exception eX)
			{
				System.Diagnostics.Trace.Write(eX);
			}
			return sIconUrl;
		}
		#endregion
		#endregion
	}
}
