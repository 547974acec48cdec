using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;


using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

using static Dorneno.TorraDex.Common;
using Dorneno.TorraDex.EditFormControls;

using Dorneno.Search.Entities;


namespace Dorneno.TorraDex
{
	public partial class DornenoBookTable : System.Web.UI.UserControl
	{
		private void AddHierarchicalDropDownFilterCell(HtmlTableRow htrFilterBar)
		{
			try
			{
				string sSelectedFolderDD = string.Empty;
				if( IsHierarchicalBook )
				{
					HtmlTableCell cell = null;
					System.Web.UI.HtmlControls.HtmlTableCell htmlDropDownHeaderCell = new System.Web.UI.HtmlControls.HtmlTableCell("th");
					htmlDropDownHeaderCell.ID = "F_HC";

					if( ShowHierarchicalBookDropDown )
					{
						if( ExclusiveDocumentRootBook )
						{
							CreateFolderDropDown();
							if( m_dhbFolderDropDowns != null)
							{
								cell = new HtmlTableCell("th");
								cell.ID = "F_HFC";

								// First check if user selected a different folder in the list
								sSelectedFolderDD = DornenoGlobal.ConvertNullAndTrim(((IDictionary)m_dic.DisplayContext)["SelectedExclusiveItemKey"]);
								// The folder the user picked is applied only when the change did
								// not come from the dropdown's own selection event. That way a
								// dropdown-driven change is not overwritten by the earlier stored
								// selection.
								if( (m_bDropdownSelectionChangedEvent == false) && (string.IsNullOrEmpty(sSelectedFolderDD) == false) )
								{
									// User selected another folder. Update the subbook dropdown accordingly
									m_dhbDropDowns.SelectedSubDocBook = DornenoGlobal.ConvertNullAndTrim(((IDictionary)m_dic.DisplayContext)[ "ExclusiveDocumentSubBookName" ]);
									m_sFolderDropDownSelectedBook = sSelectedFolderDD;
									hdnUpdateExclusiveDocBookDropDown.Value = "true";

									// If the key does not resolve to a container, the parent
									// folder book is used instead.
									Dorneno.GaltaNia.IGaltaNiaContainer book = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sSelectedFolderDD, m_App, null) as Dorneno.GaltaNia.IGaltaNiaContainer;
									
									if( book != null )
									{
										m_dhbFolderDropDowns.Book = book;
										// HierarchyPath: the keys of the objects AFTER the root book of the selection path.
										m_dhbFolderDropDowns.HierarchyPath = Book.ExclusiveParentFolderBook.ItemKey + "|" + book.ItemKey;
									}
									else
									{
										m_dhbFolderDropDowns.Book = Book.ExclusiveParentFolderBook;
									}
								}
								else
								{
									m_dhbFolderDropDowns.Book = Book.ExclusiveParentFolderBook;
								}
								m_dhbFolderDropDowns.Visible = true;
								m_dhbFolderDropDowns.ShowSearchButton = true;

								// Resizable layouts wrap the dropdown in a resize control sized to
								// the stored column width. Other layouts add the dropdown
								// directly.
								if((ResizeColumns) || (this.DisplayMode == ListDisplayMode.D53) || (this.DisplayMode == ListDisplayMode.JoinNow) )
								{
									string sFolderDropDownWidth = GetHierachicalBookDropDownWidth("F_HFC");
									cell.Style[HtmlTextWriterStyle.Width] = sFolderDropDownWidth;
									
									// The current cell count is passed as this column's index, so
									// the call has to happen before the cell is added to
									// htrFilterBar.
									HtmlTable tableResizeHier = GetTableHeaderResizeControl(htrFilterBar.Cells.Count, m_dhbFolderDropDowns, sFolderDropDownWidth, null, false);
									cell.Controls.Add(tableResizeHier);
								}
								else
								{
									cell.Controls.Add(m_dhbFolderDropDowns);
								}
								m_dhbFolderDropDowns.HiddenField = "hdnFolderDropDownSel";
								htrFilterBar.Cells.Add(cell);
							}
						}

						// A move needs create rights ("C") on the target subbook, so only books
						// where the user may create are offered.
						if( EditAction.StartsWith("MOVE") )
						{
							m_dhbDropDowns.RequiredRights = "C";
						}
					
						m_dhbDropDowns.ExclusiveDocumentsList = this.ExclusiveDocumentRootBook;
						m_dhbDropDowns.Book = this.Book;
						m_dhbDropDowns.Visible = true;
						m_dhbDropDowns.ShowSearchButton = ShowSearchInHierarchicalBooks;
						// The "selection at top" entry appears only when a filter is active, and
						// for exclusive document books only when unrestricted case document search
						// is on.
						m_dhbDropDowns.AddSelectionAtTop = (FilterActive) && (m_App.Config.UnrestrictedCaseDocumentSearch || (!this.ExclusiveDocumentRootBook));

						if((ResizeColumns) || (this.DisplayMode == ListDisplayMode.D53) || (this.DisplayMode == ListDisplayMode.JoinNow) )
						{
							string sDropDownWidth = GetHierachicalBookDropDownWidth("F_HC");
							htmlDropDownHeaderCell.Style[HtmlTextWriterStyle.Width] = sDropDownWidth;

							HtmlTable tableResizeHier = GetTableHeaderResizeControl(htrFilterBar.Cells.Count, m_dhbDropDowns, sDropDownWidth, null, false);
							htmlDropDownHeaderCell.Controls.Add(tableResizeHier);
						}
						else
						{
							htmlDropDownHeaderCell.Controls.Add(m_dhbDropDowns);
						}
					}
					// The header cell is added even when the dropdown is hidden, so the column
					// count of the filter bar stays the same.
					htrFilterBar.Cells.Add(htmlDropDownHeaderCell);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}




		private string GetHierachicalBookDropDownWidth(string sCellID)
		{
			try
			{
				if( this.ListFields.Count > 0 )
				{
					// The search button changes the width of the dropdown, so it has to be set
					// before FieldWidth is read.
					this.HierarchicalBookDropDowns.ShowSearchButton = !this.ExclusiveDocumentRootBook;
					// One extra width unit is added to the dropdown field width to get the default
					// table width.
					string sTableWd = FieldWidthToCss(this.HierarchicalBookDropDowns.FieldWidth + 1);

					return Common.GetListColumnWidth(this.ClientScriptID, this.ListFields[0].ItemProfileKey, this.ID + "_" + sCellID, sTableWd);
				}
			}
			catch( Exception ex )
			{
				System.Diagnostics.Trace.Write(ex);
			}
			// An empty string means there is no width. That happens when there are no list fields
			// or when an error occurs.
			return string.Empty;
		}




        /// <summary>Is this book hierarchical?</summary>
        private bool IsHierarchicalBook
		{
			get 
			{
				// m_iIsHierarchicalBook is a tri-state cache. A negative value means not yet
				// computed, 0 means no and 1 means yes. While Book is null it stays negative, so
				// it is evaluated again later.
				if(m_iIsHierarchicalBook < 0 && this.Book != null)
				{
					m_iIsHierarchicalBook = 0;
					if( this.Book.CheckBookProperty( Dorneno.DornenoApp.App.BookProperty.SysIsClassificationTreeBook ) ||
						this.Book.CheckBookProperty( Dorneno.DornenoApp.App.BookProperty.SysIsClassificationTree ))
					{
						if(this.HierarchyFilterBook == false)
						{
							//We don't want the Classification tree book drop down 
							//to do the hierarchical filtering as it causes MAJOR problems when combined with the other filtering values
							//causing the parent flags to go wild. We'll just use it to select the subbook from which the user 
							//will be able to select the actual document in the list.
							m_iIsHierarchicalBook = 1;
							if(this.hidHierarchicalRootBook != null)
							{
								this.hidHierarchicalRootBook.Value = this.Book.HierarchicalRootBookKey;
							}
						}
					}

					// For books that are not hierarchical, the hidden root-book field is cleared
					// so no key from an earlier book stays in it.
					if((m_iIsHierarchicalBook == 0) && (this.hidHierarchicalRootBook != null))
					{
						this.hidHierarchicalRootBook.Value = string.Empty;
					}
				}
				return m_iIsHierarchicalBook == 1;
			}
		}



		private DornenoHierarchicalBookDropDowns HierarchicalBookDropDowns
		{
			get 
			{
				//The dropdown carries the book information and we
				//need to set the dropdown once we know the information
				if((this.Book != null) && (m_dhbDropDowns != null) && (m_dhbDropDowns.Book == null))
				{
					m_dhbDropDowns.ExclusiveDocumentsList = this.ExclusiveDocumentRootBook;
					m_dhbDropDowns.Book = this.Book;
					m_dhbDropDowns.AddSelectionAtTop = (this.FilterActive) && (m_App.Config.UnrestrictedCaseDocumentSearch || (!this.ExclusiveDocumentRootBook));
					m_dhbDropDowns.ShowSearchButton = ShowSearchInHierarchicalBooks;
				}
				return m_dhbDropDowns; 
			}
		}

		private void SetTitleInTableCell(System.Web.UI.HtmlControls.HtmlTableCell htc)
		{
			try
			{
				// An empty MideTecUrl gives plain text. Otherwise the title becomes an encoded
				// link.
				if(this.MideTecUrl.Length == 0)
				{
					htc.InnerText = this.Title;
				}
				else
				{
					System.Web.UI.WebControls.HyperLink hlTitle = new HyperLink();
					hlTitle.Target = Common.OpenInNewWindow ? "_blank" : "_self";
					hlTitle.Text = DornenoGlobal.HtmlEncode(this.Title);
					hlTitle.NavigateUrl = this.TitleUrl;
					hlTitle.Attributes.Add("class", "decosbooktabletitle"); //Set in common.css
					hlTitle.Width = Unit.Parse("100%");

					htc.Controls.Add(hlTitle);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}


		
		private void UpdateTableData(System.Web.UI.HtmlControls.HtmlTable htTable, int iPage)
		{
			System.Web.UI.HtmlControls.HtmlTableRow htr;
			System.Web.UI.HtmlControls.HtmlTableCell hcMessage;
			System.Data.DataRow dr;

			// Here a data set with no tables counts as empty. A table with zero rows is caught by
			// the m_iFirstRow check below.
			bool bNoItems = (m_dsData == null) || (m_dsData.Tables == null) || (m_dsData.Tables.Count == 0);

			string strColSpan = GetColumnCount().ToString();
			int iAddedRows = 0;

			if( LoadFullItemDataSet && (!CountFullDataSetCount || ContentIsExternal) )
			{
				// Only full data sets are paged here. Example: page 1 starts at 0, page 4 with
				// MaxRows 25 starts at 75.
				m_iFirstRow = (iPage-1) * this.MaxRows;
			}
			else
			{
				m_iFirstRow = 0;
			}

			//do this even with no rows (to make sure the columns are displayed if no items in book)
			if( bNoItems || (m_iFirstRow >= m_dsData.Tables[0].Rows.Count) )
			{
				if(this.NonScrollingHeader)
				{
					AppendItemToHtmlTable(null, htTable, m_iFirstRow, -1);

					// With a non-scrolling header, the header row added just above is row 0. Its
					// real cell count replaces the computed column count, so the message spans
					// exactly the rendered columns.
					strColSpan = htTable.Rows[0].Cells.Count.ToString();
				}
				else
				{
					htr = new HtmlTableRow();
					hcMessage = new HtmlTableCell("td");
					hcMessage.InnerHtml = "&nbsp;";
					hcMessage.Attributes.Add("colspan", strColSpan);
					htr.Controls.Add(hcMessage);
					htTable.Controls.Add(htr);
				}

				//add the no items message to the bottom of the table
				htr = new HtmlTableRow();
				hcMessage = new HtmlTableCell("td");

				HtmlGenericControl hgcMessage = new HtmlGenericControl(ShowInLinkScreen ? "textarea" : "span");

				hgcMessage.Attributes.Add("class", "noitemsmessage");

				string sNoItemsMessage = this.NoItemsMessageHtml;

				if(ShowInLinkScreen)
				{
					// QuillJS doesn't like line breaks
					sNoItemsMessage = sNoItemsMessage.Replace("\\r\\n", " ");
					
					hgcMessage.Attributes.Add("readonly", "readonly");
				}
				hgcMessage.InnerHtml = sNoItemsMessage;

				if(string.IsNullOrEmpty(m_sNoItemsMessageId) == false)
				{
					hgcMessage.Attributes.Add("DornenoMsgId",m_sNoItemsMessageId);
					// The message turns red only on a postback with a strict filter condition.
					// That marks an empty result caused by the filter rather than by an empty
					// book.
					if( (this.IsPostBack) && (this.m_dic != null) && (m_dic.UseStrictFilterCondition == true))
					{
						hgcMessage.Style.Add(HtmlTextWriterStyle.Color, "Red");
					}
				}

				if (this.ContentIsExternal)
				{
					// Hide dpcTop and dpcBottom
					this.dpcTop.PageCount = 0;
					this.dpcBottom.PageCount = 0;
				}

				if(this.NonScrollingHeader)
				{
					if(this.ExclusiveDocumentRootBook == false)
					{
						hgcMessage.ID = "NOITEMSMESSAGE";
					}
					else
					{
						hgcMessage.ID = "NOITEMSMESSAGEDOCBOOK";
					}
					if(m_bIsTabletApp == false)
					{
						hgcMessage.Style[HtmlTextWriterStyle.Position] = "fixed";
					}
					hgcMessage.Style[HtmlTextWriterStyle.MarginLeft]="1px"; //ASP:Label doesn't have a left margin.
					hgcMessage.Style[HtmlTextWriterStyle.MarginTop]="20px";
				}
				else
				{
					hgcMessage.Style[HtmlTextWriterStyle.MarginLeft]="100px";
				}

				hcMessage.Attributes.Add("colspan", strColSpan);
				hcMessage.Attributes.Add("align", "left");
				hcMessage.Controls.Add(hgcMessage);
				htr.Cells.Add(hcMessage);
				htTable.Rows.Add(htr);

				// If this is not the first time the book is loaded and we are
				// using an external search engine we want to display a line
				// "Did you mean" if we have a correction for the input
				if ((bNoItems) && (this.GlobalFilterActive)
					&&(m_App.Config.UseExternalSearchEngine))
				{
					AddSuggestSimilarRow(htTable, strColSpan);
				}  
			}

			// The list is reset on every render, so AppendWorkflowToHtmlTable collects only the
			// activity keys of the current page.
			m_sWfliItemKeys = string.Empty; 

			if((m_dsData != null) && (m_dsData.Tables.Count > 0))
			{
				bool bFoundKeyCol = (m_dsData.Tables[0].Columns.Contains("ITEM_KEY"));
				StringCollection sc = new StringCollection();
            
				// The loop walks at most MaxRows rows from m_iFirstRow. With a full data set and
				// MaxRows 25, page 3 starts at row 50 and stops before row 75 or the end of the
				// table, whichever comes first. Otherwise m_iFirstRow is 0 because the data set
				// already holds only the current page.
				for(int i = m_iFirstRow ; (bNoItems == false) && (i < m_iFirstRow + this.MaxRows) &&  (i < m_dsData.Tables[0].Rows.Count); i++)
				{
					dr = m_dsData.Tables[0].Rows[i];

					if( string.Compare(this.ItemType, "WORKFLOWINSTANCE") == 0
						&& (ShowInLinkScreen == false) )
					{
						//ovveride column info for workflow lists
						AppendWorkflowToHtmlTable(dr, htTable, i);
					}
					else
					{
						bool bIsProcessed = dr.Table.Columns.Contains("PROCESSED")
											&& DornenoGlobal.ConvertNullToBool(dr["PROCESSED"]);

						bool bShowInList = true;

						if (Dorneno.DornenoApp.Config.IsJoinNow
							&& (m_App.User.CurrentJoinNowAppMode != JoinNow.Entities.JoinNowAppMode.Actor)
							&& bIsProcessed
							&& m_dic.AreHandledItemsReadOnly()
							&& (m_App.User.MayEditProcessedItem == false))
						{
							bShowInList = false;
						}

						// A handled activity in an AB_ACTIVE_ book is hidden but still committed,
						// so it keeps counting toward "Page x of y". It never reaches
						// AppendItemToHtmlTable, so it adds nothing to iAddedRows or to the
						// session key list.
						if(DisplayMode == ListDisplayMode.D53 && bFoundKeyCol && bIsProcessed && BookKey.StartsWith("AB_ACTIVE_"))
						{
							// In the activities book, activities that are handled should not be displayed.
							// They still count as part of the "Page x of y" paging.
							// We need to make them invisible, but still count them. We can achieve this
							// by committing the workflow link instance.
							bShowInList = false;

							IGaltaNiaWFLinkInstance linkInstance = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), m_App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;

							if(linkInstance != null)
							{
								linkInstance.Commit();
							}
						}

						if(bShowInList)
						{
							if (AppendItemToHtmlTable(dr, htTable, iAddedRows))
							{
								if(bFoundKeyCol)
								{
									string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
									sc.Add(sItemKey);
									if(string.Compare(sItemKey, m_sCurrentItemKey) == 0)
									{
										// m_iCurrentItemRow is an index among the rows actually
										// added, not among the data rows. Hidden rows shift it,
										// and that is why it uses iAddedRows and not i.
										m_iCurrentItemRow = iAddedRows;
									}

								}
								// iAddedRows goes up only when AppendItemToHtmlTable reports that
								// it added a row. It feeds the current-row index, the JoinNow
								// empty-row check and the skipped-record count.
								iAddedRows++;
							}
								
							//data row (could be anything so check whats up!)
							if (this.ItemRelType.Length > 0)
							{
								switch(this.ItemType.ToUpper())
								{
									case "ADDRESS" :
										AppendContactsToHtmlTable( dr, htTable);
										break;
									case "TABLECON" :
										if(string.Compare(this.ItemRelType, "CONTACTMAIL2") == 0)
										{
											AppendAddressToHtmlTable( dr, htTable);
										}
										break;
								}
							}
						}
					}
				}

				// In JoinNow mode, a page whose rows were all hidden still gets one empty item
				// row, so the table structure still renders.
				if(Dorneno.DornenoApp.Config.IsJoinNow && (iAddedRows == 0) && !bNoItems)
				{
					// No rows were shown: add an empty row to the table
					AppendItemToHtmlTable(null, htTable, iAddedRows);
				}


				//add sessionvariables
				if(!bNoItems)
				{
					InsertItemKeysInSession(sc);
					CalculateSkippedRecords(iAddedRows, iPage);

					// The tablet app always gets the hidden-records text, even when nothing was
					// skipped.
					if(m_iSkippedRecords > 0 || m_bIsTabletApp)
					{
						AppendHiddenRecordsText(htTable);
					}
				}

				// Check if the external search engine returned a message with the results
				// and add a text accordingly to the table 
				string sEDIMessageWithResult = DornenoGlobal.ConvertNullAndTrim(((IDictionary)m_dic.DisplayContext)["EDIMessageWithResult"]);
				// The external engine's message only appears when results came back. With no rows,
				// the "no items" path handles the page.
				if (ContentIsExternal && sEDIMessageWithResult.Length > 0
					&& m_dsData.Tables[0].Rows.Count > 0)
				{
					htr = new HtmlTableRow();
					hcMessage = new HtmlTableCell("td");

					HtmlGenericControl hgcMessage = new HtmlGenericControl("span");
					hgcMessage.Attributes.Add("class", "noitemsmessage");

					hgcMessage.InnerHtml = sEDIMessageWithResult;

					hcMessage.Attributes.Add("colspan", strColSpan);
					hcMessage.Attributes.Add("align", "left");
					hcMessage.Controls.Add(hgcMessage);
					htr.Cells.Add(hcMessage);
					htTable.Rows.Add(htr);

				}
			}
		}


		/// <summary>
		/// Create a table row that contains the text "Did you mean" followed by a correctly spelled 
		/// search phrase. 
		/// </summary>
		/// <param name="htTable">The list table into which the row should be inserted.</param>
		/// <param name="sColSpan">The number of columns the row should span.</param>
		private void AddSuggestSimilarRow(HtmlTable htTable, string sColSpan)
		{
			try
			{
				HtmlTableRow htr = new HtmlTableRow();
				HtmlTableCell hcMessage = new HtmlTableCell("td");

				Label lblDidYouMean = new Label();
				string searchPhrase = this.GlobalFilterValue;

				SuggestSimilarResult suggestSimilar = m_App.ExternalSearchEngineServiceClient.SuggestSimilar(new SuggestSimilarRequest()
				{
					SearchPhrase = searchPhrase 
				}); 

				// Check if request was succesful and if we got a SuggestSimilarResult
				if ((suggestSimilar != null) && (string.IsNullOrEmpty(suggestSimilar.ErrorDescription))
					 && (!string.IsNullOrEmpty(suggestSimilar.SuggestSimilar)))
				{
					string similarPhrase = suggestSimilar.SuggestSimilar;

					lblDidYouMean.Text = m_App.LoadString("DIDYOUMEAN");
					lblDidYouMean.Attributes.Add("class", "noitemsmessage");

					HyperLink linkSuggestSimilar = new HyperLink();
					// The phrase is JS-quoted for the script call and HTML-encoded for the visible
					// text, so the two encodings stay separate.
					linkSuggestSimilar.NavigateUrl = "javascript:submitGlobalFilterDidYouMeanSuggestion(" + DornenoGlobal.JSEncodeQuoted(similarPhrase) + ")";
					linkSuggestSimilar.Text = DornenoGlobal.HtmlEncode(similarPhrase);
					linkSuggestSimilar.ID ="hlSuggestSimilar";

					
					if(this.NonScrollingHeader)
					{
						lblDidYouMean.ID = "lblDidYouMean";
						if(m_bIsTabletApp == false)
						{
							lblDidYouMean.Style[HtmlTextWriterStyle.Position] = "fixed";
						}
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginLeft]="1px";
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginTop]="40px";
						// The link offset is the label width plus the label's own margin (1 or
						// 100) plus a 20px gap. Width.Value is 0 unless a width is set.
						linkSuggestSimilar.Style[HtmlTextWriterStyle.MarginLeft]= (lblDidYouMean.Width.Value + 1 + 20).ToString() + "px";
					}
					else
					{
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginLeft]="100px";
						linkSuggestSimilar.Style[HtmlTextWriterStyle.MarginLeft]= (lblDidYouMean.Width.Value + 100 + 20).ToString() + "px";

					}

					// If we do it as an inline style then
					// We don't have to invent the wheel to determine where we actually
					// ended up. 
					linkSuggestSimilar.Style[HtmlTextWriterStyle.Position] = lblDidYouMean.Style[HtmlTextWriterStyle.Position];
					linkSuggestSimilar.Style[HtmlTextWriterStyle.MarginTop] = lblDidYouMean.Style[HtmlTextWriterStyle.MarginTop];					
					linkSuggestSimilar.Style[HtmlTextWriterStyle.FontSize]="15px";  
					linkSuggestSimilar.Style[HtmlTextWriterStyle.Color]="#0AA5C3";


					hcMessage.Attributes.Add("colspan", sColSpan);
					hcMessage.Attributes.Add("align", "left");
					hcMessage.Controls.Add(lblDidYouMean);
					hcMessage.Controls.Add(linkSuggestSimilar);

					htr.Cells.Add(hcMessage);
					htTable.Rows.Add(htr);
				}
				else if (!String.IsNullOrEmpty(suggestSimilar.ErrorDescription))
				{
					lblDidYouMean.Text = DornenoGlobal.HtmlEncode(suggestSimilar.ErrorDescription);
					lblDidYouMean.Attributes.Add("class", "noitemsmessage");

					if(this.NonScrollingHeader)
					{
						lblDidYouMean.ID = "lblDidYouMean";
						if(m_bIsTabletApp == false)
						{
							lblDidYouMean.Style[HtmlTextWriterStyle.Position] = "fixed";
						}
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginLeft]="1px"; //ASP:Label doesn't have a left margin.
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginTop]="40px";
					}
					else
					{
						lblDidYouMean.Style[HtmlTextWriterStyle.MarginLeft]="100px";
					}

