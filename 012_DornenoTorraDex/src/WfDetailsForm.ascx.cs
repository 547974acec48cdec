/*
 * Renders a read-only details panel for the workflow item named by ItemKey and picks one of three
 * views from ItemType, which is looked up from the key when empty. For a workflow instance it
 * reads the link history and finds the run's first and last dates. It then draws one row per
 * history node, leaving out decisions that are not manual, and places each bar by its percentage
 * of that span, styled by handled and late state. For a single link instance it lists form fields,
 * the memo and an optional checklist grid, and start or end nodes fall back to the link view.
 * Every view appends rows to the one wflinkinstancedetails table, and the render methods set the
 * fields that their helper methods read afterwards.
 */
namespace Dorneno.TorraDex
{
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Diagnostics;
    using System.Web;

	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	///		Toont de details van een GaltaNiaWFLinkInstance
	/// </summary>
	public partial class WfDetailsForm : System.Web.UI.UserControl
	{
		#region user interface variables

		protected HtmlTable wflinkinstancedetails;
		protected Label lblWfTitle;
		protected HtmlTable wfprogresslegend;
		protected HtmlGenericControl lblLegend;
		protected HtmlGenericControl lblLegendActive;
		protected HtmlGenericControl lblLegendActiveTooLate;
		protected HtmlGenericControl lblLegendOnTime;
		protected HtmlGenericControl lblLegendTooLate;
		protected HtmlAnchor aPrint;


		#endregion

		#region member variables

		/// <summary>
		/// Key of the item to show; every render path reads it, so it must be set before Page_Load
		/// runs.
		/// </summary>
		string m_sItemKey			= string.Empty;
		/// <summary>
		/// Empty means "not known yet"; Page_Load then looks the type up from ItemKey, and only the
		/// three type strings in its switch produce output.
		/// </summary>
		string m_sItemType			= string.Empty;

		/// <summary>
		/// Filled only by RenderWfLinkInstanceDetails; AddCheckListGrid reads it, so it must be
		/// called after that assignment.
		/// </summary>
		IGaltaNiaWFLinkInstance	m_diWfLinkInstance;
		/// <summary>
		/// Filled only by RenderWfLinkDetails and read by GetWFLinkValue, which returns an empty
		/// string while this is still null.
		/// </summary>
		IGaltaNiaWFLink			m_diWfLInk;

		/// <summary>
		/// Percentage threshold for where a date label goes: a bar starting below it has its start
		/// date in a separate cell before the bar, otherwise inside the bar table's leading spacer.
		/// </summary>
		const int	DATETIMEFITS	= 10;

		/// <summary>
		/// Chooses the date format in ShowDate: day-level text when true, "HH:mm" when false.
		/// RenderWfInstanceDetails sets it before any date is formatted; the other views never
		/// format dates.
		/// </summary>
		bool m_bLongTermWorkflow = true;

		#endregion

		#region Properties

		public string ItemKey
		{
			get
			{
				return m_sItemKey;
			}
			set
			{
				m_sItemKey = value;
			}
		}

		public string ItemType
		{
			get
			{
				return m_sItemType;
			}
			set
			{
				m_sItemType = value;
			}
		}

		#endregion

		#region Page_Load, LoadLegendResources

		/// <summary>
		/// Works out the item type, sets the title, and then dispatches to exactly one renderer; an
		/// unknown type leaves the table empty.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (m_sItemType.Length == 0)
			{
				m_sItemType = Common.DornenoApp.Item.GetItemType(ItemKey);
			}

