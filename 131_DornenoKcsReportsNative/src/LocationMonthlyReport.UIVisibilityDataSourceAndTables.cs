/*
 * Prepares the monthly location report for rendering. Section flags in reportSettings decide which
 * panels are shown, and the detail band is then shrunk by the height of each hidden panel so no
 * blank space remains. Collections from monthlyReportDataSource are bound to the report's tables
 * and graphs, with empty typed lists used when the relevant totals are zero. The
 * cases-and-documents table is built at runtime, one column per period and three rows per
 * location, with cells taken in order from textboxHeaderList and textboxRowDataList through shared
 * counters. Visibility must be settled before setReportHeight reads it, which
 * InitializeUIVisibility ensures by calling it last.
 */
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationMonthlyReport.
    /// </summary>
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Copies each section flag onto its panel, then hides the phone, email and social media
        /// containers when none of their own sections is enabled. Containers are only set to hidden
        /// here, so when a flag is on they keep the visibility they already had. A failed flag
        /// lookup jumps to the catch, which leaves later panels unchanged and skips
        /// setReportHeight, so the detail band keeps its designed height.
        /// </summary>
        private void InitializeUIVisibility()
        {
            try
            {
                this.panelContactsPerDay.Visible = reportSettings.Sections["CONTACTSPERPERIOD"];
                this.panelContactsPerHandling.Visible = reportSettings.Sections["CONTACTSPERHANDLING"];
                this.panelContactsPerChannel.Visible = reportSettings.Sections["CONTACTSPERCHANNEL"];
                this.panelHandlingTimePhone.Visible = reportSettings.Sections["CONTACTSPERPHONECHANNEL"];
                this.panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                this.panelContactsPerQuestionAnswer.Visible = reportSettings.Sections["CONTACTSPERQUESTIONANSWER"];
                this.panelCallbackNotes.Visible = reportSettings.Sections["CALLBACKNOTESSUMMARY"];
                this.panelCallbackNotesAverageHandlingTime.Visible = reportSettings.Sections["CALLBACKNOTEAVERAGEHANDLINGTIME"];
                this.panelCallbackFailedAttempts.Visible = reportSettings.Sections["CALLBACKFAILEDATTEMPTS"];
                this.panelTotalCreatedCasesDocuments.Visible = reportSettings.Sections["CREATEDCASESANDDOCUMENTS"];
                this.panelPopularProducts.Visible = reportSettings.Sections["POPULARPRODUCTS"];
                // The unsuccessful product attempts panel reads the POPULARPRODUCTS flag, so both
                // product panels are shown or hidden together.
                this.panelUnsuccessfulProductAttempts.Visible = reportSettings.Sections["POPULARPRODUCTS"];
                this.panelPopularFaq.Visible = reportSettings.Sections["POPULARFAQS"];
                this.panelPopularThemepage.Visible = reportSettings.Sections["POPULARTHEMEPAGES"];
                this.panelPhoneMetric.Visible = reportSettings.Sections["PHONEMETRIC"];
                this.panelEmailMetric.Visible = reportSettings.Sections["EMAILMETRIC"];

                // panelPhone holds the phone handling-time and phone metric panels and is hidden
                // only when both flags are off; for example, CONTACTSPERPHONECHANNEL false with
                // PHONEMETRIC true keeps it shown, with only the metric panel inside.
                if (!(reportSettings.Sections["CONTACTSPERPHONECHANNEL"]
                    || reportSettings.Sections["PHONEMETRIC"]))
                {
                    this.panelPhone.Visible = false;
                }

                if (!(reportSettings.Sections["CONTACTSPEREMAILCHANNEL"]
                    || reportSettings.Sections["EMAILMETRIC"]))
                {
                    this.panelEmail.Visible = false;
                }

                // No per-channel social media panel is toggled here; the container is hidden only
                // when all three of the Facebook, Twitter and WhatsApp flags are false.
                if (!(reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"]
                    || reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"]
                    || reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"]))
                {
                    this.panelSocialMedia.Visible = false;
                }

                this.panelEmployeeSummary.Visible = reportSettings.Sections["EMPLOYEESUMMARY"];

                // Must come after every Visible assignment above, because the height it computes
                // is derived from those flags.
                setReportHeight();

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Shrinks the detail band by subtracting the designed Height of each hidden panel, so
        /// later sections move up instead of leaving gaps. It starts from the current
        /// this.detail.Height and writes the result back, so a second call would subtract the same
        /// panels again; it must run once per report instance.
        /// </summary>
        private void setReportHeight()
        {
            // Starts from the designed detail height. Panels nested inside panelPhone or panelEmail
            // are subtracted on their own only while their container is shown.
            Telerik.Reporting.Drawing.Unit detailHeight = this.detail.Height;
            if (!this.panelContactsPerDay.Visible)
            {
                detailHeight = detailHeight - this.panelContactsPerDay.Height;
            }
            if (!this.panelContactsPerHandling.Visible)
            {
                detailHeight = detailHeight - this.panelContactsPerHandling.Height;
            }

            if (!this.panelContactsPerChannel.Visible)
            {
                detailHeight = detailHeight - this.panelContactsPerChannel.Height;
            }
            // Phone child panels count only while panelPhone is shown; when the container is
            // hidden, its whole height is removed at the panelPhone step below, and that height
            // already includes them.
            if (this.panelPhone.Visible && !this.panelHandlingTimePhone.Visible)
            {
                detailHeight = detailHeight - this.panelHandlingTimePhone.Height;
            }

            if (this.panelEmail.Visible && !this.panelHandlingTimeEmail.Visible)
            {
                detailHeight = detailHeight - this.panelHandlingTimeEmail.Height;

            }

            if (!this.panelContactsPerQuestionAnswer.Visible)
            {
                detailHeight = detailHeight - this.panelContactsPerQuestionAnswer.Height;

            }

            if (!this.panelCallbackNotes.Visible)
            {
                detailHeight = detailHeight - this.panelCallbackNotes.Height;

            }

            if (!this.panelCallbackNotesAverageHandlingTime.Visible)
            {
                detailHeight = detailHeight - this.panelCallbackNotesAverageHandlingTime.Height;

            }

            if (!this.panelCallbackFailedAttempts.Visible)
            {
                detailHeight = detailHeight - this.panelCallbackFailedAttempts.Height;
            }

            if (!this.panelTotalCreatedCasesDocuments.Visible)
            {
                detailHeight = detailHeight - this.panelTotalCreatedCasesDocuments.Height;
            }

            if (!this.panelPopularProducts.Visible)
            {
                detailHeight = detailHeight - this.panelPopularProducts.Height;
            }

            if (!this.panelUnsuccessfulProductAttempts.Visible)
            {
                detailHeight = detailHeight - this.panelUnsuccessfulProductAttempts.Height;
            }

            if (!this.panelPopularFaq.Visible)
            {
                detailHeight = detailHeight - this.panelPopularFaq.Height;
            }

            if (!this.panelPopularThemepage.Visible)
            {
                detailHeight = detailHeight - this.panelPopularThemepage.Height;
            }

            // Same containment rule as the handling-time panel: the phone metric height is removed
            // separately only inside a visible panelPhone, and the email metric check below
            // follows the same rule.
            if (this.panelPhone.Visible && !this.panelPhoneMetric.Visible)
            {
                detailHeight = detailHeight - this.panelPhoneMetric.Height;
            }

            if (this.panelEmail.Visible && !this.panelEmailMetric.Visible)
            {
                detailHeight = detailHeight - this.panelEmailMetric.Height;
            }

            // Example: a 10 in detail band and a 3 in panelPhone holding a 1 in metric panel. With
            // PHONEMETRIC off and the phone channel on, 1 in is removed, leaving 9 in. With both
            // off, panelPhone is hidden and only its 3 in is removed, leaving 7 in, not 6 in.
            if (!this.panelPhone.Visible)
            {
                detailHeight = detailHeight - this.panelPhone.Height;
            }

            if (!this.panelEmail.Visible)
            {
                detailHeight = detailHeight - this.panelEmail.Height;
            }

            // The inner panels of panelSocialMedia are not checked one by one, so while it is
            // shown its full designed height is kept.
            if (!this.panelSocialMedia.Visible)
            {
                detailHeight = detailHeight - this.panelSocialMedia.Height;
            }

            if (!this.panelEmployeeSummary.Visible)
            {
                detailHeight = detailHeight - this.panelEmployeeSummary.Height;

            }

            // Only this assignment changes the band; every step above works on the local
            // detailHeight.
            this.detail.Height = detailHeight;
        }

        #region Data source forming


        /// <summary>
        /// Inits the data source.
        /// </summary>
        private void InitDataSource()
        {
            // TotalContactHistories gates every contact-based table and graph. With no contact
            // histories, each one gets a new empty list of the element type it normally binds, so
            // it renders no rows instead of reading the data source's collections.
            if (monthlyReportDataSource.TotalContactHistories > 0)
            {

                this.crstabContactsPerDay.DataSource = monthlyReportDataSource.ContactsPerPeriod;
                this.tblContactsPerChannel.DataSource = monthlyReportDataSource.ContactsPerChannel;
                this.tblContactsPerHandling.DataSource = monthlyReportDataSource.ContactsPerHandling;
                this.tblHandlingTimePhone.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormForPhone;
                this.tblHandlingTimeEmail.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormForEmail;
                this.tblContactsPerQuestion.DataSource = monthlyReportDataSource.ContactsPerQuestions;
                this.tblContactsPerAnswer.DataSource = monthlyReportDataSource.ContactsPerAnswers;
                this.tblContactsPerRole.DataSource = monthlyReportDataSource.ContactsPerRoles;
                this.tblHandlingTimeSocialMedia.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormTableDataForSocialMedia;
                this.tblSocialMediaMetric.DataSource = monthlyReportDataSource.SocialMediaMetricTableData;


                this.grphContactsPerDay.DataSource = monthlyReportDataSource.ContactsPerPeriodGraph;
                this.grphContactsPerChannel.DataSource = monthlyReportDataSource.ContactsPerChannelGraph;
                this.grphContactsPerHandling.DataSource = monthlyReportDataSource.ContactsPerHandlingGraph;

                // Each channel has two graphs: one is bound to the handling-time norm series, and
                // the one ending in 1 is bound to the plain handling-time series.
                this.grphHandlingTimePhone.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormForPhoneGraph;
                this.grphHandlingTimePhone1.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeForPhoneGraph;
                this.grphHandlingTimeEmail.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormForEmailGraph;
                this.grphHandlingTimeEmail1.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeForEmailGraph;
                this.grphHandlingTimeSocialMedia.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeNormForSocialMediaGraph;
                this.grphHandlingTimeSocialMedia1.DataSource = monthlyReportDataSource.ContactsPerHandlingTimeForSocialMediaGraph;

            }
            else
            {
                this.crstabContactsPerDay.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerChannel.DataSource = new List<SimpleValue>();
                this.tblContactsPerHandling.DataSource = new List<SimpleValue>();
                this.tblHandlingTimePhone.DataSource = new List<SimpleValue>();
                this.tblHandlingTimeEmail.DataSource = new List<SimpleValue>();
                this.tblContactsPerQuestion.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerAnswer.DataSource = new List<LocationPerPeriod>();
                this.tblContactsPerRole.DataSource = new List<LocationPerPeriod>();
                this.tblHandlingTimeSocialMedia.DataSource = new List<SimpleValue>();
                this.tblSocialMediaMetric.DataSource = new List<SimpleValue>();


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

            // The bindings from here on run whatever TotalContactHistories is, each with its own
            // count check or none.
            this.tblEmailTopic.DataSource = monthlyReportDataSource.EmailsPerPeriod;

            // Failed-attempt rows are bound only when TotalFailedAttempts is positive, otherwise
            // an empty list; the task status graph below uses TotalCallbackNotesCreated in the
            // same way.
            this.tblCallbackFailedAttempts.DataSource = (monthlyReportDataSource.TotalFailedAttempts > 0) ? monthlyReportDataSource.ContactsPerCallbackAttempt : new List<LocationPerPeriod>();
            this.tblCreatedCallbackNotes.DataSource = monthlyReportDataSource.CallbackNotePerPeriod;
            this.tblCallbackNotesAverageHandlingTime.DataSource = monthlyReportDataSource.CallbackNoteHandlingTime;
            this.grphTasksStatusCount.DataSource = (monthlyReportDataSource.TotalCallbackNotesCreated > 0) ? monthlyReportDataSource.CallbackNoteStatusCountsGraph : new List<LocationPerPeriod>();

            // grouping of Cases created and Documents created
            if (monthlyReportDataSource.TotalCases > 0 || monthlyReportDataSource.TotalDocuments > 0)
            {
                this.grphCreatedCasesDocumentsCount.DataSource = monthlyReportDataSource.CreatedCasesAndDocumentsCountGraph;
            }
            else
            {
                this.grphCreatedCasesDocumentsCount.DataSource = new List<LocationPerPeriod>();
            }

            // Top lists and all employee and answer summary tables are bound directly, with no
            // count check.
            this.grphPopularProducts.DataSource = monthlyReportDataSource.TopPopularProductItemList;
            this.grphUnsuccessfulProduct.DataSource = monthlyReportDataSource.TopUnsuccessfulAttempstList;
            this.grphPopularFaqs.DataSource = monthlyReportDataSource.TopPopularFaqItemList;
            this.grphPopularThemepages.DataSource = monthlyReportDataSource.TopPopularThemeItemList;
            this.tblEmployeeSummary.DataSource = monthlyReportDataSource.EmployeeSummary;
            this.tblProductWiseEmployeeSummary.DataSource = monthlyReportDataSource.ProductWiseLocationEmployeeSummary;
            this.tblQuestionWiseEmployeeSummary.DataSource = monthlyReportDataSource.QuestionWiseLocationEmployeeSummary;
            this.tblThemepageWiseEmployeeSummary.DataSource = monthlyReportDataSource.ThemepageWiseLocationEmployeeSummary;
            this.tblQuestionWiseAnswerSummary.DataSource = monthlyReportDataSource.QuestionWiseLocationAnswerSummary;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = monthlyReportDataSource.QuestionAnswerWiseLocationEmployeeSummary;
            this.tblContactChannelWiseAnswer.DataSource = monthlyReportDataSource.ChannelWiseAnswerLocationSummary;

        }

        #endregion

        private void DrawPhoneMetricTable()
        {

        }

        /// <summary>
        /// Rebuilds tblTotalCreatedCasesDocuments from CreatedCasesAndDocumentsCount. It adds a
        /// Location column, then one column per period taken from the first location's
        /// CaseAndDocumentList, then a Total column. Each location gets three body rows: name,
        /// cases and documents. Example: 2 locations and 3 periods give 5 columns and 6 rows, which
        /// uses 5 header and 30 row textboxes from the lists. Any exception raised while building
        /// is logged, and the table is left as far as it got.
        /// </summary>
        private void DrawCasesDocumentsTable()
        {
            logger.Debug(">>tblTotalCreatedCasesDocuments_ItemDataBinding");
            try
            {
                List<CaseAndDocumentLocationTopic> tblTotalCasesDocumentCreated = monthlyReportDataSource.CreatedCasesAndDocumentsCount;
                // A null or empty list, or zero cases and documents overall, skips the rebuild and
                // sets only NoDataMessage, leaving the table's existing groups and cells in place.
                if (tblTotalCasesDocumentCreated != null && tblTotalCasesDocumentCreated.Count > 0)
                {
                    if (monthlyReportDataSource.TotalCases > 0 || monthlyReportDataSource.TotalDocuments > 0)
                    {
                        // Existing groups, columns and rows are cleared so the generated structure
                        // replaces the designed one instead of being appended to it.
                        this.tblTotalCreatedCasesDocuments.RowGroups.Clear();
                        this.tblTotalCreatedCasesDocuments.ColumnGroups.Clear();
                        this.tblTotalCreatedCasesDocuments.Body.Columns.Clear();
                        this.tblTotalCreatedCasesDocuments.Body.Rows.Clear();

                        List<TableColumn> tableColumns = new List<TableColumn>();
                        tableColumns.Add(new TableColumn(ReportResources.Location, "Fieldname", 1.5));
                        // Period columns come only from the first location, and every later
                        // location's CaseAndDocumentList is read by the same position, so each
                        // must hold at least as many periods in the same order.
                        tableColumns.AddRange(tblTotalCasesDocumentCreated[0].CaseAndDocumentList.Select(periods => new TableColumn(periods.Period, "Fieldname", 1)));
                        tableColumns.Add(new TableColumn(ReportResources.Total, "Fieldname", 1));


                        // Each column gets its own column group with a header textbox, so
                        // ColumnGroups, Body.Columns and header cells each end up with as many
                        // entries as tableColumns.
                        foreach (TableColumn tableColumn in tableColumns)
                        {
                            TableGroup tableGroup = new TableGroup();
                            tableGroup.Name = "tg" + tableColumn.Name;
                            this.tblTotalCreatedCasesDocuments.ColumnGroups.Add(tableGroup);
                            // Each body column takes the width the TableColumn asked for, the same
                            // width the header textbox is sized to.
                            this.tblTotalCreatedCasesDocuments.Body.Columns.Add(new TableBodyColumn(Unit.Inch(tableColumn.Width)));
                            tableGroup.ReportItem = GetTextboxForHeader(tableColumn.Name, tableColumn.Width);
                        }

                        int rowIndex = 0;
                        int colIndex = 0;
                        TableGroup detailTableGroupRow = new TableGroup();
                        // The single row group uses a grouping with a null expression, and each
                        // body row added below gets its own child group, so within this method the
                        // child groups match Body.Rows one for one.
                        detailTableGroupRow.Groupings.Add(new Telerik.Reporting.Grouping(null));
                        detailTableGroupRow.Name = "detailTableGroupRow";
                        this.tblTotalCreatedCasesDocuments.RowGroups.Add(detailTableGroupRow);
                        // Location rows
                        foreach (CaseAndDocumentLocationTopic locationitem in tblTotalCasesDocumentCreated)
                        {
                            colIndex = 0;
                            // First row with Location Name
                            TableGroup detail1sub3 = new TableGroup();
                            // Group names use the 1-based row number, giving samGrp1, samGrp2 and
                            // so on, running on across all locations.
                            detail1sub3.Name = "samGrp" + (rowIndex + 1);
                            // The 0.2 in row height matches the height GetTextboxForRowdata gives
                            // each cell.
                            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                            detailTableGroupRow.ChildGroups.Add(detail1sub3);
                            TextBox textboxRowdata;
                            for (colIndex = 0; colIndex < tableColumns.Count; colIndex++)
                            {
                                // The name row puts the location in column 0 and blank light gray
                                // cells in every other column, so each location block starts with
                                // a shaded heading row.
                                if (colIndex == 0)
                                {
                                    textboxRowdata = GetTextboxForRowdata(locationitem.Location, HorizontalAlign.Left, Color.LightGray);
                                }
                                else
                                {
                                    textboxRowdata = GetTextboxForRowdata("", HorizontalAlign.Left, Color.LightGray);
                                }
                                this.tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, textboxRowdata);
                            }
                            rowIndex = rowIndex + 1;
                            colIndex = 0;

                            // Second row with Cases
                            TableGroup detail1sub4 = new TableGroup();
                            detail1sub4.Name = "samGrp" + (rowIndex + 1);
                            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                            detailTableGroupRow.ChildGroups.Add(detail1sub4);
                            for (colIndex = 0; colIndex < tableColumns.Count; colIndex++)
                            {
                                // Column 0 holds the row label and the last column holds the
                                // location's overall total; a middle column maps to period
                                // colIndex - 1, so column 1 shows the first period.
                                if (colIndex == 0)
                                {
                                    textboxRowdata = GetTextboxForRowdata(ReportResources.Case, HorizontalAlign.Right);
                                }
                                else if (colIndex == tableColumns.Count - 1)
                                {
                                    textboxRowdata = GetTextboxForRowdata(locationitem.TotalCaseCreated.ToString());
                                }
                                else
                                {
                                    textboxRowdata = GetTextboxForRowdata(locationitem.CaseAndDocumentList[colIndex - 1].TotalCaseCreated.ToString());
                                }
                                this.tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, textboxRowdata);
                            }
                            rowIndex = rowIndex + 1;
                            colIndex = 0;
                            // Third row with Document
                            TableGroup detail1sub5 = new TableGroup();
                            detail1sub5.Name = "samGrp" + (rowIndex + 1);
                            this.tblTotalCreatedCasesDocuments.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.2)));
                            detailTableGroupRow.ChildGroups.Add(detail1sub5);
                            for (colIndex = 0; colIndex < tableColumns.Count; colIndex++)
                            {
                                if (colIndex == 0)
                                {
                                    textboxRowdata = GetTextboxForRowdata(ReportResources.Document, HorizontalAlign.Right);
                                }
                                else if (colIndex == tableColumns.Count - 1)
                                {
                                    textboxRowdata = GetTextboxForRowdata(locationitem.TotalDocumentCreated.ToString());
                                }
                                else
                                {
                                    textboxRowdata = GetTextboxForRowdata(locationitem.CaseAndDocumentList[colIndex - 1].TotalDocumentCreated.ToString());
                                }
                                this.tblTotalCreatedCasesDocuments.Body.SetCellContent(rowIndex, colIndex, textboxRowdata);
                            }
                            // rowIndex advances by three per location, so the 0-based location n
                            // starts at body row 3n.
                            rowIndex = rowIndex + 1;
                            colIndex = 0;
                        }

                    }
                    else
                    {
                        this.tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                    }
                }
                else
                {
                    this.tblTotalCreatedCasesDocuments.NoDataMessage = ReportResources.NoDataFoundMessage;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            logger.Debug("<<tblTotalCreatedCasesDocuments_ItemDataBinding");



        }





        /// <summary>
        /// Takes the textbox at textBoxHeaderCounter from textboxHeaderList and styles it as a
        /// column header, with a lavender background, a light gray bottom border and top-left text.
        /// It is sized width by height inches, 0.4 in tall by default. The counter only moves
        /// forward here, so each call uses a new entry and the list must be long enough for every
        /// header requested.
        /// </summary>
        private TextBox GetTextboxForHeader(string textValue, double width, double angle = 0, double height = 0.4)
        {
            TextBox textboxForRowdata = textboxHeaderList[textBoxHeaderCounter];
            textboxForRowdata.Style.BorderColor.Bottom = Color.LightGray;
            textboxForRowdata.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textboxForRowdata.Style.BackgroundColor = Color.Lavender;
            textboxForRowdata.Style.TextAlign = HorizontalAlign.Left;
            textboxForRowdata.Style.VerticalAlign = VerticalAlign.Top;
            textboxForRowdata.Value = textValue;
            textboxForRowdata.Angle = angle;
            textboxForRowdata.Size = new SizeU(Unit.Inch(width), Unit.Inch(height));
            textBoxHeaderCounter++;
            return textboxForRowdata;
        }
        /// <summary>
        /// Uses the same pooling as GetTextboxForHeader, but draws from textboxRowDataList through
        /// textboxRowdataCounter and gives every textbox a fixed size of 0.64 by 0.2 in; the
        /// column's width comes from its TableBodyColumn.
        /// </summary>
        private TextBox GetTextboxForRowdata(string textValue, HorizontalAlign horizontalAlign = HorizontalAlign.Left, Color? backgroundColor = null)
        {
            TextBox textboxForRowdata = textboxRowDataList[textboxRowdataCounter];
            textboxForRowdata.Style.BorderColor.Bottom = Color.LightGray;
            textboxForRowdata.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            textboxForRowdata.Style.TextAlign = horizontalAlign;
            // The background is set only when a colour is passed; otherwise the textbox keeps
            // whatever background it already had, so a call without a colour does not clear an
            // earlier one.
            if (backgroundColor.HasValue)
            {
                textboxForRowdata.Style.BackgroundColor = backgroundColor.Value;
            }
            textboxForRowdata.Style.VerticalAlign = VerticalAlign.Top;
            textboxForRowdata.Value = textValue;
            textboxForRowdata.Size = new SizeU(Unit.Inch(0.64), Unit.Inch(0.2));
            textboxRowdataCounter++;

            return textboxForRowdata;
        }

    }
}