					hcMessage.Attributes.Add("colspan", sColSpan);
					hcMessage.Attributes.Add("align", "left");
					hcMessage.Controls.Add(lblDidYouMean);
					htr.Cells.Add(hcMessage);
					htTable.Rows.Add(htr);
				}

			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}



        /// <summary>Returns key of the first item on page (or null).</summary>
        public string GetFirstItemKeyOnPage(int iPage)
		{
			try
			{
				// Data is loaded again and rendered into a throwaway table just to find the first
				// item row.
				this.LoadData();

				HtmlTable htTable = new HtmlTable();
				UpdateTableData(htTable, iPage);

				foreach(Control c in htTable.Rows)
				{
					string sID = ((System.Web.UI.HtmlControls.HtmlTableRow)c).ID;
					// Item rows have IDs of the form "R_<itemkey>". The filter row "R_FILTER" is
					// skipped, and the key is returned with the prefix removed. Rows without an
					// ID are skipped.
					if( (sID != null) && sID.StartsWith("R_") && (string.Compare(sID, "R_FILTER") != 0))
						return sID.Substring(2);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return null;
		}


		/// <summary>
        /// Creates a list and appends it to the WpHtmlTable
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="htTable"></param>
		private void AppendAddressToHtmlTable(DataRow dr, HtmlTable htTable)
		{
			if(this.ShowInLinkScreen)
			{
				return;
			}
			if(AppStatus.GetShowAddresses(m_dic.ItemKey))
			{
				DornenoLinkItemGrid waplLinkItemGrid = CommonShared.InitWaplUserControl<DornenoLinkItemGrid>(this.Page);
				waplLinkItemGrid.RelItemKey = m_dic.ItemKey;
				waplLinkItemGrid.MainItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				waplLinkItemGrid.MayLink = m_dic.Rights.MayEdit;
				waplLinkItemGrid.MainItemType = "TABLECON";
				waplLinkItemGrid.RelItemType = "ADDRESS";
				// %1 and %2 are placeholders that the grid fills in for each checkbox.
				waplLinkItemGrid.OnCheckboxClick = "addressCheckboxClick(this, this.checked," + DornenoGlobal.JSEncodeQuoted(waplLinkItemGrid.MainItemKey) + ",'%1','%2')";
		
				if(waplLinkItemGrid.Show)
				{
					HtmlTableRow htr = new HtmlTableRow();
					HtmlTableCell htc = new HtmlTableCell("td");
					htc.Attributes.Add("colspan", GetColumnCount().ToString());
					htc.Controls.Add(waplLinkItemGrid);
					htr.Cells.Add(htc);
					htTable.Rows.Add(htr);
				}
			}
		}


		private void CalculateSkippedRecords(int iRowsAdded, int iPage)
		{
			// Container, report, workflow, blob and activity types are left out of the
			// hidden-record count. For them m_iSkippedRecords keeps whatever value it had before.
			if ((m_dic != null)  &&  (UseItemRights == true)  &&  ("|CONTAINER|REPORT|WORKFLOWINSTANCE|WORKFLOWLINKINSTANCE|BLOB|ACTIVITY|".IndexOf("|" + ItemType + "|") < 0))
			{
				int iFirstRecordOnPage = (iPage-1) * this.MaxRows; // previousrecords
				// The counting only runs when this page shows fewer than MaxRows rows and the
				// unfiltered total goes past the rows shown. Example: MaxRows 20, page 2 (first
				// record 20), 15 rows added, unfiltered total 50. Then 35 < 40 and 35 < 50, and
				// since 40 <= 50 the result is 20 - 15 = 5 skipped.
				if(iFirstRecordOnPage + iRowsAdded < iFirstRecordOnPage + MaxRows && iFirstRecordOnPage + iRowsAdded < m_dic.UnfilteredRecordCount)
				{
					m_iSkippedRecords = 0;
						
					// On the last page, the gap is measured against the unfiltered total and not a
					// full page. Example: page 3 of MaxRows 20 with a total of 50 and 8 rows added
					// gives 50 - (40 + 8) = 2.
					if(iFirstRecordOnPage + MaxRows > m_dic.UnfilteredRecordCount)
					{
						m_iSkippedRecords = m_dic.UnfilteredRecordCount - (iFirstRecordOnPage + iRowsAdded);
					}
					else
					{
						m_iSkippedRecords = this.MaxRows - iRowsAdded;
					}
				}
			}
		}


		private bool NonScrollingHeaderSupported
		{
			get { return ResizeColumnsSupported; }
		}

		private bool ResizeColumnsSupported
		{
			get { return !this.ShowThumbnails; }
		}



        /// <summary>
        /// Appends a list of addresses to the WpHtmlTable
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="htTable"></param>
        private void AppendContactsToHtmlTable(DataRow dr, HtmlTable htTable)
        {
            // Contact rows are not nested under a contact's own list, and never in the link
            // screen.
            if (this.ShowInLinkScreen || String.Compare(m_dic.ItemType, "CONTACT") == 0)
            {
                return;
            }

            if (AppStatus.GetShowContacts(m_dic.ItemKey))
            {
                DornenoLinkItemGrid waplLinkItemGrid = CommonShared.InitWaplUserControl<DornenoLinkItemGrid>(this.Page);
                waplLinkItemGrid.RelItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                waplLinkItemGrid.MainItemKey = m_dic.ItemKey;
                waplLinkItemGrid.MayLink = m_dic.Rights.MayEdit;
                waplLinkItemGrid.MainItemType = m_dic.ItemType;

                if (waplLinkItemGrid.Show)
                {
                    HtmlTableRow htr = new HtmlTableRow();
                    HtmlTableCell htc = new HtmlTableCell("td");
                    htc.Attributes.Add("colspan", GetColumnCount().ToString());
                    htc.Controls.Add(waplLinkItemGrid);
                    htr.Cells.Add(htc);
                    htTable.Rows.Add(htr);
                }
            }
        }

        /// <summary>
        /// Creates a list and appends it to the WpHtmlTable
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="htTable"></param>
        /// <param name="iWf">iRow XML row index</param>
        private void AppendWorkflowToHtmlTable(DataRow dr, HtmlTable htTable, int iWf)
        {
            //Add the worfklow item that will host the activities
            IGaltaNiaWFInstance dic = (IGaltaNiaWFInstance)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), m_App, "WORKFLOWINSTANCE");

            if (dic != null)
            {
                // Deleted instances are allowed, so that unlinked workflows still show with the
                // "unlinked" label.
                dic.AllowDeleted = true;

                HtmlTableRow htR = new HtmlTableRow();
                HtmlTableCell htC = new HtmlTableCell("td");

                // Workflow link instances sort by R.SEQUENCE, so both the qualified and the bare
                // IT_SEQUENCE sort column are rewritten.
                string sItemBookFilter = m_dic.OrderBy.Replace("I.IT_SEQUENCE", "R.SEQUENCE"); //make the filter work!
                dic.OrderBy = sItemBookFilter.Replace("IT_SEQUENCE", "R.SEQUENCE");

                SetItemFilterFields(dic);
                DataSet dswfli = dic.GetVisibleWorkflowLinkInstances(false);

                if ((dswfli != null) && (dswfli.Tables.Count > 0) && (dswfli.Tables[0].Rows.Count > 0) && (ShowOnlyManualActivities == false))
                {
                    if (dic.IsDeleted || dic.Application.WorkFlow.WorkflowInstanceIsArchived(dic))
                    {
                        htC.InnerHtml = "&nbsp;" + DornenoGlobal.HtmlEncode(m_App.LoadString("WFUNLINKED") + " - " + dic.WorkflowName);
                        htR.Attributes.Add("class", "DeletedWorkflowNameCell"); //Set in common.css
                    }
                    else
                    {
                        htC.InnerHtml = "&nbsp;" + DornenoGlobal.HtmlEncode(dic.WorkflowName);
                        htR.Attributes.Add("class", "WorkflowNameCell"); //Set in common.css
                    }
                    // The workflow name row always spans 4 columns, whatever the column count of
                    // the list.
                    htC.Attributes.Add("colspan", "4");
                    htR.Controls.Add(htC);
                    htTable.Rows.Add(htR);
                }

                //data
                if (AppStatus.GetShowActivities(m_dic.ItemKey))
                {
                    DataSet dsObjLinks = dswfli;

                    if (dsObjLinks != null && dsObjLinks.Tables != null && dsObjLinks.Tables.Count > 0)
                    {
                        for (int j = 0; j < dsObjLinks.Tables[0].Rows.Count; j++)
                        {
                            DataRow row = dsObjLinks.Tables[0].Rows[j];
                            string sItemKey = DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"]);
                            DornenoGlobal.AddStringToList(ref m_sWfliItemKeys, sItemKey, "|");
                            // iWf passes the workflow's data row index, so activity rows can be
                            // tied to their host workflow. The index j restarts at 0 for each
                            // workflow.
                            AppendItemToHtmlTable(row, htTable, j, iWf);
                        }

                    }
                }
            }
        }




		private bool AppendItemToHtmlTable(DataRow dr, HtmlTable htTable, int i)
		{
			// -1 means the row is not nested in a workflow.
			return AppendItemToHtmlTable(dr, htTable, i, -1);
		}
	}
}