			// Any failure while building the title is traced and swallowed, so the details below
			// still render without a title.
			try
			{
				WfLinkNodeManager wfbd = new WfLinkNodeManager();			
				string refnr = wfbd.GetItemReference(this.ItemKey);
				GaltaNiaWorkFlow di = new GaltaNiaWorkFlow(this.ItemKey, Common.DornenoApp);
				// The title is written only when the item has a reference number; otherwise the
				// label keeps its markup text.
				if (refnr.Length > 0)
				{
					this.lblWfTitle.Text = DornenoGlobal.HtmlEncode(refnr + " - " + di.WorkflowName);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			switch (m_sItemType)
			{
				case "WORKFLOWLINKINSTANCE":
					// The progress legend belongs only to the instance view, so the other views
					// hide it explicitly.
					this.wfprogresslegend.Visible = false;
					this.RenderWfLinkInstanceDetails();
					break;
				case "WORKFLOWLINK":
					this.wfprogresslegend.Visible = false;
					this.RenderWfLinkDetails();
					break;
				case "WORKFLOWINSTANCE":
					this.wfprogresslegend.Visible = true;
					this.LoadLegendResources();
					this.RenderWfInstanceDetails();
					break;
			}
		}

        /// <summary>
        /// Loads all resources of the progressbar legend.
        /// </summary>
        private void LoadLegendResources()
        {
            // Fills the legend texts from resource strings; called only for the instance view,
            // where the legend is visible.
            lblLegend.InnerText = Common.DornenoApp.LoadString("WFLEGENDTITLE");
            lblLegendActive.InnerText = Common.DornenoApp.LoadString("WFLEGENDACTIVE");
            lblLegendActiveTooLate.InnerText = Common.DornenoApp.LoadString("WFLEGENDACTIVETOOLATE");
            lblLegendOnTime.InnerText = Common.DornenoApp.LoadString("WFLEGENDONTIME");
            lblLegendTooLate.InnerText = Common.DornenoApp.LoadString("WFLEGENDTOOLATE");
            aPrint.InnerText = Common.DornenoApp.LoadString("PRINT");
        }

		#endregion

		#region WorkflowInstance handling

		/// <summary>
		///		Show the list of workflow instances
		/// </summary>
		private void RenderWfInstanceDetails()
		{
			// Does nothing when either bound is still DateTime.MinValue, the value this code
			// treats as "no date", for example when neither the instance nor a start node has a
			// start date.
			WfLinkHistory wlh = new WfLinkHistory(Common.DornenoApp, this.ItemKey);
			DateTime dtMinDate;
			DateTime dtMaxDate;
			this.GetMinAndMaxDate(wlh, out dtMinDate, out dtMaxDate);

			if (DateTime.Compare(dtMinDate, DateTime.MinValue) != 0 &&
				DateTime.Compare(dtMaxDate, DateTime.MinValue) != 0)
			{
				// Runs shorter than one full day show times instead of dates: a 20-hour span gives
				// false and labels like "14:30".
				this.m_bLongTermWorkflow = (dtMaxDate.Subtract(dtMinDate).TotalDays >= 1);

				// Add workflow title
				this.AddWfInstanceTitle(dtMinDate, dtMaxDate);

				// Get history and add rows
				for (int i=0; i<wlh.History.Length; i++)
				{
					// Alleen acties toevoegen (Manual decistions die bestaan uit een check-lijst worden nu ook getoond.)
					if (wlh.History[i].NodeDefinition.LinkType != Dorneno.DornenoApp.WorkFlow.LinkType.Decision
						|| wlh.History[i].NodeDefinition.ManualDecision)
					{
						// The whole run span is passed to each row so that all bars share one time
						// scale.
						this.AddWfHistoryRow(wlh.History[i], dtMinDate, dtMaxDate, i);
					}
				}
			}
		}

		/// <summary>
		///		Adds a workflow history row
		/// </summary>
		private void AddWfHistoryRow(WfLinkHistory.InstantiatedWfLinkNode iwlLinkNode, DateTime dtMinDate, DateTime dtMaxDate, int iRowIndex)
		{
			// Sets spacing on the shared table each time a row is added, so the progress cells
			// line up without gaps.
			this.wflinkinstancedetails.CellPadding = 0;
			this.wflinkinstancedetails.CellSpacing = 0;

            // DATE1, DATE2 and DATE3 are read as the node's start, end and required handling date,
            // and TEXT3 and TEXT5 as handler and outcome text.
            DateTime dtStartDate = DornenoGlobal.ConvertNullToDate(iwlLinkNode.ItemDataRow["DATE1"]);
            DateTime dtEndDate = DornenoGlobal.ConvertNullToDate(iwlLinkNode.ItemDataRow["DATE2"]);
            DateTime dtMustHandledDate = DornenoGlobal.ConvertNullToDate(iwlLinkNode.ItemDataRow["DATE3"]);
			string sHandler = DornenoGlobal.ConvertNullAndTrim(iwlLinkNode.ItemDataRow["TEXT3"]);
			string sAction = iwlLinkNode.NodeDefinition.Description;
			string sOutcome = DornenoGlobal.ConvertNullAndTrim(iwlLinkNode.ItemDataRow["TEXT5"]);
			if (sOutcome.Length > 0)
			{
                sOutcome = Common.DornenoApp.LoadString("OUTCOME") + ": " + sOutcome;
			}
			bool bIsHandled = iwlLinkNode.Handled;

			// De einddatum is als de instantie nog bezig is niet ingevuld
			if (DateTime.Compare(dtEndDate, DateTime.MinValue) == 0)
			{
				// A start node has no duration, so it ends at its own start. Any other unfinished
				// node is drawn up to the run's upper bound, which is the current time when the
				// run has no end.
				if (iwlLinkNode.NodeDefinition.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.StartOfProcess)
				{
					dtEndDate = dtStartDate;
				} 
				else 
				{
					dtEndDate = dtMaxDate;
				}
			}

			bool bIsTooLate = false;
			// Only actions and decisions can be late: the required date must be set and earlier
			// than the end date used for the bar. For an unfinished node that end date is the
			// run's upper bound.
			if (iwlLinkNode.NodeDefinition.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Action || 
                iwlLinkNode.NodeDefinition.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision)
			{
				if (DateTime.Compare(dtMustHandledDate, dtEndDate) < 0 &&
					DateTime.Compare(DateTime.MinValue, dtMustHandledDate) != 0)
				{
					bIsTooLate = true;
				}
			}


			int iStartPercentage;
			int iEndPercentage;
			this.GetPercentagesOfAction(dtMinDate, dtMaxDate, dtStartDate, dtEndDate, out iStartPercentage, out iEndPercentage);

			HtmlTableRow hrRow = new HtmlTableRow();
			HtmlTableCell hcCell = new HtmlTableCell();

			this.ShowWfLinkInstanceDetail(hcCell, sHandler, sAction, sOutcome);
			hcCell.Attributes.Add("class","workflowprogresstable");
			HtmlTableCell hcDate = new HtmlTableCell();
			hcDate.Width = "10%";
			// A bar that starts below 10% leaves no room in its spacer for the start date, so the
			// date gets its own 10% cell here. Otherwise the description spans both columns,
			// because 20% + 10% = 30%.
			if (iStartPercentage < DATETIMEFITS)
			{
				hcDate.Attributes.Add("class","workflowprogresstable");
				hcDate.InnerText = this.ShowDate(dtStartDate);
				hcDate.Align = "right";

				hcCell.Width = "20%";
				hrRow.Controls.Add(hcCell);
				hrRow.Controls.Add(hcDate);
			}
			else
			{
				hcCell.ColSpan = 2;
 				hcCell.Width = "30%";
				hrRow.Controls.Add(hcCell);
			}

			// The cell variable is reused for the progress cell; the bar table inside it fills the
			// 60% column.
			hcDate = new HtmlTableCell();
			HtmlTable htProgressBarTable = this.CreateProgressBarTable(iStartPercentage, iEndPercentage, dtStartDate, dtEndDate, bIsTooLate, bIsHandled);
			hcDate.Controls.Add(htProgressBarTable);
			hcDate.Attributes.Add("class","workflowprogresstablewithprogress");
			hcDate.Width = "60%";
			hrRow.Controls.Add(hcDate);
			hcDate = new HtmlTableCell();

			// The end date goes into the row's last cell only when the bar ends past 90%.
			// Otherwise CreateProgressBarTable prints it after the bar, so exactly one of the two
			// places shows it.
			if (iEndPercentage > 90)
			{
				hcDate.Attributes.Add("class","workflowprogresstablelastcell");
				hcDate.InnerText = this.ShowDate(dtEndDate);
				hcDate.Width = "10%";
			}
			// The last cell is added even when it is empty, which keeps the column count the same
			// on every row.
			hrRow.Controls.Add(hcDate);

			this.wflinkinstancedetails.Controls.Add(hrRow);
		}
		/// <summary>
		/// Toont de behandelaar, de actie en de uitkomst van een activiteit
		/// </summary>
		private void ShowWfLinkInstanceDetail(HtmlTableCell hc, string sHandler, string sAction, string sOutcome)
		{
			// When there is no handler, the action text moves into the bold first position and the
			// " - action" part is left out.
			if (sHandler.Length == 0)
			{
				sHandler = sAction;
				sAction = string.Empty;
			}

			// Every piece of data is HTML-encoded before it is joined into the markup; only the
			// fixed tags are raw.
			hc.InnerHtml = "<div class=\"wfprogressleftcol\">";
			hc.InnerHtml = hc.InnerHtml + "<SPAN class=\"workflowprogresstitlebold\">" + DornenoGlobal.HtmlEncode(sHandler) + "</SPAN>";
			if (sAction.Length > 0)
			{
				hc.InnerHtml = hc.InnerHtml + "<SPAN class=\"workflowprogresstitle\">" + DornenoGlobal.HtmlEncode(" - " + sAction) + "</SPAN><BR>";
			}
			else
			{
				hc.InnerHtml += "<BR>";
			}
			if (sOutcome.Length == 0)
			{
				// A non-breaking space keeps the subtitle line even when there is no outcome, so
				// all rows keep the same height.
				hc.InnerHtml += "<SPAN class=\"workflowprogresssubtitle\">&nbsp;</SPAN>";
			}
			else
			{
				hc.InnerHtml = hc.InnerHtml + "<SPAN class=\"workflowprogresssubtitle\">" + DornenoGlobal.HtmlEncode(sOutcome) + "</SPAN>";
			}	
			hc.InnerHtml += "</div>";
		}

		/// <summary>
		///		Retourneert de datum in de correcte format
		/// </summary>
		private string ShowDate(DateTime dtValue)
		{
			// Long runs format the date in the user's language and then remove the year digits
			// along with one leading or trailing dash. A dash-separated date with the year at
			// either end therefore keeps only its day and month parts.
			if (this.m_bLongTermWorkflow) 
			{	
				string stringValue = new DornenoDate(dtValue).ToString(Common.DornenoApp.User.Language);
				stringValue = stringValue.Replace(dtValue.Year.ToString(), "");
				if (stringValue.StartsWith("-"))
				{
					stringValue = stringValue.Substring(1);
				}
				if (stringValue.EndsWith("-"))
				{
					stringValue = stringValue.Substring(0, stringValue.Length-1);
				}
				return stringValue;
			}
			else
			{
				return dtValue.ToString("HH:mm");
			}
		}

		/// <summary>
		///		Retouneert een progressbar Table
		/// </summary>
		private HtmlTable CreateProgressBarTable(int iStartPercentage, int iEndPercentage, DateTime dtStartDate, DateTime dtEndDate, bool bIsTooLate, bool bHandled)
		{
			// Builds a one-row, three-cell bar: a leading spacer as wide as the start percentage,
			// the coloured bar, and a trailing spacer for the rest.
			HtmlTable hb = new HtmlTable();
			hb.Attributes.Add("class", "workflowprogress");
			hb.Width = "100%";

			HtmlTableRow hr = new HtmlTableRow();
			HtmlTableCell hc = new HtmlTableCell();
			hc.Attributes.Add("class", "workflowprogress");
			// The start date goes into the leading spacer only when it fits, which is the reverse
			// of the check in AddWfHistoryRow.
			if (iStartPercentage >= DATETIMEFITS)
			{
				hc.InnerText = this.ShowDate(dtStartDate);
			}
			hc.Align = "right";
			hc.Width = iStartPercentage.ToString() + "%";
			hr.Controls.Add(hc);

			hc = new HtmlTableCell();
			// The bar is at least 3% wide so zero-length nodes stay visible. Start 20 and end 50
			// give cells of 20%, 30% and 50%, while start 40 and end 41 give 40%, 3% and 57%.
			int iBarPercentage = Math.Max(iEndPercentage - iStartPercentage, 3);
			hc.Width = iBarPercentage.ToString() + "%";
			HtmlControl hcDiv = new HtmlGenericControl("DIV");

			hcDiv.Attributes.Add("width", "100%");
			// Four styles come from two flags: late and handled, late and still active, on time
			// and handled, on time and still active; these match the four legend entries.
			if (bIsTooLate)
			{
				if (bHandled)
				{
					hcDiv.Attributes.Add("class", "workflowprogresstoolate");
				} 
				else 
				{
					hcDiv.Attributes.Add("class", "workflowprogressactivetoolate");
				}
			} 
			else 
			{
				if (bHandled)
				{
					hcDiv.Attributes.Add("class", "workflowprogressontime");
				} 
				else 
				{
					hcDiv.Attributes.Add("class", "workflowprogressactive");
				}
			}
			hc.Controls.Add(hcDiv);
			hr.Controls.Add(hc);

			hc = new HtmlTableCell();
			hc.Attributes.Add("class", "workflowprogress");
			// The end date sits after the bar unless the bar ends past 90%, in which case
			// AddWfHistoryRow puts it in the row's last cell.
			if (iEndPercentage <= 90)
			{
				hc.InnerText = this.ShowDate(dtEndDate);
			}
			hc.Width = (100 - iBarPercentage - iStartPercentage).ToString() + "%";
			hr.Controls.Add(hc);

			hb.Controls.Add(hr);


			return hb;
		}

		/// <summary>
		/// Retourneert de begin en eind percentages
		/// </summary>
		private void GetPercentagesOfAction(DateTime dtMinDate, DateTime dtMaxDate, DateTime dtStartDate, DateTime dtEndDate, out int iStartPercentage, out int iEndPercentage)
		{
			// Each offset is measured from the run start and divided by the whole span. For a
			// 10-hour run, a node from hour 2 to hour 5 gives 20 and 50. Convert.ToInt32 rounds to
			// the nearest whole number rather than cutting off the fraction.
			TimeSpan tsWfTiming = dtMaxDate.Subtract(dtMinDate);
			TimeSpan tsActionStartTiming = dtStartDate.Subtract(dtMinDate);
			TimeSpan tsActionEndTiming = dtEndDate.Subtract(dtMinDate);

			// A zero or negative span would make the division meaningless, so both values become 0
			// and the bar collapses to the 3% minimum at the left.
			if (tsWfTiming.TotalHours > 0)
			{
				iStartPercentage = Convert.ToInt32(tsActionStartTiming.TotalHours * 100 / tsWfTiming.TotalHours);
				iEndPercentage	 = Convert.ToInt32(tsActionEndTiming.TotalHours	* 100 / tsWfTiming.TotalHours);
			}
			else
			{
				iStartPercentage	= 0;
				iEndPercentage		= 0;
			}
		}

		/// <summary>
		///		Voegt de title van de titel van de workflow toe aan de details
		/// </summary>
		private void AddWfInstanceTitle(DateTime dtStart, DateTime dtMax)
		{
			// Header row: the legend anchor spans the description and date columns, followed by
			// the run's start and end labels above the progress area.
			HtmlTableRow hr = new HtmlTableRow();
			HtmlTableCell hc = new HtmlTableCell();
            //Legend button
			HtmlAnchor hrefLegend = new HtmlAnchor();
			hrefLegend.Attributes.Add("class","workflowprogresslegend");
			// The resource text is encoded first, and the raw &nbsp; is then added to the
			// InnerHtml.
			hrefLegend.InnerHtml = DornenoGlobal.HtmlEncode(Common.DornenoApp.LoadString("WFLEGENDTITLE")) + "&nbsp;";
			hrefLegend.HRef = "#legend";

			hc.Align = "right";
			hc.Controls.Add(hrefLegend);
            hc.ColSpan = 2;
			hr.Controls.Add(hc);

			hc = new HtmlTableCell();
			hc.Width = "400px";
			hc.InnerText = this.ShowDate(dtStart);
			hr.Controls.Add(hc);

			hc = new HtmlTableCell();
			hc.Width = "50px";
			hc.InnerText = this.ShowDate(dtMax);
			hr.Controls.Add(hc);

            this.wflinkinstancedetails.Controls.Add(hr);
        }

		/// <summary>
		/// Zet de min en max datum in het systeem
		/// </summary>
		private void GetMinAndMaxDate(WfLinkHistory wlh, out DateTime dtStart, out DateTime dtMax)
		{
			// Starts with the instance's own DATE1. A start node found later in the history
			// replaces it, and an end node's DATE1 becomes the upper bound.
			dtStart = DateTime.MinValue;
			dtMax = DateTime.MinValue;
			if (wlh != null && wlh.History != null)
			{
				if (wlh.WorkflowInstance != null)
				{
					dtStart = DornenoGlobal.ConvertNullToDate(wlh.WorkflowInstance.ItemDataRow["DATE1"]);
				}
				foreach (WfLinkHistory.InstantiatedWfLinkNode iwln in wlh.History)
				{
					switch (iwln.NodeDefinition.LinkType)
					{
						case Dorneno.DornenoApp.WorkFlow.LinkType.StartOfProcess:
							dtStart = DornenoGlobal.ConvertNullToDate(iwln.ItemDataRow["DATE1"]);
							break;
						case Dorneno.DornenoApp.WorkFlow.LinkType.EndOfProcess:
							dtMax = DornenoGlobal.ConvertNullToDate(iwln.ItemDataRow["DATE1"]);
							// Stops at the first end node once a start is known. If that end node
							// has no date, dtMax stays at MinValue, the fallback below is skipped,
							// and the caller draws nothing.
							if (DateTime.Compare(dtStart, DateTime.MinValue) != 0)
							{
								return;
							}
							break;
					}
				}
			}
			// Reached when no end node was found with a known start; a run without an end date
			// is measured up to the current time.
			if (DateTime.Compare(dtMax, DateTime.MinValue) == 0)
			{
				dtMax = DateTime.Now;
			}
		}

		#endregion

		#region WorkflowLinkInstance handling

		/// <summary>
		/// Toont de details van een GaltaNiaWFLinkInstance
		/// </summary>
		private void RenderWfLinkInstanceDetails()
		{
			try
			{
				// Haal WF Link Instance op
				m_diWfLinkInstance = (IGaltaNiaWFLinkInstance)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sItemKey, Common.DornenoApp, "WORKFLOWLINKINSTANCE");

				// Set before any property is read, so the instance's details can still be loaded
				// when it has been deleted.
				m_diWfLinkInstance.AllowDeleted = true;

				// Alleen instance tonen, als de instance geen begin- of eindpunt is.
                if (m_diWfLinkInstance.WorkflowLink.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.StartOfProcess ||
                    m_diWfLinkInstance.WorkflowLink.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.EndOfProcess)
				{
					// Start and end nodes have no form of their own, so the same item key is shown
					// with the link-definition view.
					this.RenderWfLinkDetails();
				}
				else
				{
					// render de check lijst grid met items
					this.AddCheckListGrid();

					// render velden
					foreach (DornenoField iField in m_diWfLinkInstance.FormFields)
					{
						// The SEQUENCE field is never listed.
						if (string.Compare(iField.Field, "SEQUENCE") != 0)
						{
							// With manual distribution, the handler field shows the instance's
							// role name instead of the value stored in TEXT3.
							if (string.Compare(m_diWfLinkInstance.WorkflowLink.DistributionAlgorithm, "DISTALGOMANUAL", true) == 0 
								&& string.Compare(iField.Field, "TEXT3", true) == 0)
							{
								// altijd originele user tonen
								AddTableRow(iField.Description, (string)DornenoGlobal.Parse("TEXT1", m_diWfLinkInstance.UserRoleName));
							}
							else
							{
								// Each value is converted to text through DornenoGlobal.Parse
								// before AddTableRow strips any display prefix.
								AddTableRow(iField.Description, (string)DornenoGlobal.Parse("TEXT1", m_diWfLinkInstance.ItemDataRow[iField.Field]));
							}
						}
					}

					// render memo veld
					AddTableRow(m_diWfLinkInstance.FormFields.MemoField.Description, m_diWfLinkInstance.Memo);
				}
			}
			catch(Exception ex)
			{
				// Any failure, including one partway through, adds a "no details" row under the
				// rows already added, so the control still renders.
				System.Diagnostics.Trace.Write(ex);
				AddTableRow(string.Empty, Common.DornenoApp.LoadString("WFNODETAILS"));
			}
		}

