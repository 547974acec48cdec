/*
 * Sets up a weekly per-location report from two shared objects, `reportSettings` and
 * `weeklyReportDataSource`. Section flags in `reportSettings.Sections` decide which panels are
 * shown. `setReportHeight` then shrinks the detail section by the height of each hidden panel. It
 * reads the `Visible` values, so it must run after they are set. `InitDataSource` binds each table
 * and graph either to a collection from the data source or to an empty list when the matching
 * total is zero. `DrawPhoneMetricTable` rebuilds the phone metric table cell by cell. Each method
 * that uses `logger.Error` logs exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.DataSource;
using log4net;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Report
    {

        /// <summary>
        /// Shows or hides each report panel from its section flag, then resizes the detail section.
        /// Everything runs in one try block. If any lookup or assignment throws, the panels after
        /// it keep their designer visibility and `setReportHeight` is never reached.
        /// </summary>
        private void InitializeUIVisibility()
        {
            try
            {
                // Each of these panels simply mirrors one flag: true shows the panel, false hides
                // it.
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
                // This panel reads the same POPULARPRODUCTS flag as `panelPopularProducts`, so the
                // two panels always show and hide together.
                this.panelUnsuccessfulProductAttempts.Visible = reportSettings.Sections["POPULARPRODUCTS"];
                this.panelPopularFaq.Visible = reportSettings.Sections["POPULARFAQS"];
                this.panelPopularThemepage.Visible = reportSettings.Sections["POPULARTHEMEPAGES"];
                this.panelPhoneMetric.Visible = reportSettings.Sections["PHONEMETRIC"];
                this.panelEmailMetric.Visible = reportSettings.Sections["EMAILMETRIC"];
                
                // The phone container is only ever forced hidden here, never forced visible. If
                // both flags are false it is hidden. If either flag is true it keeps its designer
                // visibility. Its child panels were already set above.
                if (!reportSettings.Sections["CONTACTSPERPHONECHANNEL"] && !reportSettings.Sections["PHONEMETRIC"])
                    this.panelPhone.Visible = false;
               
                // Follows the same rule as the phone container, but for the email channel flag and
                // the EMAILMETRIC flag.
                if (!reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] && !reportSettings.Sections["EMAILMETRIC"])
                    this.panelEmail.Visible = false;

                // The social media container is hidden only when all three channel flags are
                // false. In this method, these three flags affect nothing but this container.
                if (!reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"] && !reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"] && !reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"])
                    this.panelSocialMedia.Visible = false;

                // Employee summary visibility is set after the container checks. Like the
                // assignments above, it mirrors a single flag.
                this.panelEmployeeSummary.Visible = reportSettings.Sections["EMPLOYEESUMMARY"];

                // Must come after every `Visible` assignment, because the height calculation reads
                // those values.
                setReportHeight();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so report creation goes on with whatever
                // visibility was set before the failure.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Starts from the designed detail height and subtracts the height of each hidden panel, so
        /// hidden sections leave no empty gap. Example: detail 10in, `panelPhone` 3in containing
        /// `panelHandlingTimePhone` 1in and `panelPhoneMetric` 2in. If the phone container is shown
        /// but its metric panel is hidden, the result is 10 − 2 = 8in. If the container itself is
        /// hidden, only its 3in is taken, giving 7in.
        /// </summary>
        private void setReportHeight()
        {
            Unit height = this.detail.Height;
            // A panel nested inside panelPhone or panelEmail is subtracted on its own only while
            // its container is shown.
            if (!panelContactsPerDay.Visible)
                height -= panelContactsPerDay.Height;
            if (!panelContactsPerHandling.Visible)
                height -= panelContactsPerHandling.Height;
            

            if (!panelContactsPerChannel.Visible)
                height -= panelContactsPerChannel.Height;
            if (panelPhone.Visible && !panelHandlingTimePhone.Visible)
                height -= panelHandlingTimePhone.Height;
            if (panelEmail.Visible && !panelHandlingTimeEmail.Visible)
                height -= panelHandlingTimeEmail.Height;
            if (!panelContactsPerQuestionAnswer.Visible)
                height -= panelContactsPerQuestionAnswer.Height;
            if (!panelCallbackNotes.Visible)
                height -= panelCallbackNotes.Height;
            if (!panelCallbackNotesAverageHandlingTime.Visible)
                height -= panelCallbackNotesAverageHandlingTime.Height;
            if (!panelCallbackFailedAttempts.Visible)
                height -= panelCallbackFailedAttempts.Height;
            if (!panelTotalCreatedCasesDocuments.Visible)
                height -= panelTotalCreatedCasesDocuments.Height;
            // The popular theme page and unsuccessful product panels are subtracted like the rest.
            if (!panelPopularThemepage.Visible)
                height -= panelPopularThemepage.Height;
            if (!panelUnsuccessfulProductAttempts.Visible)
                height -= panelUnsuccessfulProductAttempts.Height;
            if (!panelPopularProducts.Visible)
                height -= panelPopularProducts.Height;
            if (!panelPopularFaq.Visible)
                height -= panelPopularFaq.Height;
            if (panelPhone.Visible && !panelPhoneMetric.Visible)
                height -= panelPhoneMetric.Height;
            if (panelEmail.Visible && !panelEmailMetric.Visible)
                height -= panelEmailMetric.Height;
            // Hidden containers are subtracted as a whole here. This is why the conditions on the
            // nested panels above require the container to be visible; otherwise the same space
            // would be removed twice.
            if (!panelPhone.Visible)
                height -= panelPhone.Height;
            if (!panelEmail.Visible)
                height -= panelEmail.Height;
            if (!panelSocialMedia.Visible)
                height -= panelSocialMedia.Height;
            if (!panelEmployeeSummary.Visible)
                height -= panelEmployeeSummary.Height;
            // Unit subtraction can go below the real content height if panels overlap; the
            // result is assigned as is without a lower bound.
            detail.Height = height;
        }

        /// <summary>
        /// Binds every table, crosstab and graph to its collection on `weeklyReportDataSource`.
        /// Several bindings check a total first. When that total is not positive, the item gets a
        /// new empty list instead, so it renders with no rows rather than using the data source's
        /// collection.
        /// </summary>
        private void InitDataSource()
        {
            // A single contact-history count guards all contact, channel, handling-time,
            // question/answer/role and social media items at once.
            if (weeklyReportDataSource.TotalContactHistories > 0)
            {
                this.crstabContactsPerDay.DataSource = weeklyReportDataSource.ContactsPerPeriod;
                this.tblContactsPerChannel.DataSource = weeklyReportDataSource.ContactsPerChannel;
                this.tblContactsPerHandling.DataSource = weeklyReportDataSource.ContactsPerHandling;
                this.tblHandlingTimePhone.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormForPhone;
                this.tblHandlingTimeEmail.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormForEmail;
                this.tblContactsPerQuestion.DataSource = weeklyReportDataSource.ContactsPerQuestions;
                this.tblContactsPerAnswer.DataSource = weeklyReportDataSource.ContactsPerAnswers;
                this.tblContactsPerRole.DataSource = weeklyReportDataSource.ContactsPerRoles;
                this.tblHandlingTimeSocialMedia.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormTableDataForSocialMedia;
                this.tblSocialMediaMetric.DataSource = weeklyReportDataSource.SocialMediaMetricTableData;
                this.tblContactChannelWiseAnswer.DataSource = weeklyReportDataSource.ChannelWiseAnswerLocationSummary;

                this.grphContactsPerDay.DataSource = weeklyReportDataSource.ContactsPerPeriodGraph;
                this.grphContactsPerChannel.DataSource = weeklyReportDataSource.ContactsPerChannelGraph;
                this.grphContactsPerHandling.DataSource = weeklyReportDataSource.ContactsPerHandlingGraph;
                this.grphHandlingTimePhone.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormForPhoneGraph;
                this.grphHandlingTimePhone1.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeForPhoneGraph;
                this.grphHandlingTimeEmail.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormForEmailGraph;
                this.grphHandlingTimeEmail1.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeForEmailGraph;
                this.grphHandlingTimeSocialMedia.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeNormForSocialMediaGraph;
                this.grphHandlingTimeSocialMedia1.DataSource = weeklyReportDataSource.ContactsPerHandlingTimeForSocialMediaGraph;
            }
            else
            {
                // When there are no contact histories, each item gets a fresh, empty list of a row
                // type matching its normal binding. `tblContactChannelWiseAnswer` is assigned only
                // in the branch above, so here it keeps whatever data source it already had.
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
            // These bindings use the data source collections directly, whatever the totals are.
            this.tblEmailTopic.DataSource = weeklyReportDataSource.EmailsPerPeriod;
            // Failed callback attempts are shown only when `TotalFailedAttempts` is positive. The
            // task status graph below is likewise guarded by the count of callback notes created.
            this.tblCallbackFailedAttempts.DataSource = weeklyReportDataSource.TotalFailedAttempts > 0 ? weeklyReportDataSource.ContactsPerCallbackAttempt : new List<LocationPerPeriod>();
            this.tblCreatedCallbackNotes.DataSource = weeklyReportDataSource.CallbackNotePerPeriod;
            this.tblCallbackNotesAverageHandlingTime.DataSource = weeklyReportDataSource.CallbackNoteHandlingTime;
            this.grphTasksStatusCount.DataSource = weeklyReportDataSource.TotalCallbackNotesCreated > 0 ? weeklyReportDataSource.CallbackNoteStatusCountsGraph : new List<LocationPerPeriod>();

            // The cases/documents graph is filled when either count is positive. Example: 0 cases
            // and 3 documents still binds the real graph data.
            if (weeklyReportDataSource.TotalCases > 0 || weeklyReportDataSource.TotalDocuments > 0)
            {
                this.grphCreatedCasesDocumentsCount.DataSource = weeklyReportDataSource.CreatedCasesAndDocumentsCountGraph;
            }
            else
            {
                this.grphCreatedCasesDocumentsCount.DataSource = new List<LocationPerPeriod>();
            }
            // The top-item graphs and all the employee/answer summary tables are bound without any
            // total check.
            this.grphPopularProducts.DataSource = weeklyReportDataSource.TopPopularProductItemList;
            this.grphUnsuccessfulProduct.DataSource = weeklyReportDataSource.TopUnsuccessfulAttempstList;
            this.grphPopularFaqs.DataSource = weeklyReportDataSource.TopPopularFaqItemList;
            this.grphPopularThemepages.DataSource = weeklyReportDataSource.TopPopularThemeItemList;

            this.tblEmployeeSummary.DataSource = weeklyReportDataSource.EmployeeSummary;
            this.tblProductWiseEmployeeSummary.DataSource = weeklyReportDataSource.ProductWiseLocationEmployeeSummary;
            this.tblQuestionWiseEmployeeSummary.DataSource = weeklyReportDataSource.QuestionWiseLocationEmployeeSummary;
            this.tblThemepageWiseEmployeeSummary.DataSource = weeklyReportDataSource.ThemepageWiseLocationEmployeeSummary;
            this.tblQuestionWiseAnswerSummary.DataSource = weeklyReportDataSource.QuestionWiseLocationAnswerSummary;
            this.tblQuestionAnswerWiseEmployeeSummary.DataSource = weeklyReportDataSource.QuestionAnswerWiseLocationEmployeeSummary;
        }

        /// <summary>
        /// Rebuilds `tblPhoneMetric` in code instead of binding it. There are two header columns
        /// (location, total), and each phone summary produces three body rows: a gray location row,
        /// a Direct row and a Forwarded row. With no calls made, it only sets the no-data message
        /// and leaves the designed table unchanged. Errors are logged, and the closing debug line
        /// is written either way.
        /// </summary>
        private void DrawPhoneMetricTable()
        {
            logger.Debug(">>tblPhoneMetric_ItemDataBinding");
            try
            {

                List<LocationPhoneSummary> locationPhoneSummary = weeklyReportDataSource.PhoneTopic;
                if (weeklyReportDataSource.TotalCallsMade > 0)
                {

                    // All groups, columns and rows are cleared first, so the designer layout does
                    // not mix with the generated one. The body row indexes used below then start
                    // at 0.
                    tblPhoneMetric.RowGroups.Clear();
                    tblPhoneMetric.ColumnGroups.Clear();
                    tblPhoneMetric.Body.Columns.Clear();
                    tblPhoneMetric.Body.Rows.Clear();
                    List<TableColumn> lstTableColumnsHeader = new List<TableColumn>();
                    // The header list sets the column count and widths in inches: 1.5 for the
                    // location column and 1.0 for the total column. The row loops below iterate
                    // over this list.
                    lstTableColumnsHeader.Add(new TableColumn(ReportResources.Location, "Fieldname", 1.5));
                    lstTableColumnsHeader.Add(new TableColumn(ReportResources.Total, "Fieldname", 1.0));
                    // Header of table 
                    foreach (TableColumn tblrow in lstTableColumnsHeader)
                    {
                        Telerik.Reporting.TableGroup column1Group = new TableGroup();
                        column1Group.Name = "tg" + tblrow.Name;
                        this.tblPhoneMetric.ColumnGroups.Add(column1Group);
                        this.tblPhoneMetric.Body.Columns.Add(new TableBodyColumn(Telerik.Reporting.Drawing.Unit.Inch(tblrow.Width)));
                        // Each column gets its own column group, whose header textbox carries the
                        // column name. The body column added just before gives the matching width.
                        column1Group.ReportItem = GetTextboxForHeader(tblrow.Name, tblrow.Width, 0.0, 0.40000009536743164);
                    }

                    // fill in the data in table
                    int t;
                    // for individual row count
                    int rowNumber = 0;
                    // One parent row group holds a child group for every generated body row. Child
                    // groups are added in the same order as the body rows, so child group n lines
                    // up with body row n.
                    Telerik.Reporting.TableGroup detailTableGroupRow = new TableGroup();
                    detailTableGroupRow.Groupings.Add(new Grouping(null));
                    detailTableGroupRow.Name = "detailTableGroupRow";
                    this.tblPhoneMetric.RowGroups.Add(detailTableGroupRow);
                    Telerik.Reporting.TextBox textbox;
                    // `rowNumber` moves forward by three per summary. Example: two summaries fill
                    // body rows 0–5, and their child groups are named samGrp1 through samGrp6.
                    foreach (LocationPhoneSummary dataRowNext in locationPhoneSummary)
                    {
                        // for columns
                        t = 0;
                        // adding new rows
                        Telerik.Reporting.TableGroup samQualificationGroup1 = new TableGroup();
                        samQualificationGroup1.Name = "samGrp" + (rowNumber + 1).ToString();
                        this.tblPhoneMetric.Body.Rows.Add(new TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895)));
                        detailTableGroupRow.ChildGroups.Add(samQualificationGroup1);

                        for (; t < lstTableColumnsHeader.Count; t++)
                        {
                            if (t == 0)
                            {
                                // In the location row, the first cell holds the location name and
                                // every other cell is blank. All cells get a light gray
                                // background, which sets this row apart from the count rows below
                                // it.
                                textbox = GetTextboxForRowdata(dataRowNext.Location, HorizontalAlign.Center, System.Drawing.Color.LightGray);
                            }
                            else
                            {
                                textbox = GetTextboxForRowdata("", HorizontalAlign.Center, System.Drawing.Color.LightGray);
                            }

                            // `SetCellContent` addresses the row just added by its zero-based
                            // index, so `rowNumber` must equal the number of body rows added
                            // before it.
                            this.tblPhoneMetric.Body.SetCellContent(rowNumber, t, textbox);
                        }
                        // Incremented only after all cells of the row are set, so the next row's
                        // group name (`rowNumber` + 1) and its cell index stay one-based and
                        // zero-based respectively.
                        rowNumber++;

                        // for columns
                        t = 0;

                        Telerik.Reporting.TableGroup samSubjectGroup = new TableGroup();
                        samSubjectGroup.Name = "samGrp" + (rowNumber + 1).ToString();
                        this.tblPhoneMetric.Body.Rows.Add(new TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895)));
                        detailTableGroupRow.ChildGroups.Add(samSubjectGroup);
                        // for each rows
                        for (; t < lstTableColumnsHeader.Count; t++)
                        {

                            if (t == 0)
                            {
                                textbox = GetTextboxForRowdata(ReportResources.Direct, HorizontalAlign.Right);
                            }
                            else if (t == lstTableColumnsHeader.Count - 1)
                            {
                                // With the two header columns built here, t is only 0 or 1. Column
                                // 1 is the last column, so this branch writes the direct count for
                                // every value cell.
                                textbox = GetTextboxForRowdata(dataRowNext.TotalDirectHandled.ToString(), HorizontalAlign.Center);
                            }
                            else
                            {
                                textbox = GetTextboxForRowdata(dataRowNext.TotalDirectHandled.ToString(), HorizontalAlign.Center);
                            }

                            // The direct count row has a right-aligned label and centered numbers,
                            // with no background color passed in.
                            this.tblPhoneMetric.Body.SetCellContent(rowNumber, t, textbox);

                        }
                        // Moves on to the third row of the same summary: forwarded calls, built
                        // the same way as the direct row.
                        rowNumber++;
                        // for columns
                        t = 0;
                        Telerik.Reporting.TableGroup direct = new TableGroup();
                        direct.Name = "samGrp" + (rowNumber + 1).ToString();
                        this.tblPhoneMetric.Body.Rows.Add(new TableBodyRow(Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895)));
                        detailTableGroupRow.ChildGroups.Add(direct);
                        // for each rows
                        for (; t < lstTableColumnsHeader.Count; t++)
                        {

                            if (t == 0)
                            {
                                textbox = GetTextboxForRowdata(ReportResources.Forwarded, HorizontalAlign.Right);
                            }
                            else if (t == lstTableColumnsHeader.Count - 1)
                            {
                                // The forwarded count goes in the total column. With two columns,
                                // the branch below it is never reached.
                                textbox = GetTextboxForRowdata(dataRowNext.TotalForwarded.ToString(), HorizontalAlign.Center);
                            }
                            else
                            {
                                textbox = GetTextboxForRowdata(dataRowNext.TotalForwarded.ToString(), HorizontalAlign.Center);
                            }

                            this.tblPhoneMetric.Body.SetCellContent(rowNumber, t, textbox);

                        }
                        // After this third increment, the next summary's location row starts at an
                        // index that is a multiple of three.
                        rowNumber++;
                    }
                }
                else
                {
                    // With no calls made, the designed layout stays and only the no-data message
                    // is set.
                    tblPhoneMetric.NoDataMessage = ReportResources.NoDataFoundMessage;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            // Written after the catch, so this exit trace appears whether the table was built,
            // skipped, or failed partway.
            logger.Debug("<<tblPhoneMetric_ItemDataBinding");

        }
    }
}
