/*
 * Configures a location quarterly Telerik report from a settings object and a prepared data
 * source. InitializeUIVisibility shows or hides each section panel from boolean section flags,
 * then shrinks the detail band by the height of every hidden panel. InitDataSource binds the
 * tables and graphs to the data source's collections, substituting empty lists where the source's
 * totals are zero. DrawCasesDocumentsTable builds the cases-and-documents table cell by cell from
 * the data, drawing header textboxes in order from a shared list through a shared counter. The
 * height calculation depends on visibility being set first.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using Dorneno.Kcs.Reports.DataSource;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        #region Visibility logic

        /// <summary>
        /// Each panel's visibility is copied from its section flag, and the Phone, Email and
        /// SocialMedia containers are derived from their inner flags. setReportHeight runs last
        /// because it reads the Visible values set here. If any lookup or assignment throws, the
        /// error is logged and the remaining assignments and the height recalculation are skipped,
        /// so those panels keep their designer state.
        /// </summary>
        private void InitializeUIVisibility()
        {
            try
            {
                // Each line reads one flag from reportSettings.Sections, keyed by a ReportKeywords
                // constant, and assigns it to the matching panel.
                this.panelContactsPerDay.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPERPERIOD];
                this.panelContactsPerHandling.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPERHANDLING];
                this.panelContactsPerChannel.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPERCHANNEL];
                this.panelHandlingTimePhone.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPERPHONECHANNEL];
                this.panelHandlingTimeEmail.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPEREMAILCHANNEL];
                this.panelContactsPerQuestionAnswer.Visible = reportSettings.Sections[ReportKeywords.CONTACTSPERQUESTIONANSWER];
                this.panelCallbackNotes.Visible = reportSettings.Sections[ReportKeywords.CALLBACKNOTESSUMMARY];
                this.panelCallbackNotesAverageHandlingTime.Visible = reportSettings.Sections[ReportKeywords.CALLBACKNOTEAVERAGEHANDLINGTIME];
                this.panelCallbackFailedAttempts.Visible = reportSettings.Sections[ReportKeywords.CALLBACKFAILEDATTEMPTS];
                this.panelTotalCreatedCasesDocuments.Visible = reportSettings.Sections[ReportKeywords.CREATEDCASESANDDOCUMENTS];
                this.panelPopularProducts.Visible = reportSettings.Sections[ReportKeywords.POPULARPRODUCTS];
                this.panelUnsuccessfulProductAttempts.Visible = reportSettings.Sections[ReportKeywords.POPULARPRODUCTS];
                this.panelPopularFaq.Visible = reportSettings.Sections[ReportKeywords.POPULARFAQS];
                this.panelPopularThemepage.Visible = reportSettings.Sections[ReportKeywords.POPULARTHEMEPAGES];
                this.panelPhoneMetric.Visible = reportSettings.Sections[ReportKeywords.PHONEMETRIC];
                this.panelEmailMetric.Visible = reportSettings.Sections[ReportKeywords.EMAILMETRIC];

                // The phone container is only ever hidden here, never shown, and only when both of
                // its inner sections are off. With one of them on it keeps its current visibility
                // and only the inner panel for the disabled section is hidden.
                if (!reportSettings.Sections[ReportKeywords.CONTACTSPERPHONECHANNEL] && !reportSettings.Sections[ReportKeywords.PHONEMETRIC])
                {
                    this.panelPhone.Visible = false;
                }

                if (!reportSettings.Sections[ReportKeywords.CONTACTSPEREMAILCHANNEL] && !reportSettings.Sections[ReportKeywords.EMAILMETRIC])
                {
                    this.panelEmail.Visible = false;
                }

                // Social media has no inner panel toggled in this method, so the container is the
                // only switch and it is hidden only when all three channel flags are off.
                if (!reportSettings.Sections[ReportKeywords.CONTACTSPERFACEBOOKCHANNEL] && !reportSettings.Sections[ReportKeywords.CONTACTSPERTWITTERCHANNEL] && !reportSettings.Sections[ReportKeywords.CONTACTSPERWHATSAPPCHANNEL])
                {
                    this.panelSocialMedia.Visible = false;
                }

                this.panelEmployeeSummary.Visible = reportSettings.Sections[ReportKeywords.EMPLOYEESUMMARY];

                // This must follow every Visible assignment above, because the height is computed
                // from those values.
                setReportHeight();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so report construction continues with
                // whatever visibility was set before the failure.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Starts from the designed detail height and subtracts the height of each hidden panel, so
        /// hidden sections leave no blank space in the band.
        /// </summary>
        private void setReportHeight()
        {
            // Unit subtraction keeps the designer's unit. For example, a 10 inch detail band with
            // a 2 inch hidden ContactsPerDay panel and a 1.5 inch hidden EmployeeSummary panel
            // ends at 6.5 inches.
            Unit newHeight = detail.Height;
            if (!panelContactsPerDay.Visible) newHeight = newHeight - panelContactsPerDay.Height;
            if (!panelContactsPerHandling.Visible) newHeight = newHeight - panelContactsPerHandling.Height;
            if (!panelContactsPerChannel.Visible) newHeight = newHeight - panelContactsPerChannel.Height;
            // Inner phone and email panels are subtracted only while their container stays
            // visible. When the container is hidden, its own height is removed below, and
            // subtracting the inner panels as well would shrink the band twice for the same space.
            if (panelPhone.Visible && !panelHandlingTimePhone.Visible) newHeight = newHeight - panelHandlingTimePhone.Height;
            if (panelEmail.Visible && !panelHandlingTimeEmail.Visible) newHeight = newHeight - panelHandlingTimeEmail.Height;
            if (!panelContactsPerQuestionAnswer.Visible) newHeight = newHeight - panelContactsPerQuestionAnswer.Height;
            if (!panelCallbackNotes.Visible) newHeight = newHeight - panelCallbackNotes.Height;
            if (!panelCallbackNotesAverageHandlingTime.Visible) newHeight = newHeight - panelCallbackNotesAverageHandlingTime.Height;
            if (!panelCallbackFailedAttempts.Visible) newHeight = newHeight - panelCallbackFailedAttempts.Height;
            if (!panelTotalCreatedCasesDocuments.Visible) newHeight = newHeight - panelTotalCreatedCasesDocuments.Height;
            // panelUnsuccessfulProductAttempts and panelPopularThemepage are subtracted as well, so
            // hiding them shrinks the page.
            if (!panelPopularProducts.Visible) newHeight = newHeight - panelPopularProducts.Height;
            if (!panelUnsuccessfulProductAttempts.Visible) newHeight = newHeight - panelUnsuccessfulProductAttempts.Height;
            if (!panelPopularFaq.Visible) newHeight = newHeight - panelPopularFaq.Height;
            if (!panelPopularThemepage.Visible) newHeight = newHeight - panelPopularThemepage.Height;
            if (panelPhone.Visible && !panelPhoneMetric.Visible) newHeight = newHeight - panelPhoneMetric.Height;
            if (panelEmail.Visible && !panelEmailMetric.Visible) newHeight = newHeight - panelEmailMetric.Height;
            // panelPhone and panelEmail may be hidden together with their inner panels, in which
            // case only the container is subtracted from the height.
            if (!panelPhone.Visible) newHeight = newHeight - panelPhone.Height;
            if (!panelEmail.Visible) newHeight = newHeight - panelEmail.Height;
            if (!panelSocialMedia.Visible) newHeight = newHeight - panelSocialMedia.Height;
            if (!panelEmployeeSummary.Visible) newHeight = newHeight - panelEmployeeSummary.Height;

            // Writing the height back is the only effect of this method. Each call subtracts from
            // the current height, so calling it twice would shrink the band again.
            detail.Height = newHeight;
        }

        #endregion

        #region InitDataSouce

        /// <summary>
        /// Binds every table and graph in the report to a collection on quarterlyReportDataSource.
        /// Contact-based items are bound together under one guard on the total contact count, and
        /// the callback and case graphs have their own guards. The remaining items are bound
        /// unconditionally.
        /// </summary>
        private void InitDataSource()
        {
            // When there is no contact history, every contact-based table and graph gets an empty
            // list instead of the source collections, so each one renders without rows or series.
            if (quarterlyReportDataSource.TotalContactHistories > 0)
            {
                this.crstabContactsPerDay.DataSource = quarterlyReportDataSource.ContactsPerPeriod;
                this.tblContactsPerChannel.DataSource = quarterlyReportDataSource.ContactsPerChannel;
                this.tblContactsPerHandling.DataSource = quarterlyReportDataSource.ContactsPerHandling;
                this.tblHandlingTimePhone.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormForPhone;
                this.tblHandlingTimeEmail.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormForEmail;
                this.tblContactsPerQuestion.DataSource = quarterlyReportDataSource.ContactsPerQuestions;
                this.tblContactsPerAnswer.DataSource = quarterlyReportDataSource.ContactsPerAnswers;
                this.tblContactsPerRole.DataSource = quarterlyReportDataSource.ContactsPerRoles;
                this.tblHandlingTimeSocialMedia.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormTableDataForSocialMedia;
                this.tblSocialMediaMetric.DataSource = quarterlyReportDataSource.SocialMediaMetricTableData;

                this.grphContactsPerDay.DataSource = quarterlyReportDataSource.ContactsPerPeriodGraph;
                this.grphContactsPerChannel.DataSource = quarterlyReportDataSource.ContactsPerChannelGraph;
                this.grphContactsPerHandling.DataSource = quarterlyReportDataSource.ContactsPerHandlingGraph;
                this.grphHandlingTimePhone.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormForPhoneGraph;
                this.grphHandlingTimePhone1.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeForPhoneGraph;
                this.grphHandlingTimeEmail.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormForEmailGraph;
                this.grphHandlingTimeEmail1.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeForEmailGraph;
                this.grphHandlingTimeSocialMedia.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeNormForSocialMediaGraph;
                this.grphHandlingTimeSocialMedia1.DataSource = quarterlyReportDataSource.ContactsPerHandlingTimeForSocialMediaGraph;
            }
            else
            {
                // The empty list types follow the element types the items are expected to hold:
                // LocationPerPeriod for the cross tab, question, answer and role tables and for
                // all graphs, and SimpleValue for the other tables.
                this.crstabContactsPerDay.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerChannel.DataSource = new List<SimpleValue>();
                this.tblContactsPerHandling.DataSource = new List<SimpleValue>();
                this.tblHandlingTimePhone.DataSource = new List<SimpleValue>();
                this.tblHandlingTimeEmail.DataSource = new List<SimpleValue>();
                this.tblHandlingTimeSocialMedia.DataSource = new List<SimpleValue>();
                this.tblSocialMediaMetric.DataSource = new List<SimpleValue>();
                this.tblContactsPerQuestion.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerAnswer.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerRole.DataSource = new List<LocationPerPeriod>();

                this.grphContactsPerDay.DataSource = new List<LocationPerPeriod>();
                this.grphContactsPerChannel.DataSource = new List<LocationPerPeriod>();
                this.grphContactsPerHandling.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimePhone.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimePhone1.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimeEmail.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimeEmail1.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimeSocialMedia.DataSource = new List<LocationPerPeriod>();
                this.grphHandlingTimeSocialMedia1.DataSource = new List<LocationPerPeriod>();
            }

            // The email topic table is bound regardless of the contact-history total.
            this.tblEmailTopic.DataSource = quarterlyReportDataSource.EmailsPerPeriod;

            // Failed callback attempts are bound only when at least one attempt is counted;
            // otherwise the table gets an empty list.
            this.tblCallbackFailedAttempts.DataSource = quarterlyReportDataSource.TotalFailedAttempts > 0 ? quarterlyReportDataSource.ContactsPerCallbackAttempt : new List<LocationPerPeriod>();
            this.tblCreatedCallbackNotes.DataSource = quarterlyReportDataSource.CallbackNotePerPeriod;
            this.tblCallbackNotesAverageHandlingTime.DataSource = quarterlyReportDataSource.CallbackNoteHandlingTime;
            // The task status graph is guarded by the count of created callback notes, while the
            // two callback note tables above are bound unconditionally.
            this.grphTasksStatusCount.DataSource = quarterlyReportDataSource.TotalCallbackNotesCreated > 0 ? quarterlyReportDataSource.CallbackNoteStatusCountsGraph : new List<LocationPerPeriod>();
            // The graph gets data when either cases or documents exist. The same condition guards
            // the table built in DrawCasesDocumentsTable.
            if (quarterlyReportDataSource.TotalCases > 0 || quarterlyReportDataSource.TotalDocuments > 0)
            {
                this.grphCreatedCasesDocumentsCount.DataSource = quarterlyReportDataSource.CreatedCasesAndDocumentsCountGraph;
            }
            else
            {
                this.grphCreatedCasesDocumentsCount.DataSource = new List<LocationPerPeriod>();
            }
            // The top-item graphs and the employee summary tables below are bound directly,
            // whatever their contents.
            this.grphPopularProducts.DataSource = quarterlyReportDataSource.TopPopularProductItemList;
            this.grphUnsuccessfulProduct.DataSource = quarterlyReportDataSource.TopUnsuccessfulAttempstList;
            this.grphPopularFaqs.DataSource = quarterlyReportDataSource.TopPopularFaqItemList;
            this.grphPopularThemepages.DataSource = quarterlyReportDataSource.TopPopularThemeItemList;

            this.tblEmployeeSummary.DataSource = quarterlyReportDataSource.EmployeeSummary;
            this.tblProductWiseEmployeeSummary.DataSource = quarterlyReportDataSource.ProductWiseLocationEmployeeSummary;
            this.tblQuestionWiseEmployeeSummary.DataSource = quarterlyReportDataSource.QuestionWiseLocationEmployeeSummary;
            this.tblThemepageWiseEmployeeSummary.DataSource = quarterlyReportDataSource.ThemepageWiseLocationEmployeeSummary;
            this.tblQuestionWiseAnswerSummary.DataSource = quarterlyReportDataSource.QuestionWiseLocationAnswerSummary;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = quarterlyReportDataSource.QuestionAnswerWiseLocationEmployeeSummary;
            this.tblContactChannelWiseAnswer.DataSource = quarterlyReportDataSource.ChannelWiseAnswerLocationSummary;

        }
        #endregion

        #region Chart Drawing
        private void DrawPhoneMetricTable()
        {
        }
        #endregion

        #region CasesAndDocument DrawTable
        /// <summary>
        /// Rebuilds tblTotalCreatedCasesDocuments from scratch. It creates one header column for
        /// the location label, one per period and one for the total. Then it adds three static rows
        /// per location: a grey location row, a case row and a document row. With no data, or zero
        /// cases and documents, it only sets the no-data message. Errors are logged and leave the
        /// table as far as it was built.
        /// </summary>
        private void DrawCasesDocumentsTable()
        {
            logger.Debug(">>tblTotalCreatedCasesDocuments_ItemDataBinding");
            try
            {
                // Each CaseAndDocumentLocationTopic is one location with per-period counts in
                // CaseAndDocumentList and totals for cases and documents.
                List<CaseAndDocumentLocationTopic> tableData = quarterlyReportDataSource.CreatedCasesAndDocumentsCount;
                if (tableData != null && tableData.Count > 0)
                {
                    if (quarterlyReportDataSource.TotalCases > 0 || quarterlyReportDataSource.TotalDocuments > 0)
                    {
                        // Groups, columns and rows are all cleared first, so the cell indices set
                        // below start at zero and match the column list.
                        tblTotalCreatedCasesDocuments.RowGroups.Clear();
                        tblTotalCreatedCasesDocuments.ColumnGroups.Clear();
                        tblTotalCreatedCasesDocuments.Body.Columns.Clear();
                        tblTotalCreatedCasesDocuments.Body.Rows.Clear();

                        // Add Column

                        List<TableColumn> columnGroupNameList = new List<TableColumn>();
                        // The period columns are taken from the first location only. Every other
                        // location must have at least as many entries in CaseAndDocumentList,
                        // because cells are read by the same index. With 4 periods this gives 6
                        // columns: location, 4 periods, total.
                        columnGroupNameList.Add(new TableColumn(ReportResources.Location, "Fieldname", 1.5));
                        columnGroupNameList.AddRange(tableData[0].CaseAndDocumentList.Select(periods => new TableColumn(periods.Period, "Fieldname", 1.0)));
                        columnGroupNameList.Add(new TableColumn(ReportResources.Total, "Fieldname", 1.0));

                        foreach (TableColumn item in columnGroupNameList)
                        {
                            // Each header group gets its name from the column text, prefixed with
                            // tg.
                            TableGroup grp = new TableGroup();
                            grp.Name = "tg" + item.Name;
                            tblTotalCreatedCasesDocuments.ColumnGroups.Add(grp);

                            // One body column is added per column group so the counts stay equal,
                            // each as wide as its header textbox.
                            tblTotalCreatedCasesDocuments.Body.Columns.Add(new TableBodyColumn(Unit.Inch(item.Width)));
                            // The header textbox is taken from the shared list. In yearly mode,
                            // non-location headers are rotated and narrowed there, although the
                            // body column keeps the width given here.
                            grp.ReportItem = this.GetTextboxForHeader(item.Name, item.Width);
                        }

                        //Add Rows
                        int groupIndex = 0;
                        // A root row group holds one static child group per body row. The child
                        // groups are created in the same order as Body.Rows, so the count of
                        // groups matches the count of rows.
                        TableGroup rootGrp = new TableGroup();
                        // The root grouping has a null expression, so there is no grouping
                        // condition.
                        rootGrp.Groupings.Add(new Grouping(null));
                        rootGrp.Name = "detailTableGroupRow";
                        tblTotalCreatedCasesDocuments.RowGroups.Add(rootGrp);

                        // groupIndex is the running body row index across all locations and grows
                        // by three per location. For example, with 2 locations the second one
                        // fills rows 3, 4 and 5.
                        foreach (CaseAndDocumentLocationTopic topic in tableData)
                        {
                            int rowIndex;

                            #region Location
                            // Despite its name, rowIndex walks the columns of the current row,
                            // from 0 to the column count minus 1.
                            rowIndex = 0;
                            TableGroup sg = new TableGroup();
                            sg.Name = "samGrp" + (groupIndex + 1).ToString();
                            // Every row gets the same fixed height in inches.
                            tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.20000021159648895)));
                            rootGrp.ChildGroups.Add(sg);
                            for (; rowIndex < columnGroupNameList.Count; rowIndex++)
                            {
                                TextBox textbox;
                                if (rowIndex == 0)
                                {
                                    // Only the first cell of the location row holds the location
                                    // name. The other cells are empty grey textboxes, so the
                                    // shading spans the full row.
                                    textbox = GetTextboxForRowdata(topic.Location, HorizontalAlign.Center, Color.LightGray);
                                }
                                else
                                {
                                    textbox = GetTextboxForRowdata("", HorizontalAlign.Center, Color.LightGray);
                                }
                                tblTotalCreatedCasesDocuments.Body.SetCellContent(groupIndex, rowIndex, textbox);
                            }
                            #endregion

                            // The row counter is advanced after each of the three rows so that
                            // SetCellContent and the group names stay in step with Body.Rows.
                            groupIndex += 1;
                            #region Case
                            rowIndex = 0;
                            sg = new TableGroup();
                            sg.Name = "samGrp" + (groupIndex + 1).ToString();
                            tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.20000021159648895)));
                            rootGrp.ChildGroups.Add(sg);
                            for (; rowIndex < columnGroupNameList.Count; rowIndex++)
                            {
                                TextBox textbox;
                                if (rowIndex == 0)
                                {
                                    // Column 0 carries the row label, the last column carries the
                                    // location's total, and column i in between carries period
                                    // i-1. With 4 periods, column 3 shows CaseAndDocumentList[2].
                                    textbox = GetTextboxForRowdata(ReportResources.Case, HorizontalAlign.Right);
                                }
                                else if (rowIndex == columnGroupNameList.Count - 1)
                                {
                                    textbox = GetTextboxForRowdata(topic.TotalCaseCreated.ToString(), HorizontalAlign.Center);
                                }
                                else
                                {
                                    textbox = GetTextboxForRowdata((topic.CaseAndDocumentList[rowIndex - 1].TotalCaseCreated.ToString()), HorizontalAlign.Center);
                                }
                                tblTotalCreatedCasesDocuments.Body.SetCellContent(groupIndex, rowIndex, textbox);
                            }
                            #endregion

                            groupIndex += 1;
                            #region Document
                            rowIndex = 0;
                            sg = new TableGroup();
                            sg.Name = "samGrp" + (groupIndex + 1).ToString();
                            tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.20000021159648895)));
                            rootGrp.ChildGroups.Add(sg);
                            for (; rowIndex < columnGroupNameList.Count; rowIndex++)
                            {
                                TextBox textbox;
                                if (rowIndex == 0)
                                {
                                    textbox = GetTextboxForRowdata(ReportResources.Document, HorizontalAlign.Right);
                                }
                                else if (rowIndex == columnGroupNameList.Count - 1)
                                {
                                    textbox = GetTextboxForRowdata(topic.TotalDocumentCreated.ToString(), HorizontalAlign.Center);
                                }
                                else
                                {
                                    // Same column mapping as the case row, reading document counts
                                    // instead.
                                    textbox = GetTextboxForRowdata((topic.CaseAndDocumentList[rowIndex - 1].TotalDocumentCreated.ToString()), HorizontalAlign.Center);
                                }
                                tblTotalCreatedCasesDocuments.Body.SetCellContent(groupIndex, rowIndex, textbox);
                            }

                            groupIndex += 1;
                            #endregion
                        }
                    }
                    else
                    {
                        // Data rows exist but both totals are zero, so the table shows the no-data
                        // message instead of a grid of zeros.
                        tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                    }
                }
                else
                {
                    // A null or empty list is treated the same as no data.
                    tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                }
            }
            catch (Exception ex)
            {
                // A failure partway through, such as a shorter period list for a later location,
                // is logged and leaves the rows built so far in place.
                logger.Error(ex);
            }

            logger.Debug("<<tblTotalCreatedCasesDocuments_ItemDataBinding");
        }

        /// <summary>
        /// Returns the next prebuilt header textbox from textboxHeaderList, styled and sized.
        /// textBoxHeaderCounter only increases here, so each call consumes a new entry and the list
        /// must hold at least as many textboxes as headers requested.
        /// </summary>
        private TextBox GetTextboxForHeader(string textValue, double width, double angle = 0, double height = 0.40000009536743164)
        {
            // In yearly reports, any header whose width differs from 1.5 is turned to 270 degrees
            // and resized to 0.1 by 0.95 inches, so a column header of width 1.0 becomes a
            // vertical label. The 1.5 inch location header keeps its size.
            if (isYearlyReport)
            {
                if (Math.Abs(width - 1.5) > 0 || (Math.Abs(width - 1.5) < 0))
                {
                    angle = 270;
                    width = 0.1;
                    height = 0.95;
                }
            }
            // An index past the end of the list throws, and the exception reaches the caller's
            // catch block.
            TextBox textbox = textboxHeaderList[textBoxHeaderCounter];
            textbox.Style.BorderColor.Bottom = Color.LightGray;
            textbox.Style.BorderStyle.Bottom = BorderType.Solid;
            textbox.Style.BackgroundColor = System.Drawing.Color.Lavender;
            textbox.Style.TextAlign = HorizontalAlign.Center;
            textbox.Style.VerticalAlign = VerticalAlign.Middle;
            textbox.Value = textValue;

            // Angle and size are applied after any yearly adjustment, so the defaults of 0 degrees
            // and 0.4 inches apply only in quarterly mode or to the location column.
            textbox.Angle = angle;
            textbox.Size = new SizeU(Unit.Inch(width), Unit.Inch(height));
            // The counter advances after the textbox is configured, so the next header takes the
            // following entry.
            textBoxHeaderCounter++;

            return textbox;
        }
        #endregion

    }
}