		/// <summary>
		/// Tabel rij met twee kolommen
		/// </summary>
		private void AddTableRow(string sDescription, string sValue)
		{
			// Three cells in a row: the description, a 30px gap and the value. The checklist row
			// spans these three columns.
			HtmlTableRow hr = new HtmlTableRow();
			HtmlTableCell hc = new HtmlTableCell();
			hc.InnerText = sDescription;
			hc.Attributes.Add("class", "editformfielddesc");
			hr.Controls.Add(hc);
			
			hc = new HtmlTableCell();
			hc.Width = "30px";
			hr.Controls.Add(hc);

            
            hc = new HtmlTableCell();
			// InnerText is HTML-encoded when rendered, so field values appear as literal text.
			hc.InnerText = this.ParseValue(sValue);
			hc.Attributes.Add("class", "efReadOnlyField");
			hr.Controls.Add(hc);

			this.wflinkinstancedetails.Controls.Add(hr);
		}

		/// <summary>
		/// Checklistgrid toevoegen indien geldig
		/// </summary>
		private void AddCheckListGrid()
		{
			// CheckList alleen bij distrubution activiteiten
			if (m_diWfLinkInstance.WorkflowLink.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision && 
				string.Compare(m_diWfLinkInstance.ItemType2, "CHECKLIST", true) == 0 )
			{
				// Only decision links whose ItemType2 is CHECKLIST, case-insensitive, get a grid,
				// and it is added only when the user's rights allow viewing it.
				IGaltaNiaDecisionLinkInstance diDecisionLinkInstance = m_diWfLinkInstance as IGaltaNiaDecisionLinkInstance;

				// laat alleen zien als deze gezien mag worden
				if (diDecisionLinkInstance.Rights.MayView)
				{
					// The grid is created for this page, bound to the decision instance and set to
					// view-only before it is placed in a full-width row.
					DornenoChecklistGrid checklist = CommonShared.InitWaplUserControl<DornenoChecklistGrid>(this.Page);
					checklist.DecisionLinkInstance = diDecisionLinkInstance;
					checklist.ViewOnlyMode = true;

					HtmlTableRow hr = new HtmlTableRow();
					HtmlTableCell hc = new HtmlTableCell();
					hc.VAlign = "top";
					hc.ColSpan = 3;
					hc.Width = "100%";
					hc.Controls.Add(checklist);
					hr.Controls.Add(hc);

					this.wflinkinstancedetails.Controls.Add(hr);
				}
			}
		}

