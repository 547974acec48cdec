/*
 * Sets the captions, descriptions, column headers and empty-data messages of a Telerik weekly
 * location report from ReportResources strings. Some captions also include totals from
 * weeklyReportDataSource, or time-unit values and top-N counts from reportSettings. The one
 * method, InitializeUILabels, reads both of those fields, so they must be filled before it runs.
 * It first builds most label texts into locals and then writes them to the report items, and it
 * shows either the department or the local-group title according to reportSettings.BaseOnType. Any
 * exception is logged and not rethrown, so the report keeps whatever labels were already set when
 * the failure happened.
 */
using System;
using Dorneno.Kcs.Reports.DataSource;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {
        #region Private Methods
        /// <summary>
        /// Writes every caption, header and no-data text of the report in one pass. It reads the
        /// fields reportSettings (BaseOnType, SectionSettings, the popular-item counts) and
        /// weeklyReportDataSource (the totals), so both must already hold their values. If either
        /// field is null, the first access throws, the exception is logged below, and every label
        /// after that point keeps its designer default.
        /// </summary>
        private void InitializeUILabels()
        {
            // Everything is wrapped so that a missing resource, a missing section-settings key or
            // a graph without titles is only logged. The caller still gets a renderable report,
            // but any assignments after the failing line are skipped.
            try
            {
                // The ">>" entry marker pairs with the "<<" marker at the end. A log that shows
                // the entry but not the exit means the method stopped on an exception, which is
                // logged at Error level.
                logger.Debug(">>InitializeUILabels");

                // Exactly one of the two title boxes is shown when BaseOnType is "Department" or
                // "LocalGroup". The == comparison is ordinal and case-sensitive, so any other
                // value, including different casing or null, hides both titles.
                txtDepartmentTitle.Visible = (reportSettings.BaseOnType == "Department");
                txtLocalGroupTitle.Visible = (reportSettings.BaseOnType == "LocalGroup");

                string txtContactsPerDayDescriptionValue = ReportResources.ContactsPerDayDescription;
                string txtContactsPerDayTitleValue = ReportResources.ContactsPerDayTitle;
                string txtContactsPerChannelTitleValue = ReportResources.ContactsPerChannelTitle;
                string txtContactsPerChannelDescriptionValue = ReportResources.ContactsPerChannelDescription;
                string txtContactsPerHandlingTitleValue = ReportResources.DirectHandlingTitle;
                string txtContactsPerHandlingDescriptionValue = ReportResources.DirectHandlingDescription;
                string txtHandlingTimePhoneTitleValue = ReportResources.HandlingTimePhoneTitle;
                // The phone description resource is used as a format string: {0} receives the
                // TimeUnitValue and {1} the TimeUnitType of the CONTACTSPERPHONECHANNEL section. A
                // resource without those placeholders simply ignores the arguments, while a
                // placeholder index above {1} makes string.Format throw.
                string txtHandlingTimePhoneDescriptionValue = string.Format(ReportResources.HandlingTimePhoneDescription,
                    reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
                string grphHandlingTimePhone1TitleTextValue = ReportResources.AverageHandlingTimePhoneTitle;
                // The Minutes resource becomes the value-axis title of the phone handling-time
                // graph (assigned to graphAxis19 below). The email graph gets no axis title in
                // this method.
                string grphHandlingTimePhone1AxisTitleValue = ReportResources.Minutes;
                // Totals use the pattern resource text, then ": ", then the count. For example, if
                // TotalPhoneContacts is 42, the box reads the TotalPhoneContacts resource followed
                // by ": 42".
                string txtTotalPhoneContactsValue = ReportResources.TotalPhoneContacts + ": " + weeklyReportDataSource.TotalPhoneContacts.ToString();
                string txtHandlingTimeEmailTitleValue = ReportResources.HandlingTimeEmailTitle;
                // This works the same way as the phone description, but reads its unit value and
                // type from the CONTACTSPEREMAILCHANNEL section.
                string txtHandlingTimeEmailDescriptionValue = string.Format(ReportResources.HandlingTimeEmailDescription,
                    reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                string grphHandlingTimeEmail1TitleTextValue = ReportResources.AverageHandlingTimeTitle;
                string txtTotalEmailContactsValue = ReportResources.TotalEmailContacts + ": " + weeklyReportDataSource.TotalEmailContacts.ToString();
                // The title joins two resources with a slash and lowercases the second so it reads
                // as part of one phrase. If Answer is "Answer", the result is the
                // ContactPerQuestionTitle text followed by "/answer". The invariant culture keeps
                // the lowercasing the same on every server culture.
                string txtContactsPerQuestionAnswerTitleValue = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
                string txtContactsPerQuestionAnswerDescriptionValue = ReportResources.ContactPerTopicsDescription;
                string txtContactPerTopicTotalCaptionValue = ReportResources.TotalContactHistories + ": " + weeklyReportDataSource.TotalContactHistories.ToString();
                string txtContactPerQuestionTotalCaptionValue = ReportResources.TotalContactHistories + ": " + weeklyReportDataSource.TotalContactHistories.ToString();
                string txtTotalContactHistories_TypeValue = ReportResources.TotalContactHistories + ": " + weeklyReportDataSource.TotalContactHistories.ToString();
                string txtTotalContactHistories_DayValue = ReportResources.TotalContactHistories + ": " + weeklyReportDataSource.TotalContactHistories.ToString();
                string txtTotalContactHistories_ChannelValue = ReportResources.TotalContactHistories + ": " + weeklyReportDataSource.TotalContactHistories.ToString();
                string txtContactsPerQuestionTitleValue = ReportResources.ContactPerQuestionTitle;
                string txtContactsPerAnswerTitleValue = ReportResources.ContactPerAnswerTitle;
                string txtContactsPerRoleTitleValue = ReportResources.ContactPerRoleTitle;
                string txtCallbackNotesTitleValue = ReportResources.CallbackNotesTitle;
                string txtCallbackNotesDescriptionValue = ReportResources.CallbackNotesDescription;
                string txtTotalCallbackNotesCreatedValue = ReportResources.TotalCallbackNotes + ": " + weeklyReportDataSource.TotalCallbackNotesCreated.ToString();
                // CallbackNote is prefixed to the generic average-handling-time title, and the
                // title is lowercased so it continues the phrase after the prefix.
                string txtCallbackNotesAverageHandlingTimeTitleValue = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
                // This uses the CALLBACKNOTEAVERAGEHANDLINGTIME section, again with {0} as the
                // unit value and {1} as the unit type.
                string txtCallbackNotesAverageHandlingTimeDescriptionValue = string.Format(ReportResources.AverageHandlingTimeDescription,
                    reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
                string txtCallbackFailedAttemptsTitleValue = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                string txtCallbackFailedAttemptsDescriptionValue = ReportResources.FailedAttemptsDescription;
                // For failed attempts, the caption and the number go into two separate boxes, so
                // the count string has no label prefix. That differs from the other totals in this
                // method.
                string txtTotalFailedAttemptsValue = ReportResources.FailedAttemptsTitle;
                string txtTotalFailedAttemptsCountValue = weeklyReportDataSource.TotalFailedAttempts.ToString();
                string txtTotalCreatedCasesDocumentsTitleValue = ReportResources.NumberOfCreatedCasesDocumentsTitle;
                string txtTotalCreatedCasesDocumentsDescriptionValue = ReportResources.NumberOfCreatedCasesDocumentsDescription;
                string txtPopularProductsTitleValue = ReportResources.PopularProductsTitle;
                // The configured number of popular products fills {0} of the description. For
                // example, with PopuparProductCount 10, a resource such as "Top {0} products"
                // renders as "Top 10 products".
                string txtPopularProductsDescriptionValue = string.Format(ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);
                string txtUnsuccessfulProductTitleValue = ReportResources.UnsuccessfulFirstAttemptProductsTitle;
                string txtUnsuccessfulProductDescriptionValue = ReportResources.UnsuccessfulFirstAttemptProductsDescription;
                string txtPopularFaqTitleValue = ReportResources.PopularFAQTitle;
                string txtPopularFaqDescriptionValue = string.Format(ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);
                string txtPopularThemepagesTitleValue = ReportResources.PopularThemepagesTitle;
                string txtPopularThemepagesDescriptionValue = string.Format(ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);
                string txtPhoneMetricTitleValue = ReportResources.PhoneMetricTitle;
                string txtPhoneMetricDescriptionValue = ReportResources.PhoneMetricDescription;
                string txtTotalCallsMadeValue = ReportResources.TotalCallsMade + ": " + weeklyReportDataSource.TotalCallsMade.ToString();
                string txtEmailTitleValue = ReportResources.EmailMetricTitle;
                string txtEmailDescriptionValue = ReportResources.EmailMetricDescription;
                string txtEmailTopicTotalValue = ReportResources.TotalEmailsHandled + ": " + weeklyReportDataSource.TotalEmailsHandled.ToString();

                //Contacts Per Day
                txtContactsPerDayDescription.Value = txtContactsPerDayDescriptionValue;
                txtContactsPerDayTitle.Value = txtContactsPerDayTitleValue;

                //Contacts Per Channel
                txtContactsPerChannelTitle.Value = txtContactsPerChannelTitleValue;
                txtContactsPerChannelDescription.Value = txtContactsPerChannelDescriptionValue;

                //Contacts Per Handling
                txtContactsPerHandlingTitle.Value = txtContactsPerHandlingTitleValue;
                txtContactsPerHandlingDescription.Value = txtContactsPerHandlingDescriptionValue;

                //Phone Metric
                txtHandlingTimePhoneTitle.Value = txtHandlingTimePhoneTitleValue;
                txtHandlingTimePhoneDescription.Value = txtHandlingTimePhoneDescriptionValue;
                // Indexing Titles[0] assumes the graph was designed with at least one title.
                // Without one, this throws and the remaining labels are skipped through the catch.
                grphHandlingTimePhone1.Titles[0].Text = grphHandlingTimePhone1TitleTextValue;
                graphAxis19.Title = grphHandlingTimePhone1AxisTitleValue;
                txtTotalPhoneContacts.Value = txtTotalPhoneContactsValue;

                //Email Metric
                txtHandlingTimeEmailTitle.Value = txtHandlingTimeEmailTitleValue;
                txtHandlingTimeEmailDescription.Value = txtHandlingTimeEmailDescriptionValue;
                // The email graph title uses the generic AverageHandlingTimeTitle, not an
                // email-specific resource like the phone graph's title.
                grphHandlingTimeEmail1.Titles[0].Text = grphHandlingTimeEmail1TitleTextValue;
                txtTotalEmailContacts.Value = txtTotalEmailContactsValue;

                //question-answer
                txtContactsPerQuestionAnswerTitle.Value = txtContactsPerQuestionAnswerTitleValue;
                txtContactsPerQuestionAnswerDescription.Value = txtContactsPerQuestionAnswerDescriptionValue;
                txtContactPerTopicTotalCaption.Value = txtContactPerTopicTotalCaptionValue;
                txtContactPerQuestionTotalCaption.Value = txtContactPerQuestionTotalCaptionValue;
                txtTotalContactHistories_Type.Value = txtTotalContactHistories_TypeValue;
                txtTotalContactHistories_Day.Value = txtTotalContactHistories_DayValue;
                txtTotalContactHistories_Channel.Value = txtTotalContactHistories_ChannelValue;
                txtContactsPerQuestionTitle.Value = txtContactsPerQuestionTitleValue;
                txtContactsPerAnswerTitle.Value = txtContactsPerAnswerTitleValue;
                txtContactsPerRoleTitle.Value = txtContactsPerRoleTitleValue;

                //callback notes
                txtCallbackNotesTitle.Value = txtCallbackNotesTitleValue;
                txtCallbackNotesDescription.Value = txtCallbackNotesDescriptionValue;
                txtTotalCallbackNotesCreated.Value = txtTotalCallbackNotesCreatedValue;
                txtCallbackNotesAverageHandlingTimeTitle.Value = txtCallbackNotesAverageHandlingTimeTitleValue;
                txtCallbackNotesAverageHandlingTimeDescription.Value = txtCallbackNotesAverageHandlingTimeDescriptionValue;
                txtCallbackFailedAttemptsTitle.Value = txtCallbackFailedAttemptsTitleValue;
                txtCallbackFailedAttemptsDescription.Value = txtCallbackFailedAttemptsDescriptionValue;
                // The caption box gets only the FailedAttemptsTitle resource, and the number goes
                // into the separate count box on the next line.
                txtTotalFailedAttempts.Value = txtTotalFailedAttemptsValue;
                txtTotalFailedAttemptsCount.Value = txtTotalFailedAttemptsCountValue;

                //created cases documents count
                txtTotalCreatedCasesDocumentsTitle.Value = txtTotalCreatedCasesDocumentsTitleValue;
                txtTotalCreatedCasesDocumentsDescription.Value = txtTotalCreatedCasesDocumentsDescriptionValue;

                //popular products
                txtPopularProductsTitle.Value = txtPopularProductsTitleValue;
                txtPopularProductsDescription.Value = txtPopularProductsDescriptionValue;

                //popular themepages
                txtPopularThemepagesTitle.Value = txtPopularThemepagesTitleValue;
                txtPopularThemepagesDescription.Value = txtPopularThemepagesDescriptionValue;

                //unsuccessful first attempt products
                txtUnsuccessfulProductTitle.Value = txtUnsuccessfulProductTitleValue;
                txtUnsuccessfulProductDescription.Value = txtUnsuccessfulProductDescriptionValue;

                //popular faqs
                txtPopularFaqTitle.Value = txtPopularFaqTitleValue;
                txtPopularFaqDescription.Value = txtPopularFaqDescriptionValue;

                //contact per employee
                txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
                txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;

                txtPhoneMetricTitle.Value = txtPhoneMetricTitleValue;
                txtPhoneMetricDescription.Value = txtPhoneMetricDescriptionValue;
                txtTotalCallsMade.Value = txtTotalCallsMadeValue;
                txtEmailTitle.Value = txtEmailTitleValue;
                txtEmailDescription.Value = txtEmailDescriptionValue;
                txtEmailTopicTotal.Value = txtEmailTopicTotalValue;

                // The two social-media total boxes get identical text, both built from
                // TotalMessagesMade.
                string txtTotalSocialMediaContactsValue = ReportResources.TotalMessagesMade + ": " + weeklyReportDataSource.TotalMessagesMade.ToString();
                string txtTotalSocialMediaCountValue = ReportResources.TotalMessagesMade + ": " + weeklyReportDataSource.TotalMessagesMade.ToString();
                string grphHandlingTimeSocialMedia1TitleTextValue = ReportResources.AverageHandlingTimeSocialMediaTitle;
                string txtHandlingTimeSocialMediaTitleValue = ReportResources.HandlingTimeSocialMediaTitle;
                // Six arguments fill placeholders {0} to {5} in pairs of value and unit: Facebook
                // is {0}/{1}, Twitter is {2}/{3} and WhatsApp is {4}/{5}. All three section keys
                // must exist, or the lookup fails before any social-media label is set.
                string txtHandlingTimeSocialMediaDescriptionValue = string.Format(ReportResources.HandlingTimeSocialPerDescription,
                   reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                    reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                   reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
                string grphHandlingTimeSocialMedia2TitleTextValue = ReportResources.AverageHandlingTimeTitle;
                string txtSocialMediaMetricTitleValue = ReportResources.SocialMediaMetricsTitle;
                string txtSocialMediaMetricDescriptionValue = ReportResources.SocialMediaMetricsDescription;
                string textBox2_2Value = ReportResources.Location;
                string textBox89_2Value = ReportResources.Location;
                // This two-line header puts the channel name on the first line. The second line is
                // the localized Total and the fixed text "Per (%)" separated by five spaces, so
                // the two sub-headers sit over their two columns. "Per (%)" is not taken from the
                // resources, so it appears the same in every language.
                string textBox90_2Value = ReportResources.Phone + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                string textBox91_2Value = ReportResources.Email + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                string textBox94_2Value = ReportResources.Total;
                string textBox21_2Value = ReportResources.Location;
                string textBox14_2Value = ReportResources.Direct;
                string textBox6_2Value = ReportResources.CallbackNote;
                string textBox4_2Value = ReportResources.Transfer;
                string textBox22_2Value = ReportResources.Total;
                string textBox38_2Value = ReportResources.Location;
                string textBox39_2Value = ReportResources.WithinStandard;
                string textBox40_2Value = ReportResources.OutsideStandard;
                string textBox43_2Value = ReportResources.Total;
                string textBox47_2Value = ReportResources.Location;
                string textBox48_2Value = ReportResources.WithinStandard;
                string textBox49_2Value = ReportResources.OutsideStandard;
                string textBox50_2Value = ReportResources.Total;
                string textBox54_2Value = ReportResources.Location;
                string textBox57_2Value = ReportResources.Question;
                string textBox60_2Value = ReportResources.Answer;
                string textBox65_2Value = ReportResources.Role;
                string textBox68_2Value = ReportResources.Location;
                string textBox79_2Value = ReportResources.Location;
                // The header appends the Days resource in parentheses, so this column's handling
                // time is labelled in days.
                string textBox80_2Value = ReportResources.AverageHandlingTimeTitle + " (" + ReportResources.Days + ")";
                string textBox81_2Value = ReportResources.HandledWithinStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                string textBox82_2Value = ReportResources.HandledOutsideStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                // The header joins Total with the lowercased Handled resource into one phrase, for
                // example "Total handled" when the resources are "Total" and "Handled".
                string textBox83_2Value = ReportResources.Total + " " + ReportResources.Handled.ToLowerInvariant();
                string textBox72_2Value = ReportResources.Reason;
                string textBox98_2Value = ReportResources.Location;
                string textBox99_2Value = ReportResources.PhoneSessions;
                string textBox100_2Value = ReportResources.DirectHandledPhoneCalls;
                string textBox101_2Value = ReportResources.TransferredPhoneCalls;
                string textBox102_2Value = ReportResources.AverageSessionDurationTitle;
                string textBox107_2Value = ReportResources.EmailSessions;
                string textBox105_2Value = ReportResources.AverageDurationEmail;
                string textBox103_2Value = ReportResources.CallbackNotesCreated;
                string textBox173_2Value = ReportResources.Location;
                string textBox158_2Value = ReportResources.Type;
                string textBox179_2Value = ReportResources.WithinStandard;
                string textBox180_2Value = ReportResources.OutsideStandard;
                string textBox183_2Value = ReportResources.Percentage;
                string textBox181_2Value = ReportResources.Total;
                string textBox192_2Value = ReportResources.Location;
                string textBox193_2Value = ReportResources.Type;
                string textBox194_2Value = ReportResources.Public;
                string textBox195_2Value = ReportResources.Private;
                string textBox197_2Value = ReportResources.Total;


                txtTotalSocialMediaContacts.Value = txtTotalSocialMediaContactsValue;
                txtTotalSocialMediaCount.Value = txtTotalSocialMediaCountValue;
                grphHandlingTimeSocialMedia1.Titles[0].Text = grphHandlingTimeSocialMedia1TitleTextValue;
                txtHandlingTimeSocialMediaTitle.Value = txtHandlingTimeSocialMediaTitleValue;
                txtHandlingTimeSocialMediaDescription.Value = txtHandlingTimeSocialMediaDescriptionValue;
                grphHandlingTimeSocialMedia.Titles[0].Text = grphHandlingTimeSocialMedia2TitleTextValue;
                txtSocialMediaMetricTitle.Value = txtSocialMediaMetricTitleValue;
                txtSocialMediaMetricDescription.Value = txtSocialMediaMetricDescriptionValue;
                // Each header box receives its matching _2Value local. The numbers match, for
                // example textBox90 gets textBox90_2Value.
                textBox2.Value = textBox2_2Value;
                textBox89.Value = textBox89_2Value;
                textBox90.Value = textBox90_2Value;
                textBox91.Value = textBox91_2Value;
                textBox94.Value = textBox94_2Value;
                textBox21.Value = textBox21_2Value;
                textBox14.Value = textBox14_2Value;
                textBox6.Value = textBox6_2Value;
                textBox4.Value = textBox4_2Value;
                textBox22.Value = textBox22_2Value;
                textBox38.Value = textBox38_2Value;
                textBox39.Value = textBox39_2Value;
                textBox40.Value = textBox40_2Value;
                textBox43.Value = textBox43_2Value;
                textBox47.Value = textBox47_2Value;
                textBox48.Value = textBox48_2Value;
                textBox49.Value = textBox49_2Value;
                textBox50.Value = textBox50_2Value;
                textBox54.Value = textBox54_2Value;
                textBox57.Value = textBox57_2Value;
                textBox60.Value = textBox60_2Value;
                textBox65.Value = textBox65_2Value;
                textBox68.Value = textBox68_2Value;
                textBox79.Value = textBox79_2Value;
                textBox80.Value = textBox80_2Value;
                textBox81.Value = textBox81_2Value;
                textBox82.Value = textBox82_2Value;
                textBox83.Value = textBox83_2Value;
                textBox72.Value = textBox72_2Value;
                textBox98.Value = textBox98_2Value;
                textBox99.Value = textBox99_2Value;
                textBox100.Value = textBox100_2Value;
                textBox101.Value = textBox101_2Value;
                textBox102.Value = textBox102_2Value;
                textBox107.Value = textBox107_2Value;
                textBox105.Value = textBox105_2Value;
                textBox103.Value = textBox103_2Value;
                textBox173.Value = textBox173_2Value;
                textBox158.Value = textBox158_2Value;
                textBox179.Value = textBox179_2Value;
                textBox180.Value = textBox180_2Value;
                textBox183.Value = textBox183_2Value;
                textBox181.Value = textBox181_2Value;
                textBox192.Value = textBox192_2Value;
                textBox193.Value = textBox193_2Value;
                textBox194.Value = textBox194_2Value;
                textBox195.Value = textBox195_2Value;
                textBox197.Value = textBox197_2Value;

                // One localized message is shared by every graph, crosstab and table listed below.
                // Telerik shows it in place of an item whose data source returns no rows.
                string txtNoDataFoundMessageValue = ReportResources.NoDataFoundMessage;                    
                grphContactsPerDay.NoDataMessage = txtNoDataFoundMessageValue;
                grphContactsPerChannel.NoDataMessage = txtNoDataFoundMessageValue;
                grphContactsPerHandling.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimePhone.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimePhone1.NoDataMessage = txtNoDataFoundMessageValue;
                grphPhoneMetric.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimeEmail.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimeEmail1.NoDataMessage = txtNoDataFoundMessageValue;
                grphEmailMetric.NoDataMessage = txtNoDataFoundMessageValue;
                grphTasksStatusCount.NoDataMessage = txtNoDataFoundMessageValue;
                grphCreatedCasesDocumentsCount.NoDataMessage = txtNoDataFoundMessageValue;
                grphPopularProducts.NoDataMessage = txtNoDataFoundMessageValue;
                grphUnsuccessfulProduct.NoDataMessage = txtNoDataFoundMessageValue;
                grphPopularFaqs.NoDataMessage = txtNoDataFoundMessageValue;
                grphPopularThemepages.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimeSocialMedia.NoDataMessage = txtNoDataFoundMessageValue;
                grphHandlingTimeSocialMedia1.NoDataMessage = txtNoDataFoundMessageValue;
                // The crosstab and tables from here on get the same message as the graphs above,
                // so all data items show the same text when they are empty.
                crstabContactsPerDay.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactsPerChannel.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactsPerHandling.NoDataMessage = txtNoDataFoundMessageValue;
                tblHandlingTimePhone.NoDataMessage = txtNoDataFoundMessageValue;
                tblHandlingTimeEmail.NoDataMessage = txtNoDataFoundMessageValue;
                tblEmailTopic.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactsPerQuestion.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactsPerAnswer.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactsPerRole.NoDataMessage = txtNoDataFoundMessageValue;
                tblCreatedCallbackNotes.NoDataMessage = txtNoDataFoundMessageValue;
                tblCallbackFailedAttempts.NoDataMessage = txtNoDataFoundMessageValue;
                tblCallbackNotesAverageHandlingTime.NoDataMessage = txtNoDataFoundMessageValue;
                tblEmployeeSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblProductWiseEmployeeSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblQuestionWiseEmployeeSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblThemepageWiseEmployeeSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblQuestionWiseAnswerSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = txtNoDataFoundMessageValue;
                tblHandlingTimeSocialMedia.NoDataMessage = txtNoDataFoundMessageValue;
                tblSocialMediaMetric.NoDataMessage = txtNoDataFoundMessageValue;
                tblContactChannelWiseAnswer.NoDataMessage = txtNoDataFoundMessageValue;

                // Product-wise employee summary: a title, a description and then its column
                // headers.
                txtProductWiseEmployeeSummaryTitle.Value = ReportResources.ProductWiseEmployeeSummaryTitle;
                txtProductWiseEmployeeSummaryDescription.Value = ReportResources.ProductWiseEmployeeSummaryDescription;

                // The product-wise, question-wise and themepage-wise summaries use the same
                // eight-column header layout. Only the second header differs, giving the product
                // name, the question or the themepage name.
                textBox134.Value = ReportResources.Employee;
                textBox135.Value = ReportResources.ProductName;
                textBox111.Value = ReportResources.Total;
                textBox136.Value = ReportResources.DirectHandlingTitle;
                textBox137.Value = ReportResources.Transfer;
                textBox138.Value = ReportResources.CallbackNote;
                textBox139.Value = ReportResources.PercentageDirectHandlingTitle;
                textBox140.Value = ReportResources.AverageSessionDurationTitle;

                // The question-wise employee summary mirrors the product-wise header set, with
                // Question as its second column.
                txtQuestionWiseEmployeeSummaryTitle.Value = ReportResources.QuestionWiseEmployeeSummaryTitle;
                txtQuestionWiseEmployeeSummaryDescription.Value = ReportResources.QuestionWiseEmployeeSummaryDescription;
                textBox148.Value = ReportResources.Employee;
                textBox149.Value = ReportResources.Question;
                textBox113.Value = ReportResources.Total;
                textBox150.Value = ReportResources.DirectHandlingTitle;
                textBox151.Value = ReportResources.Transfer;
                textBox152.Value = ReportResources.CallbackNote;
                textBox153.Value = ReportResources.PercentageDirectHandlingTitle;
                textBox154.Value = ReportResources.AverageSessionDurationTitle;

                // The themepage-wise employee summary uses the same header set, with ThemepageName
                // as its second column.
                txtThemepageWiseEmployeeSummaryTitle.Value = ReportResources.ThemepageWiseEmployeeSummaryTitle;
                txtThemepageWiseEmployeeSummaryDescription.Value = ReportResources.ThemepageWiseEmployeeSummaryDescription;
                textBox122.Value = ReportResources.Employee;
                textBox123.Value = ReportResources.ThemepageName;
                textBox124.Value = ReportResources.Total;
                textBox125.Value = ReportResources.DirectHandlingTitle;
                textBox131.Value = ReportResources.Transfer;
                textBox155.Value = ReportResources.CallbackNote;
                textBox156.Value = ReportResources.PercentageDirectHandlingTitle;
                textBox157.Value = ReportResources.AverageSessionDurationTitle;

                // The question-wise answer summary has only three headers: question/answer, total
                // and percentage.
                txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
                txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;
                textBox165.Value = ReportResources.QuestionAnswer;
                textBox166.Value = ReportResources.Total;
                textBox167.Value = ReportResources.Percentage;

                // The question-answer-wise employee summary adds an average-duration column after
                // percentage.
                txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
                textBox168.Value = ReportResources.Employee;
                textBox169.Value = ReportResources.QuestionAnswer;
                textBox170.Value = ReportResources.Total;
                textBox175.Value = ReportResources.Percentage;
                textBox177.Value = ReportResources.AverageDuration;

                // The contact-channel-to-answer relation uses the three-column channel/answer,
                // total and percentage header set.
                txtContactChannelAnswerRelationTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
                txtContactChannelAnswerRelationDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;
                textBox199.Value = ReportResources.ChannelAnswer;
                textBox200.Value = ReportResources.Total;
                textBox201.Value = ReportResources.Percentage;

                // This is reached only when every assignment above succeeded. It is the
                // counterpart of the ">>" entry marker.
                logger.Debug("<<InitializeUILabels");
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed rather than rethrown. The report continues
                // with the labels set before the failure and designer defaults for the rest.
                logger.Error(ex);
            }
        }
        #endregion
    }
}
