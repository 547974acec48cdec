/*
 * Fills the monthly location report's captions, section titles, descriptions, graph titles and "no
 * data" messages with localized strings from ReportResources. Some captions have a count from
 * monthlyReportDataSource appended after ": ". Others are built with string.Format from
 * reportSettings values: per-section time units looked up by upper-case keys, plus the popular
 * product, FAQ and themepage counts. reportSettings, monthlyReportDataSource, logger and every
 * control used here must be assigned before the call, because each of them is dereferenced without
 * a check. All the work sits in one try block, so a failure at any step is logged and every
 * assignment after that step is skipped.
 */
#pragma warning disable RCS1036,BRO1001
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Entities;
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationMonthlyReport.
    /// </summary>
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Builds all label text in two phases: first it computes most strings into locals, then it
        /// copies them into the controls. The phases are not strictly separated, since several
        /// later controls read ReportResources directly. Nothing is returned; the only results are
        /// control property changes and log entries.
        /// </summary>
        private void InitializeUILabels()
        {
            // One try block covers both phases. If a SectionSettings lookup, a string.Format call
            // or a Titles[0] access throws, every control already assigned keeps its new text and
            // every later control keeps whatever value it held before the call.
            try
            {
                // Entry marker for debug logging; together with the exit marker at the end, a ">>"
                // entry without a matching "<<" shows that the method stopped early.
                logger.Debug(">>InitializeUILabels");

                // The two title boxes are shown by exact, case-sensitive string comparison, so at
                // most one is visible; any other BaseOnType value, including null or "department",
                // hides both.
                txtDepartmentTitle.Visible = reportSettings.BaseOnType == "Department";
                txtLocalGroupTitle.Visible = reportSettings.BaseOnType == "LocalGroup";
                // The per-day section is given the ContactsPerWeek resource strings for both its
                // description and its title, as shown by the two locals here.
                string contactsPerDayDescription = ReportResources.ContactsPerWeekDescription;
                string contactsPerDayTitle = ReportResources.ContactsPerWeekTitle;
                string contactsPerChannelTitle = ReportResources.ContactsPerChannelTitle;
                string contactsPerChannelDescription = ReportResources.ContactsPerChannelDescription;
                string contactsPerHandlingTitle = ReportResources.DirectHandlingTitle;
                string contactsPerHandlingDescription = ReportResources.DirectHandlingDescription;
                string titleForHandlingTimePhone = ReportResources.HandlingTimePhoneTitle;
                // The TimeUnitValue and TimeUnitType of the "CONTACTSPERPHONECHANNEL" section fill
                // placeholders {0} and {1} of the resource format in that order; for example, a
                // value of 3 and a type of "Days" fill those two slots with "3" and "Days". If the
                // format holds a placeholder index above {1}, a FormatException is raised and
                // caught by the outer handler.
                string descForHandlingTimePhone = string.Format(ReportResources.HandlingTimePhoneDescriptionForWeek, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
                string titleGraphHandlingTimePhone = ReportResources.AverageHandlingTimePhoneTitle;
                string measureUnitPhone = ReportResources.Minutes;
                // Concatenating the count calls its ToString, so a total of 42 gives the resource
                // text followed by ": 42"; the ": " separator is fixed and is not taken from the
                // resources.
                string totalPhoneContacts = ReportResources.TotalPhoneContacts + ": " + monthlyReportDataSource.TotalPhoneContacts;
                string titleForHandlingTimeEmail = ReportResources.HandlingTimeEmailTitle;
                // Same pattern as the phone description, but the arguments come from the
                // "CONTACTSPEREMAILCHANNEL" section, so the phone and email descriptions can show
                // different time units.
                string descForHandlingTimeEmail = string.Format(ReportResources.HandlingTimeEmailDescriptionForWeek, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                string titleGraphHandlingTimeEmail = ReportResources.AverageHandlingTimeTitle;
                string totalEmailContacts = ReportResources.TotalEmailContacts + ": " + monthlyReportDataSource.TotalEmailContacts;
                // The Answer resource is lowered with ToLowerInvariant, so its casing does not
                // depend on the current culture. The title reads "<question title>/<answer in
                // lower case>".
                string titleForContactsPerQuestion = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
                string descForContactsPerTopics = ReportResources.ContactPerTopicsDescription;
                string totalContactHistories = ReportResources.TotalContactHistories + ": " + monthlyReportDataSource.TotalContactHistories;
                // The three totals below hold exactly the same text as totalContactHistories; each
                // one is written to its own text box.
                string totalContactHistories_Type = ReportResources.TotalContactHistories + ": " + monthlyReportDataSource.TotalContactHistories;
                string totalContactHistories_Day = ReportResources.TotalContactHistories + ": " + monthlyReportDataSource.TotalContactHistories;
                string totalContactHistories_Channel = ReportResources.TotalContactHistories + ": " + monthlyReportDataSource.TotalContactHistories;
                string titleGridTopics = ReportResources.ContactPerQuestionTitle;
                string titleGridAnswer = ReportResources.ContactPerAnswerTitle;
                string titleGridRole = ReportResources.ContactPerRoleTitle;
                string titleCallbackNotes = ReportResources.CallbackNotesTitle;
                string descCallbackNotes = ReportResources.CallbackNotesDescriptionForMonth;
                string totalCallbackNotesCreated = ReportResources.TotalCallbackNotes + ": " + monthlyReportDataSource.TotalCallbackNotesCreated;
                // Joins the callback note word and the lowered average handling time title with a
                // single space, e.g. "<CallbackNote> <average handling time title in lower case>".
                string titleCallbackNotesAverageHandlingTime = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
                // Uses the "CALLBACKNOTEAVERAGEHANDLINGTIME" section's value and type as format
                // arguments {0} and {1}; a missing key stops the method here.
                string descCallbackNotesAverageHandlingTime = String.Format(ReportResources.AverageHandlingTimeDescription, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
                string titleCallbackFailedAttempts = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                string descCallbackFailedAttempts = ReportResources.FailedAttemptsDescriptionForMonth;
                // This local holds only the failed-attempts title; the numeric count is written to
                // a separate text box later.
                string totalFailedAttempts = ReportResources.FailedAttemptsTitle;
                string totalCreatedCasesDocumentsTitle = ReportResources.NumberOfCreatedCasesDocumentsTitle;
                string totalCreatedCasesDocumentsDescription = ReportResources.NumberOfCreatedCasesDocumentsDescription;
                string popularProductsTitle = ReportResources.PopularProductsTitle;
                // Inserts reportSettings.PopuparProductCount into placeholder {0}; the FAQ and
                // themepage descriptions below follow the same rule with their own counts.
                string popularProductsDescription = String.Format(ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);
                string unsuccessfulProductTitle = ReportResources.UnsuccessfulFirstAttemptProductsTitle;
                string unsuccessfulProductDescription = ReportResources.UnsuccessfulFirstAttemptProductsDescription;
                string popularFaqsTitle = ReportResources.PopularFAQTitle;
                string popularFaqsDescription = String.Format(ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);
                string popularThemepagesTitle = ReportResources.PopularThemepagesTitle;
                string popularThemepagesDescription = String.Format(ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);
                string titleForPhoneMetric = ReportResources.PhoneMetricTitle;
                string descForPhoneMetric = ReportResources.PhoneMetricDescription;
                string totalCallsMade = ReportResources.TotalCallsMade + ": " + monthlyReportDataSource.TotalCallsMade;
                string titleForEmailMetric = ReportResources.EmailMetricTitle;
                string descForEmailMetric = ReportResources.EmailMetricDescriptionForMonth;
                string emailTopicTotal = ReportResources.TotalEmailsHandled + ": " + monthlyReportDataSource.TotalEmailsHandled;
                // Copy phase: each local is written to the control of the matching section. Apart
                // from the abort-on-exception behaviour, the order of these assignments does not
                // matter.
                txtContactsPerDayDescription.Value = contactsPerDayDescription;
                txtContactsPerDayTitle.Value = contactsPerDayTitle;
                txtContactsPerChannelTitle.Value = contactsPerChannelTitle;
                txtContactsPerChannelDescription.Value = contactsPerChannelDescription;
                txtContactsPerHandlingTitle.Value = contactsPerHandlingTitle;
                txtContactsPerHandlingDescription.Value = contactsPerHandlingDescription;
                txtHandlingTimePhoneTitle.Value = titleForHandlingTimePhone;
                txtHandlingTimePhoneDescription.Value = descForHandlingTimePhone;
                // Indexing Titles[0] requires the graph to already have at least one title; with
                // none, the index error skips every later label.
                grphHandlingTimePhone1.Titles[0].Text = titleGraphHandlingTimePhone;
                // Axis title for the phone handling time graph; it is set to the Minutes resource.
                graphAxis19.Title = measureUnitPhone;
                txtTotalPhoneContacts.Value = totalPhoneContacts;
                txtHandlingTimeEmailTitle.Value = titleForHandlingTimeEmail;
                txtHandlingTimeEmailDescription.Value = descForHandlingTimeEmail;
                grphHandlingTimeEmail1.Titles[0].Text = titleGraphHandlingTimeEmail;
                txtTotalEmailContacts.Value = totalEmailContacts;
                // The social media graph title is assigned here and again after the social media
                // description with the same resource, so the second assignment leaves the value
                // unchanged.
                grphHandlingTimeSocialMedia1.Titles[0].Text = ReportResources.AverageHandlingTimeSocialMediaTitle;
                // Two different boxes receive the same messages-made total text.
                txtTotalSocialMediaContacts.Value = ReportResources.TotalMessagesMade + ": " + monthlyReportDataSource.TotalMessagesMade;
                txtTotalSocialMediaCount.Value = ReportResources.TotalMessagesMade + ": " + monthlyReportDataSource.TotalMessagesMade;
                txtContactsPerQuestionAnswerTitle.Value = titleForContactsPerQuestion;
                txtContactsPerQuestionAnswerDescription.Value = descForContactsPerTopics;
                // The topic total caption and the question total caption are both given the same
                // contact histories total.
                txtContactPerTopicTotalCaption.Value = totalContactHistories;
                txtContactPerQuestionTotalCaption.Value = totalContactHistories;
                txtTotalContactHistories_Type.Value = totalContactHistories_Type;
                txtTotalContactHistories_Day.Value = totalContactHistories_Day;
                txtTotalContactHistories_Channel.Value = totalContactHistories_Channel;
                txtContactsPerQuestionTitle.Value = titleGridTopics;
                txtContactsPerAnswerTitle.Value = titleGridAnswer;
                txtContactsPerRoleTitle.Value = titleGridRole;
                txtCallbackNotesTitle.Value = titleCallbackNotes;
                txtCallbackNotesDescription.Value = descCallbackNotes;
                txtTotalCallbackNotesCreated.Value = totalCallbackNotesCreated;
                txtCallbackNotesAverageHandlingTimeTitle.Value = titleCallbackNotesAverageHandlingTime;
                txtCallbackNotesAverageHandlingTimeDescription.Value = descCallbackNotesAverageHandlingTime;
                txtCallbackFailedAttemptsTitle.Value = titleCallbackFailedAttempts;
                txtCallbackFailedAttemptsDescription.Value = descCallbackFailedAttempts;
                txtTotalFailedAttempts.Value = totalFailedAttempts;
                // The failed-attempts count is shown on its own, formatted by ToString, while the
                // title sits in the box assigned just above.
                txtTotalFailedAttemptsCount.Value = monthlyReportDataSource.TotalFailedAttempts.ToString();
                txtTotalCreatedCasesDocumentsTitle.Value = totalCreatedCasesDocumentsTitle;
                txtTotalCreatedCasesDocumentsDescription.Value = totalCreatedCasesDocumentsDescription;
                txtPopularProductsTitle.Value = popularProductsTitle;
                txtPopularProductsDescription.Value = popularProductsDescription;
                txtUnsuccessfulProductTitle.Value = unsuccessfulProductTitle;
                txtUnsuccessfulProductDescription.Value = unsuccessfulProductDescription;
                txtPopularFaqTitle.Value = popularFaqsTitle;
                txtPopularFaqDescription.Value = popularFaqsDescription;
                txtPopularThemepagesTitle.Value = popularThemepagesTitle;
                txtPopularThemepagesDescription.Value = popularThemepagesDescription;
                txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
                txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;
                txtPhoneMetricTitle.Value = titleForPhoneMetric;
                txtPhoneMetricDescription.Value = descForPhoneMetric;
                txtTotalCallsMade.Value = totalCallsMade;
                txtEmailTitle.Value = titleForEmailMetric;
                txtEmailDescription.Value = descForEmailMetric;
                txtEmailTopicTotal.Value = emailTopicTotal;
                txtHandlingTimeSocialMediaTitle.Value = ReportResources.HandlingTimeSocialMediaTitle;
                // Six format arguments are passed in pairs of value then type, for the Facebook,
                // Twitter and WhatsApp sections in that order, so placeholders {0}/{1}, {2}/{3}
                // and {4}/{5} belong to those sections respectively. All three keys must exist in
                // SectionSettings.
                txtHandlingTimeSocialMediaDescription.Value = string.Format(ReportResources.HandlingTimeSocialPerWeekDescription,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue,
                                                                                                        reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
                grphHandlingTimeSocialMedia1.Titles[0].Text = ReportResources.AverageHandlingTimeSocialMediaTitle;
                txtSocialMediaMetricTitle.Value = ReportResources.SocialMediaMetricsTitle;
                txtSocialMediaMetricDescription.Value = ReportResources.SocialMediaMetricsDescription;
                // Each numbered text box from here on receives one caption. The same resources,
                // such as Location, Total, WithinStandard and OutsideStandard, recur across many
                // boxes, so changing one resource changes every box that reads it.
                textBox2.Value = ReportResources.Location;
                textBox89.Value = ReportResources.Location;
                // This is a two-line caption: the channel resource, then Environment.NewLine, then
                // Total and the literal "Per (%)" separated by five spaces. The "Per (%)" part is
                // fixed text and is not localized.
                textBox90.Value = ReportResources.Phone + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                textBox91.Value = ReportResources.Email + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                textBox94.Value = ReportResources.Total;
                textBox21.Value = ReportResources.Location;
                textBox14.Value = ReportResources.Direct;
                textBox6.Value = ReportResources.CallbackNote;
                textBox4.Value = ReportResources.Transfer;
                textBox22.Value = ReportResources.Total;
                textBox38.Value = ReportResources.Location;
                textBox39.Value = ReportResources.WithinStandard;
                textBox40.Value = ReportResources.OutsideStandard;
                textBox43.Value = ReportResources.Total;
                textBox47.Value = ReportResources.Location;
                textBox48.Value = ReportResources.WithinStandard;
                textBox49.Value = ReportResources.OutsideStandard;
                textBox50.Value = ReportResources.Total;
                textBox54.Value = ReportResources.Location;
                textBox57.Value = ReportResources.Question;
                textBox60.Value = ReportResources.Answer;
                textBox65.Value = ReportResources.Role;
                textBox68.Value = ReportResources.Location;
                textBox79.Value = ReportResources.Location;
                // Appends the Days resource in parentheses, e.g. "<average handling time title>
                // (<Days>)".
                textBox80.Value = ReportResources.AverageHandlingTimeTitle + " (" + ReportResources.Days + ")";
                // Same two-line layout as the phone and email captions, with the standard-time
                // resources on the first line.
                textBox81.Value = ReportResources.HandledWithinStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                textBox82.Value = ReportResources.HandledOutsideStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
                // Total followed by a space and the Handled resource lowered with
                // ToLowerInvariant.
                textBox83.Value = ReportResources.Total + " " + ReportResources.Handled.ToLowerInvariant();
                textBox72.Value = ReportResources.Reason;
                textBox98.Value = ReportResources.Location;
                textBox99.Value = ReportResources.PhoneSessions;
                textBox100.Value = ReportResources.DirectHandledPhoneCalls;
                textBox101.Value = ReportResources.TransferredPhoneCalls;
                textBox102.Value = ReportResources.AverageSessionDurationTitle;
                textBox107.Value = ReportResources.EmailSessions;
                textBox105.Value = ReportResources.AverageDurationEmail;
                textBox103.Value = ReportResources.CallbackNotesCreated;
                textBox173.Value = ReportResources.Location;
                textBox158.Value = ReportResources.Type;
                textBox179.Value = ReportResources.WithinStandard;
                textBox180.Value = ReportResources.OutsideStandard;
                textBox183.Value = ReportResources.Percentage;
                textBox181.Value = ReportResources.Total;
                textBox192.Value = ReportResources.Location;
                textBox193.Value = ReportResources.Type;
                textBox194.Value = ReportResources.Public;
                textBox195.Value = ReportResources.Private;
                textBox197.Value = ReportResources.Total;
                // One shared message string is assigned to the graphs, the crosstab and the tables
                // below. Telerik shows it in place of an item when that item's data source yields
                // no rows.
                string noDataMessage = ReportResources.NoDataFoundMessage;
                grphContactsPerDay.NoDataMessage = noDataMessage;
                grphContactsPerChannel.NoDataMessage = noDataMessage;
                grphContactsPerHandling.NoDataMessage = noDataMessage;
                grphHandlingTimePhone.NoDataMessage = noDataMessage;
                grphHandlingTimePhone1.NoDataMessage = noDataMessage;
                grphPhoneMetric.NoDataMessage = noDataMessage;
                grphHandlingTimeEmail.NoDataMessage = noDataMessage;
                grphHandlingTimeEmail1.NoDataMessage = noDataMessage;
                grphEmailMetric.NoDataMessage = noDataMessage;
                grphTasksStatusCount.NoDataMessage = noDataMessage;
                grphCreatedCasesDocumentsCount.NoDataMessage = noDataMessage;
                grphPopularProducts.NoDataMessage = noDataMessage;
                grphUnsuccessfulProduct.NoDataMessage = noDataMessage;
                grphPopularFaqs.NoDataMessage = noDataMessage;
                grphPopularThemepages.NoDataMessage = noDataMessage;
                grphHandlingTimeSocialMedia.NoDataMessage = noDataMessage;
                grphHandlingTimeSocialMedia1.NoDataMessage = noDataMessage;
                crstabContactsPerDay.NoDataMessage = noDataMessage;
                tblContactsPerChannel.NoDataMessage = noDataMessage;
                tblContactsPerHandling.NoDataMessage = noDataMessage;
                tblHandlingTimePhone.NoDataMessage = noDataMessage;
                tblHandlingTimeEmail.NoDataMessage = noDataMessage;
                tblEmailTopic.NoDataMessage = noDataMessage;
                tblContactsPerQuestion.NoDataMessage = noDataMessage;
                tblContactsPerAnswer.NoDataMessage = noDataMessage;
                tblContactsPerRole.NoDataMessage = noDataMessage;
                tblCreatedCallbackNotes.NoDataMessage = noDataMessage;
                tblCallbackFailedAttempts.NoDataMessage = noDataMessage;
                tblCallbackNotesAverageHandlingTime.NoDataMessage = noDataMessage;
                tblEmployeeSummary.NoDataMessage = noDataMessage;
                tblQuestionWiseAnswerSummary.NoDataMessage = noDataMessage;
                tblProductWiseEmployeeSummary.NoDataMessage = noDataMessage;
                tblQuestionWiseEmployeeSummary.NoDataMessage = noDataMessage;
                tblThemepageWiseEmployeeSummary.NoDataMessage = noDataMessage;
                tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = noDataMessage;
                tblHandlingTimeSocialMedia.NoDataMessage = noDataMessage;
                tblSocialMediaMetric.NoDataMessage = noDataMessage;
                tblContactChannelWiseAnswer.NoDataMessage = noDataMessage;
                // From here the employee summary sections get their titles, descriptions and
                // captions. Each section uses the same sequence of captions: Total, direct
                // handling, transfer, callback note, percentage direct and average session
                // duration.
                txtProductWiseEmployeeSummaryTitle.Value = ReportResources.ProductWiseEmployeeSummaryTitle;
                txtProductWiseEmployeeSummaryDescription.Value = ReportResources.ProductWiseEmployeeSummaryDescription;
                textBox134.Value = ReportResources.Employee;
                textBox135.Value = ReportResources.ProductName;
                textBox111.Value = ReportResources.Total;
                textBox136.Value = ReportResources.DirectHandlingTitle;
                textBox137.Value = ReportResources.Transfer;
                textBox138.Value = ReportResources.CallbackNote;
                textBox139.Value = ReportResources.PercentageDirectHandlingTitle;
                textBox140.Value = ReportResources.AverageSessionDurationTitle;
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
                txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
                txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;
                // The question-wise answer summary uses three captions: QuestionAnswer, Total and
                // Percentage. The employee variant below adds Employee and AverageDuration.
                textBox165.Value = ReportResources.QuestionAnswer;
                textBox166.Value = ReportResources.Total;
                textBox167.Value = ReportResources.Percentage;
                txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
                textBox168.Value = ReportResources.Employee;
                textBox169.Value = ReportResources.QuestionAnswer;
                textBox170.Value = ReportResources.Total;
                textBox175.Value = ReportResources.Percentage;
                textBox177.Value = ReportResources.AverageDuration;
                // The contact channel to answer relation section gets its title, its description
                // and its ChannelAnswer, Total and Percentage captions.
                txtContactChannelAnswerRelationTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
                txtContactChannelAnswerRelationDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;
                textBox199.Value = ReportResources.ChannelAnswer;
                textBox200.Value = ReportResources.Total;
                textBox201.Value = ReportResources.Percentage;
                // Exit marker; it is written only when every assignment above has succeeded.
                logger.Debug("<<InitializeUILabels");
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the method returns normally and the
                // caller cannot tell that some labels were left unset.
                logger.Error(ex);
            }
        }
    }
}