		#endregion

		#region WorkflowLink handling

		private string GetWFLinkValue()
		{
			string sReturnValue = string.Empty;
			try
			{
				if (this.m_diWfLInk != null)
				{
					// Decisions of type Beslissing or Checklist show the text stored in TEXT7, a
					// subworkflow shows a fixed resource, and every other link shows the resource
					// keyed by its upper-cased link type name.
					if (this.m_diWfLInk.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision)
					{
						switch(this.m_diWfLInk.DecisionType)
						{
							case LinkDecisionType.Beslissing:
							case LinkDecisionType.Checklist:
								sReturnValue = DornenoGlobal.ConvertNullAndTrim(this.m_diWfLInk.ItemDataRow["TEXT7"]);
								break;
							case LinkDecisionType.SubWorkflow:
								sReturnValue = Common.DornenoApp.LoadString("SUBWORKFLOW");
								break;
							default:
								sReturnValue = Common.DornenoApp.LoadString(this.m_diWfLInk.LinkType.ToString().ToUpper());
								break;
						}
					}
					else
					{
						sReturnValue = Common.DornenoApp.LoadString(this.m_diWfLInk.LinkType.ToString().ToUpper());
					}
				}
			}
			catch (Exception ex)
			{
				// On failure the empty string set above is returned, so the row is still added
				// with no value.
				System.Diagnostics.Trace.WriteLine(ex);
			}

			return sReturnValue;
		}

		/// <summary>
		/// Pakt de waarde voor het weergeven van het veld
		/// </summary>
		private string ParseValue(string sValue)
		{
			try
			{
				// Keeps only the text after the 9-character "@display:" marker, so
				// "key@display:Name" becomes "Name". A value that begins with the marker is
				// returned unchanged, because the index must be greater than zero.
				int iDisplayValue = sValue.IndexOf("@display:");
				if (iDisplayValue > 0)
				{
					sValue = sValue.Substring(iDisplayValue + 9);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}

			return sValue;
		}

		/// <summary>
		/// Toont de details van een GaltaNiaWFLink
		/// </summary>
		private void RenderWfLinkDetails()
		{
			// Loads the link definition into the field that GetWFLinkValue reads, so this
			// assignment must come before the first row below.
			m_diWfLInk = new GaltaNiaWFLink(m_sItemKey, Common.DornenoApp);

			// ActieType
			if (m_diWfLInk.ActionCodeName.Length > 0)
			{
				AddTableRow(Common.DornenoApp.LoadString("ACTTYPE"), m_diWfLInk.ActionCodeName);
			}
			else
			{
				AddTableRow(Common.DornenoApp.LoadString("LINKTYPE"), this.GetWFLinkValue());
			}

			// Handler
			if (m_diWfLInk.ActionHandler.Length > 0)
			{
				string sActionHandler = m_diWfLInk.ActionHandler;
				// The placeholders are matched case-insensitively and replaced with readable
				// resource texts; any other handler value is shown as it is.
				if (string.Compare(sActionHandler, "%HANDLER%", true) == 0)
				{
					sActionHandler = Common.DornenoApp.LoadString("MAINITEMHANDLER");
				}
				else if (string.Compare(sActionHandler, "%PREVHANDLER%", true) == 0)
				{
                    sActionHandler = Common.DornenoApp.LoadString("PREVHANDLER");
				}				
				AddTableRow(Common.DornenoApp.LoadString("ACTHANDLER"), sActionHandler );
			}	

			// Rol en distribution 
			if (m_diWfLInk.UserRoleName.Length > 0)
			{
				AddTableRow(Common.DornenoApp.LoadString("ACTROLE"), m_diWfLInk.UserRoleName);
				AddTableRow(Common.DornenoApp.LoadString("ACTDISTALGO"), Common.DornenoApp.LoadString(m_diWfLInk.DistributionAlgorithm));
			}
			// Duur. Alleen inseb tonen bij bepaalde activiteitsoorten 
			if ((m_diWfLInk.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision && (m_diWfLInk.DecisionType == LinkDecisionType.Action || m_diWfLInk.DecisionType == LinkDecisionType.SubWorkflow) || m_diWfLInk.LinkType == Dorneno.DornenoApp.WorkFlow.LinkType.Action))
			{
				// The cast drops any fraction before the split. If the quotient comes to 25, days
				// = (25 - 1) / 24 = 1 and the hours left are 1, giving "1 <days> - 1 <hours>".
				int iTotalHours = (int)(m_diWfLInk.StandardTime/0.04);
				int iTotalDays = (iTotalHours - iTotalHours % 24) / 24;

				// uren
				iTotalHours = iTotalHours % 24;

				string sValue = String.Empty;
				if (iTotalDays > 0)
				{
					// The day unit depends on whether the link counts weekdays only.
					sValue = iTotalDays.ToString() + " " + Common.DornenoApp.LoadString( m_diWfLInk.UseWeekDays() ? "WORKDAYS" : "DAYS");
				}
				// Hours are shown when there are any, or when there are no days at all, so a zero
				// duration still reads "0 <hours>" instead of an empty value.
				if (iTotalHours > 0 || iTotalDays == 0)
				{
					if (sValue.Length > 0)
					{
						sValue = sValue + " - ";
					}
					sValue = sValue + iTotalHours.ToString() + " " + Common.DornenoApp.LoadString("HOURS");
				}

				AddTableRow(Common.DornenoApp.LoadString("DURATION"), sValue);
			}
		}

		#endregion		
	}
}
