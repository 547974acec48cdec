/*
 * Sets up the static text, visibility and conditional formatting of this report's controls before
 * the report renders. It reads reportSettings (BaseOnType, the per-section time standards in
 * SectionSettings, and the popular-item counts) and the location field. It builds two
 * FormattingRule objects and attaches them to header text boxes. It then fills titles,
 * descriptions, column headers and no-data messages from ReportResources, and hides fixed sets of
 * text boxes. The whole body runs inside one try block, so any exception stops the remaining
 * assignments and is only logged.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Color = System.Drawing.Color;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Represents a general monthly report.
    /// </summary>
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Must be called after every control field it touches has been created, because each
        /// assignment dereferences the field directly. It is a plain sequence of assignments with
        /// no return value, so its only effects are on the controls and on the formattingRule,
        /// formattingRuleBlank, headerTextBoxList and blankHeaderTextBoxList fields. The formatted
        /// descriptions need a SectionSettings entry for each key used below:
        /// CONTACTSPERPHONECHANNEL, CONTACTSPEREMAILCHANNEL, CALLBACKNOTEAVERAGEHANDLINGTIME, the
        /// three social channel keys and CONTACTSPERLETTERCHANNEL.
        /// </summary>
        private void InitializeUILabels()
        {
            // Everything up to the catch is one unit. If a SectionSettings lookup, a string.Format
            // call or a control access throws, every later label keeps the value it had before
            // this call, and the report is not stopped.
            try
            {
                // The matching exit trace is written near the end of the no-data message block,
                // not at the very end of the method.
                logger.Debug(">>InitializeUILabels");
                #region sub Titles
                // At most one of the three grouping subtitles is shown. The == comparison is
                // ordinal and case-sensitive, so "department" or a null BaseOnType leaves all
                // three hidden.
                txtDepartmentTitle.Visible = reportSettings.BaseOnType == "Department";
                txtLocalGroupTitle.Visible = reportSettings.BaseOnType == "LocalGroup";
                txtUserRoleTitle.Visible = reportSettings.BaseOnType == "UserRole";
                #endregion sub Titles
                // A null or empty location only hides the location name box. A non-empty value
                // leaves the box's visibility as it already was, because it is never set to true
                // here.
                if (string.IsNullOrEmpty(location))
                {
                    textLocationName.Visible = false;
                }
                #region Intialise Conditional Formating

                // The filter is evaluated per data row when the report renders. Rows whose
                // IsEmployee field equals True get a light gray background and bold Century Gothic
                // text.
                formattingRule = new FormattingRule();
                // Both sides of the filter are report expressions (leading "="), so the comparison
                // uses the row's field value against the boolean True, not against the text
                // "True".
                formattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                formattingRule.Style.BackgroundColor = Color.LightGray;
                formattingRule.Style.Font.Bold = true;
                formattingRule.Style.Font.Name = "Century Gothic";
                // This rule uses the same IsEmployee filter but sets the text color equal to the
                // background color. On employee rows the boxes that carry it look like blank gray
                // cells.
                formattingRuleBlank = new FormattingRule();
                formattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                formattingRuleBlank.Style.BackgroundColor = Color.LightGray;
                // The font is left unchanged here, unlike formattingRule, because the text is
                // meant to be unreadable anyway.
                formattingRuleBlank.Style.Color = Color.LightGray;

                //assign Conditional Formatting to list controls

                headerTextBoxList = new List<TextBox>
                {
                    this.textBox177, this.textBox187, this.textBox185
                };

                // These boxes get the blank rule instead of the visible one, so on employee rows
                // they match the gray band of the headerTextBoxList boxes without showing their
                // content.
                blankHeaderTextBoxList = new List<TextBox>
                {
                    this.textBox184, this.textBox186,
                };

                // AddRange appends to each box's existing ConditionalFormatting. A second call of
                // this method therefore adds the same rule object again rather than replacing it.
                headerTextBoxList.ForEach(tb => tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { formattingRule }));
                // The same pattern as the previous line, with the text-hiding rule.
                blankHeaderTextBoxList.ForEach((tb) => tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { formattingRuleBlank }));
                #endregion Intialise Conditional Formating
                #region Localization
                //Contacts Per Day..
                string contactsPericDayDescription = ReportResources.ContactsPerWeekDescription;
                // The per-day section's title and description are taken from the per-week resource
                // strings and assigned to the per-day controls further down.
                string contactsPerDayTitle = ReportResources.ContactsPerWeekTitle;
                //Contacts Per Channel..
                string contactsPerChannelTitle = ReportResources.ContactsPerChannelTitle;
                // Despite its name, this variable holds the channel description and is what the
                // contacts-per-channel description box receives.
                string contactsPerDayDescription = ReportResources.ContactsPerChannelDescription;
                //Contacts Per Direct Handling..
                string contactsPerHndlingTitle = ReportResources.DirectHandlingTitle;
                string contactsPerHandlingDescription = ReportResources.DirectHandlingDescription;
                //Handling Time for phone Call Channel..
                string handlingTimePhoneTitle = ReportResources.HandlingTimePhoneTitle;
                // The phone section's time standard fills the resource's format items. If the
                // resource held {0} and {1}, then a TimeUnitValue of 5 and a TimeUnitType of
                // minutes would put "5" and "minutes" in their places. A missing key or a resource
                // with more format items than the two arguments throws, and the catch ends the
                // method.
                string handlingTimePhoneDescription = string.Format(ReportResources.HandlingTimePhoneDescriptionForWeek, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
                string averageHandlingTimeTitlePhone = ReportResources.AverageHandlingTimePhoneTitle;
                string averageHandlingTimeTitleSocialmedia = ReportResources.AverageHandlingTimeSocialMediaTitle;
                // Used only as the title of one graph axis further down.
                string minitesAxisLine = ReportResources.Minutes;
                // The part after the colon is a report embedded expression, not a string.Format
                // item. It is kept literally and replaced with the row's TotalPhoneContacts value
                // at render time. Only the prefix is localized. Passing such a string through
                // string.Format would make the braces format items and break it.
                string TotalPhoneLable = ReportResources.TotalPhoneContacts + ":  {Fields.TotalPhoneContacts}";
                //Handling Time for Email Channel..
                string handlingTimeEmailTitle = ReportResources.HandlingTimeEmailTitle;
                // Same formatting as the phone description, using the email channel's time
                // standard. The email handling summary description below reads the same key, so
                // both show the same standard.
                string handlingTimeEmailDescription = string.Format(ReportResources.HandlingTimeEmailDescriptionForWeek, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                string averageHandlingTimeTitleEmail = ReportResources.AverageHandlingTimeTitle;
                string TotalEmailLable = ReportResources.TotalEmailContacts + ":  {Fields.TotalEmailContacts}";

                // Composes the title from two resources with the answer word lowercased using
                // invariant culture. For example, "X" and "Answer" give "X/answer".
                string contactsPerQuestionAnswerTitle = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
                string contactsPerQuestionAnswerDescription = ReportResources.ContactPerTopicsDescription;
                // These four strings are identical. TotalEmails feeds the topic, question and
                // channel-answer total captions, and the numbered copies feed the type, day and
                // channel totals.
                string TotalEmails = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string TotalEmails1 = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string TotalEmails2 = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string TotalEmails3 = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";

                string contactsPerQuestionTitle = ReportResources.ContactPerQuestionTitle;
                string contactsPerAnswerTitle = ReportResources.ContactPerAnswerTitle;
                //Call Back Note..
                string callBackNotesTitle = ReportResources.CallbackNotesTitle;
                string callBackNotesDescription = ReportResources.CallbackNotesDescriptionForMonth;
                // Same embedded-expression pattern, bound to the TotalCallbackNotesCreated field.
                string totalCallbackNotesLable = ReportResources.TotalCallbackNotes + ":  {Fields.TotalCallbackNotesCreated}";

                // Joins two resources with a space and lowercases the second, e.g. "Callback note"
                // and "Average handling time" give "Callback note average handling time".
                string callBackNotesAverageHandlingTimeTitle = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
                // Uses the callback-note section's time standard. This key must exist in
                // SectionSettings just like the channel keys.
                string callBackNotesAverageHandlingTimeDescription = string.Format(ReportResources.AverageHandlingTimeDescription, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
                // These two captions contain no resource text. They show only the percentage
                // fields wrapped in parentheses.
                string callBackNotesWithinTimePercentage = "({Fields.InLimitPercentage})";
                string callBackNotesOutsideTimePercentage = "({Fields.OutLimitPercentage})";

                string callBackNotesFailedAttemptsTitle = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                string callBackNotesFailedAttemptsDescription = ReportResources.FailedAttemptsDescriptionForMonth;
                // Unlike the other total captions, this label is the bare failed-attempts title
                // with no field expression appended.
                string callBackNotesFailedAttemptsTotalFailedAttemptsLable = ReportResources.FailedAttemptsTitle;

                string createdCasesDocumentsTitle = ReportResources.NumberOfCreatedCasesDocumentsTitle;
                string createdCasesDocumentsDescription = ReportResources.NumberOfCreatedCasesDocumentsDescription;

                string popularProductTitle = ReportResources.PopularProductsTitle;
                // PopuparProductCount fills the description's format item, so the text reflects
                // how many products the settings ask for. The FAQ, themepage and tag descriptions
                // below follow the same pattern with their own counts.
                string popularProductdescription = string.Format(ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);

                string popularFAQTitle = ReportResources.PopularFAQTitle;
                string popularFAQDescription = string.Format(ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);

                string popularThemepagesTitle = ReportResources.PopularThemepagesTitle;
                string popularThemepagesDescription = string.Format(ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);

                string emailMetricHeadTitle = ReportResources.EmailMetricTitle;
                string emailMetricDescriptionTitle = ReportResources.EmailMetricDescriptionForMonth;
                // Bound to the TotalEmailsHandled field at render time, like the other total
                // captions.
                string emailMetricTotalSending = ReportResources.TotalEmailsHandled + ":  {Fields.TotalEmailsHandled}";

                //CONTACTS PER DAY..
                this.txtContactsPerDayDescription.Value = contactsPericDayDescription;
                // Receives the per-week title text built above.
                this.txtContactsPerDayTitle.Value = contactsPerDayTitle;
                //CONTACTS PER CHANNEL..
                this.txtContactsPerChannelTitle.Value = contactsPerChannelTitle;
                // Gets the channel description held in contactsPerDayDescription.
                this.txtContactsPerChannelDescription.Value = contactsPerDayDescription;
                //CONTACTS PER HNADLING..
                this.txtContactsPerHandlingTitle.Value = contactsPerHndlingTitle;
                this.txtContactsPerHandlingDescription.Value = contactsPerHandlingDescription;
                //HANDLING TIME FOR PHONE CHANNEL..
                this.txtHandlingTimePhoneTitle.Value = handlingTimePhoneTitle;
                // Shows the formatted phone time-standard text.
                this.txtHandlingTimePhoneDescription.Value = handlingTimePhoneDescription;
                // Only the first title of each graph is changed. A graph with no titles makes
                // Titles[0] throw, which ends the method through the catch.
                this.grphHandlingTimePhone1.Titles[0].Text = averageHandlingTimeTitlePhone;
                this.grphHandlingTimeSocialMedia1.Titles[0].Text = averageHandlingTimeTitleSocialmedia;
                // Only this axis receives the minutes caption. Other axes keep their existing
                // titles.
                this.graphAxis19.Title = minitesAxisLine;
                this.txtTotalPhoneContacts.Value = TotalPhoneLable;
                this.txtHandlingTimeEmailTitle.Value = handlingTimeEmailTitle;
                this.txtHandlingTimeEmailDescription.Value = handlingTimeEmailDescription;
                this.grphHandlingTimeEmail1.Titles[0].Text = averageHandlingTimeTitleEmail;
                this.txtTotalEmailContacts.Value = TotalEmailLable;
                //CONTACTS PER QUESTION ASWER..
                this.txtContactsPerQuestionAnswerTitle.Value = contactsPerQuestionAnswerTitle;
                this.txtContactsPerQuestionAnswerDescription.Value = contactsPerQuestionAnswerDescription;
                this.txtContactPerTopicTotalCaption.Value = TotalEmails;
                // The topic and question total captions share the same string, so both show
                // TotalContactHistories.
                this.txtContactPerQuestionTotalCaption.Value = TotalEmails;
                this.txtTotalContactHistories_Type.Value = TotalEmails1;
                this.txtTotalContactHistories_Day.Value = TotalEmails2;
                this.txtTotalContactHistories_Channel.Value = TotalEmails3;
                this.txtContactsPerQuestionTitle.Value = contactsPerQuestionTitle;
                this.txtContactsPerAnswerTitle.Value = contactsPerAnswerTitle;
                //CallBackNote
                this.txtCallbackNotesTitle.Value = callBackNotesTitle;
                this.txtCallbackNotesDescription.Value = callBackNotesDescription;
                this.txtTotalCallbackNotesCreated.Value = totalCallbackNotesLable;
                this.txtCallbackNotesAverageHandlingTimeTitle.Value = callBackNotesAverageHandlingTimeTitle;
                this.txtCallbackNotesAverageHandlingTimeDescription.Value = callBackNotesAverageHandlingTimeDescription;
                // The within and outside percentage boxes get only the parenthesized field
                // expressions, with no localized words.
                this.txtCallbackNotesWithinTimePercentage.Value = callBackNotesWithinTimePercentage;
                this.txtCallbackNotesOutsideTimePercentage.Value = callBackNotesOutsideTimePercentage;
                this.txtCallbackFailedAttemptsTitle.Value = callBackNotesFailedAttemptsTitle;
                this.txtCallbackFailedAttemptsDescription.Value = callBackNotesFailedAttemptsDescription;
                // Receives only the failed-attempts title, not a count expression.
                this.txtTotalFailedAttempts.Value = callBackNotesFailedAttemptsTotalFailedAttemptsLable;
                this.txtTotalCreatedCasesDocumentsTitle.Value = createdCasesDocumentsTitle;
                this.txtTotalCreatedCasesDocumentsDescription.Value = createdCasesDocumentsDescription;
                this.txtPopularProductsTitle.Value = popularProductTitle;
                this.txtPopularProductsDescription.Value = popularProductdescription;
                this.txtPopularFaqTitle.Value = popularFAQTitle;
                this.txtPopularFaqDescription.Value = popularFAQDescription;
                this.txtPopularThemepagesTitle.Value = popularThemepagesTitle;
                this.txtPopularThemepagesDescription.Value = popularThemepagesDescription;

                // For Employee Summary..
                this.txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
                this.txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;
                //EMAIL
                this.txtEmailTitle.Value = emailMetricHeadTitle;
                this.txtEmailDescription.Value = emailMetricDescriptionTitle;
                this.txtEmailTopicTotal.Value = emailMetricTotalSending;

                this.txtPopularTagsTitle.Value = ReportResources.PopularTagsTitle;
                // The tag description is formatted inline with PopularTagsCount, the same way as
                // the product, FAQ and themepage descriptions.
                this.txtPopularTagsDescription.Value = string.Format(ReportResources.PopularTagsDescription, reportSettings.PopularTagsCount);

                string weekText = ReportResources.Week;
                string countText = ReportResources.Contactsmade;
                string channelText = ReportResources.Channel;
                string totalText = ReportResources.Total;
                string percentageText = ReportResources.Percentage;

                string kindText = ReportResources.Kind;
                string inLimitText = ReportResources.WithinStandard;
                string outLimitText = ReportResources.OutsideStandard;

                string questionText = ReportResources.Question;
                string answerText = ReportResources.Answer;

                string avgHandlingTimeText = ReportResources.AverageHandlingTimeTitle;
                string inLimitTimeText = ReportResources.HandledWithinStandardTime;
                string outLimitTimeText = ReportResources.HandledOutsideStandardTime;
                // Produces, for example, "Total handled" from "Total" and "Handled", with the
                // second word lowercased using invariant culture.
                string totalHandledText = $"{ReportResources.Total} {ReportResources.Handled.ToLowerInvariant()}";

                string reasonText = ReportResources.Reason;

                // The created-cases and created-documents headers below come from these two
                // resources.
                string createdCasesTitleText = ReportResources.CreatedCasesTitle;
                string createdDocumentsTitleText = ReportResources.CreatedDocumentsTitle;
                #endregion Localization
                #region UILabels

                //"Week"
                this.textBox1.Value = weekText;
                //"Contacts Made",
                this.textBox4.Value = countText;
                //"Channel",
                this.textBox7.Value = channelText;
                //"Total",
                this.textBox8.Value = totalText;
                // "Percentage"
                this.textBox9.Value = percentageText;

                // kind
                this.textBox21.Value = kindText;
                // Total
                this.textBox22.Value = totalText;
                //within standard
                this.textBox24.Value = inLimitText;
                //outside standard
                this.textBox25.Value = outLimitText;

                //Total
                this.textBox17.Value = totalText;
                //within standard
                this.textBox59.Value = inLimitText;
                //outside standard
                this.textBox60.Value = outLimitText;
                //Total 
                this.textBox61.Value = totalText;


                //question
                this.textBox56.Value = questionText;
                // Total
                this.textBox57.Value = totalText;
                // Percentage
                this.textBox58.Value = percentageText;

                // Answer
                this.textBox42.Value = answerText;
                // Total
                this.textBox43.Value = totalText;
                // Percentage
                this.textBox44.Value = percentageText;

                //"Week"
                this.textBox50.Value = weekText;
                //Total
                this.textBox51.Value = totalText;
                //percentage
                this.textBox52.Value = percentageText;

                // avg handling time
                this.textBox66.Value = avgHandlingTimeText;
                // Column headers for the within-standard and outside-standard handling time counts
                // that follow the average handling time column.
                this.textBox67.Value = inLimitTimeText;
                this.textBox68.Value = outLimitTimeText;
                // Gets the composed "Total handled" text.
                this.textBox62.Value = totalHandledText;

                // reason
                this.textBox74.Value = reasonText;
                // total
                this.textBox75.Value = totalText;
                // Same percentage header text used by the other tables.
                this.textBox76.Value = percentageText;

                //"Week"
                this.textBox80.Value = weekText;
                // The created cases and created documents columns sit beside a week column.
                this.textBox81.Value = createdCasesTitleText;
                this.textBox82.Value = createdDocumentsTitleText;

                // Another week and total header pair.
                this.textBox90.Value = weekText;
                this.textBox94.Value = totalText;

                // Employee summary column headers, taken directly from resources.
                this.textBox117.Value = ReportResources.Employee;
                this.textBox118.Value = ReportResources.PhoneSessions;
                this.textBox119.Value = ReportResources.DirectHandledPhoneCalls;
                this.textBox120.Value = ReportResources.TransferredPhoneCalls;
                this.textBox121.Value = ReportResources.AverageSessionDurationTitle;

                this.textBox122.Value = ReportResources.EmailSessions;
                this.textBox123.Value = ReportResources.AverageDurationEmail;

                this.textBox124.Value = ReportResources.CallbackNotesCreated;

                // The email working table's title, description and three column headers come next.
                this.txtEmailWorkingTitle.Value = ReportResources.EmailWorkingTitle;
                this.txtEmailWorkingDescription.Value = ReportResources.EmailWorkingDescription;

                this.textBox217.Value = ReportResources.EmailAccount;
                this.textBox219.Value = ReportResources.TotalEmailInbox;
                this.textBox211.Value = ReportResources.TotalParked;

                // Title and description of the completed-email table, followed by its column
                // headers.
                this.txtCompletedEmailTitle.Value = ReportResources.EmailCompletedInDurationTitle;
                this.txtCompletedEmailDescription.Value = ReportResources.EmailCompletedInDurationDescription;

                this.textBox220.Value = ReportResources.EmailAccount;
                this.textBox222.Value = ReportResources.TotalEmailInbox;
                // This table has separate headers for the inbox total, the number received into
                // the inbox, and the handled and deleted counts.
                this.textBox373.Value = ReportResources.TotalReceivedInInbox;
                this.textBox227.Value = ReportResources.TotalHandled;
                this.textBox251.Value = ReportResources.TotalDeleted;

                // Email contact summary. Only two of its headers are set here. The boxes hidden
                // just below get no text.
                this.txtEmailContactSummary.Value = ReportResources.EmailContactSummaryTitle;
                this.txtEmailContactSummaryDescription.Value = ReportResources.EmailContactSummaryDescripton;

                this.textBox233.Value = ReportResources.EmailAccount;
                this.textBox236.Value = ReportResources.Handled;

                // These ten boxes are hidden on every run, whatever the settings. Their values are
                // never assigned in this method.
                this.textBox244.Visible = false;
                this.textBox245.Visible = false;
                this.textBox249.Visible = false;
                this.textBox246.Visible = false;
                this.textBox214.Visible = false;
                this.textBox225.Visible = false;
                this.textBox224.Visible = false;
                this.textBox247.Visible = false;
                this.textBox223.Visible = false;
                this.textBox248.Visible = false;

                // Email handling summary title. The description that follows is formatted with the
                // same email channel time standard as the email handling time description.
                this.txtEmailHandlingTitle.Value = ReportResources.EmailHandlingSummaryTitle;
                this.txtEmailHandlingDescription.Value = string.Format(ReportResources.EmailHandlingSummaryDescription, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);


                // Column headers for the email handling summary table, whose within-standard and
                // outside-standard columns refer to the standard formatted just above.
                this.textBox237.Value = ReportResources.MailboxPerAnswer;
                this.textBox238.Value = ReportResources.TimeInInbox;
                this.textBox239.Value = ReportResources.WithinStandard;
                this.textBox240.Value = ReportResources.OutsideStandard;
                this.textBox241.Value = ReportResources.HandlingTime;
                this.textBox242.Value = ReportResources.ParkedTime;
                this.textBox243.Value = ReportResources.TotalDuration;

                // Channel-wise employee summary. Five headers are set, and a further ten boxes are
                // hidden below.
                this.txtChannelWiseEmployeeSummary.Value = ReportResources.ChannelWiseEmployeeSummaryTitle;
                this.txtChannelWiseEmployeeDescription.Value = ReportResources.ChannelWiseEmployeeSummaryDescription;

                this.textBox277.Value = ReportResources.Employee;
                this.textBox278.Value = ReportResources.LoginTime;
                this.textBox279.Value = ReportResources.WorkedTime;
                this.textBox280.Value = ReportResources.IdleTime;
                this.textBox281.Value = ReportResources.Productivity;

                // Hidden unconditionally, like the other fixed groups in this method.
                this.textBox282.Visible = false;
                this.textBox283.Visible = false;
                this.textBox284.Visible = false;
                this.textBox285.Visible = false;
                this.textBox286.Visible = false;
                this.textBox259.Visible = false;
                this.textBox256.Visible = false;
                this.textBox268.Visible = false;
                this.textBox269.Visible = false;
                this.textBox275.Visible = false;


                // Status-wise employee summary. Only three headers get text, and the third uses
                // the Unknown resource.
                this.txtStatusWiseEmployeeSummary.Value = ReportResources.StatusWiseEmployeeSummaryTitle;
                this.txtStatusWiseEmployeeDescription.Value = ReportResources.StatusWiseEmployeeSummaryDescription;

                this.textBox266.Value = ReportResources.Employee;
                this.textBox267.Value = ReportResources.LoginTime;
                this.textBox258.Value = ReportResources.Unknown;

 
                // Another fixed set of ten boxes hidden on every run.
                this.textBox270.Visible = false;
                this.textBox271.Visible = false;
                this.textBox272.Visible = false;
                this.textBox273.Visible = false;
                this.textBox274.Visible = false;
                this.textBox257.Visible = false;
                this.textBox263.Visible = false;
                this.textBox262.Visible = false;
                this.textBox261.Visible = false;
                this.textBox264.Visible = false;


                // Email-wise employee summary title and six column headers.
                this.txtEmailWiseEmployeeTitle.Value = ReportResources.EmailWiseEmployeeSummaryTitle;
                this.txtEmailWiseEmployeeDescription.Value = ReportResources.EmailWiseEmployeeSummarySummary;

                this.textBox293.Value = ReportResources.Employee;
                this.textBox294.Value = ReportResources.TotalSession;
                this.textBox295.Value = ReportResources.AverageTotalTime;
                this.textBox296.Value = ReportResources.AverageHandlingTime;
                this.textBox297.Value = ReportResources.AverageParkedTime;
                this.textBox298.Value = ReportResources.AveragePerHour;
                //No data found message..
                string noDataFoundMessage = ReportResources.NoDataFoundMessage;
                // One shared localized message is given to every listed table and graph. The
                // report shows it when that item's data source yields no rows, instead of an empty
                // item.
                this.tblCallbackFailedAttempts.NoDataMessage = noDataFoundMessage;
                this.tblContactsPerDay.NoDataMessage = noDataFoundMessage;
                this.grphContactsPerDay.NoDataMessage = noDataFoundMessage;
                this.grphContactsPerChannel.NoDataMessage = noDataFoundMessage;
                this.tblContactsPerHandling.NoDataMessage = noDataFoundMessage;
                this.grphContactsPerHandling.NoDataMessage = noDataFoundMessage;
                this.grphHandlingTimePhone.NoDataMessage = noDataFoundMessage;
                this.grphHandlingTimePhone1.NoDataMessage = noDataFoundMessage;
                this.grphHandlingTimeSocialMedia1.NoDataMessage = noDataFoundMessage;
                this.grphHandlingTimeEmail.NoDataMessage = noDataFoundMessage;
                this.grphHandlingTimeEmail1.NoDataMessage = noDataFoundMessage;
                this.tblContactsPerQuestion.NoDataMessage = noDataFoundMessage;
                this.tblContactsPerAnswer.NoDataMessage = noDataFoundMessage;
                this.grphTasksStatusCount.NoDataMessage = noDataFoundMessage;
                this.grphCreatedCasesDocumentsCount.NoDataMessage = noDataFoundMessage;
                this.grphPopularProducts.NoDataMessage = noDataFoundMessage;
                this.grphPopularFaqs.NoDataMessage = noDataFoundMessage;
                this.grphPopularThemepages.NoDataMessage = noDataFoundMessage;
                this.grphPhoneMetric.NoDataMessage = noDataFoundMessage;
                this.grphPopularTags.NoDataMessage = noDataFoundMessage;
                // The exit trace is logged here, before the remaining NoDataMessage and label
                // assignments. An error in the lines below is therefore logged after the exit
                // entry.
                logger.Debug("<<InitializeUILabels");
                // No-data messages for the employee, email, letter and phone tables continue after
                // the trace.
                this.tblEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblProductWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblQuestionWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblThemeWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblQuestionWiseAnswerSummary.NoDataMessage = noDataFoundMessage;
                this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblEmailHandlingSummary.NoDataMessage = noDataFoundMessage;
                this.tblChannelWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblEmailWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblStatusWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblLetterWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblPhoneWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
                this.tblPhoneInsights.NoDataMessage = noDataFoundMessage;

                // Phone metric and letter tables receive the same message.
                this.tblPhoneMetric.NoDataMessage = noDataFoundMessage;
                this.tblLetterContactSummary.NoDataMessage = noDataFoundMessage;
                this.tblLetterHandlingSummary.NoDataMessage = noDataFoundMessage;
                this.tblLetterCount.NoDataMessage = noDataFoundMessage;

                // Email tables receive the same message.
                this.tblEmailWorking.NoDataMessage = noDataFoundMessage;
                this.tblCompletedEmail.NoDataMessage = noDataFoundMessage;
                this.tblEmployeeEmailHandling.NoDataMessage = noDataFoundMessage;
                // Product-wise employee summary title, description and column headers follow.
                this.txtProductWiseEmployeeSummaryTitle.Value = ReportResources.ProductWiseEmployeeSummaryTitle;
                this.txtProductWiseEmployeeSummaryDescription.Value = ReportResources.ProductWiseEmployeeSummaryDescription;

                // The product, question and themepage employee tables use the same header pattern:
                // employee, item name, total, direct handling, transfer, callback note,
                // direct-handling percentage and average session duration.
                this.textBox134.Value = ReportResources.Employee;
                this.textBox135.Value = ReportResources.ProductName;
                this.textBox155.Value = ReportResources.Total;
                this.textBox136.Value = ReportResources.DirectHandlingTitle;
                this.textBox137.Value = ReportResources.Transfer;
                this.textBox138.Value = ReportResources.CallbackNote;
                this.textBox139.Value = ReportResources.PercentageDirectHandlingTitle;
                this.textBox140.Value = ReportResources.AverageSessionDurationTitle;

                // Question-wise employee summary, using the same column layout as the product
                // table.
                this.txtQuestionWiseEmployeeSummaryTitle.Value = ReportResources.QuestionWiseEmployeeSummaryTitle;
                this.txtQuestionWiseEmployeeSummaryDescription.Value = ReportResources.QuestionWiseEmployeeSummaryDescription;

                this.textBox148.Value = ReportResources.Employee;
                this.textBox149.Value = ReportResources.Question;
                this.textBox157.Value = ReportResources.Total;
                this.textBox150.Value = ReportResources.DirectHandlingTitle;
                this.textBox151.Value = ReportResources.Transfer;
                this.textBox152.Value = ReportResources.CallbackNote;
                this.textBox153.Value = ReportResources.PercentageDirectHandlingTitle;
                this.textBox154.Value = ReportResources.AverageSessionDurationTitle;

                // Themepage-wise employee summary with the same columns. The trailing comments
                // show the intended English header texts.
                this.txtThemeWiseEmployeeSummaryTitle.Value = ReportResources.ThemepageWiseEmployeeSummaryTitle;
                this.txtThemeWiseEmployeeSummaryDescription.Value = ReportResources.ThemepageWiseEmployeeSummaryDescription;

                this.textBox166.Value = ReportResources.Employee;
                this.textBox167.Value = ReportResources.ThemepageName;
                this.textBox168.Value = ReportResources.Total;// "Total";
                this.textBox169.Value = ReportResources.DirectHandlingTitle;//"Direct Handling";
                this.textBox170.Value = ReportResources.Transfer;// "Transfer";
                this.textBox171.Value = ReportResources.CallbackNote;//"Callback Note";
                this.textBox172.Value = ReportResources.PercentageDirectHandlingTitle;//"Percentage of Direct Handling";
                this.textBox173.Value = ReportResources.AverageSessionDurationTitle;//"Average Session Duration (s)";

                // Question-answer summary title and three column headers.
                this.txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
                this.txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;

                this.textBox182.Value = ReportResources.QuestionAnswer;
                this.textBox183.Value = ReportResources.Total;
                this.textBox175.Value = ReportResources.Percentage;

                // Question-answer per employee title and five column headers.
                this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;


                this.textBox188.Value = ReportResources.Employee;
                this.textBox189.Value = ReportResources.QuestionAnswer;
                this.textBox190.Value = ReportResources.Total;
                this.textBox194.Value = ReportResources.Percentage;
                this.textBox195.Value = ReportResources.AverageDuration;

                this.txtHandlingTimeSocialMediaTitle.Value = ReportResources.HandlingTimeSocialMediaTitle;
                // Six arguments fill the social media description, as value and unit pairs in
                // Facebook, Twitter, WhatsApp order. All three section keys must be present, or
                // the lookup throws and every later label is left unset.
                this.txtHandlingTimeSocialMediaDescription.Value = string.Format(ReportResources.HandlingTimeSocialPerWeekDescription,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue,
                                                                                                                                   reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);

                // Column headers for the social media handling table.
                this.textBox196.Value = ReportResources.Type;
                this.textBox181.Value = ReportResources.WithinStandard;
                this.textBox191.Value = ReportResources.OutsideStandard;
                this.textBox192.Value = ReportResources.Total;
                this.textBox198.Value = ReportResources.Percentage;

                // Bound to TotalMessagesMade at render time. The social media metric caption below
                // uses the same expression.
                txtTotalMessagesMade.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";

                // Social media metrics title and description, followed by the table's type,
                // quarter report, public, private and total headers.
                this.txtSocialMediaMetricTitle.Value = ReportResources.SocialMediaMetricsTitle;
                this.txtSocialMediaMetricDescription.Value = ReportResources.SocialMediaMetricsDescription;

                this.textBox193.Value = ReportResources.Type;
                // The QuarterReport resource is used here as a column header.
                this.textBox204.Value = ReportResources.QuarterReport;
                this.textBox205.Value = ReportResources.Public;
                this.textBox206.Value = ReportResources.Private;
                this.textBox207.Value = ReportResources.Total;

                this.txtTotalMessagesMadeSocialMediaMetric.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";
                // Phone-wise employee summary title and six column headers.
                this.txtPhoneWiseEmployeeSummaryTitle.Value = ReportResources.PhoneWiseEmployeeSummaryTitle;
                this.txtPhoneWiseEmployeeSummaryDescription.Value = ReportResources.PhoneWiseEmployeeSummaryDescription;

                this.textBox325.Value = ReportResources.Employee;
                this.textBox326.Value = ReportResources.TotalPhoneSession;
                this.textBox327.Value = ReportResources.AverageTotalTime;
                this.textBox328.Value = ReportResources.AverageHandlingTime;
                this.textBox329.Value = ReportResources.AverageParkedTime;
                this.textBox330.Value = ReportResources.AveragePerHour;

                // Letter-wise employee summary, using the same six headers as the phone-wise table
                // except that the second column says TotalSession.
                this.txtLetterWiseEmployeeSummaryTitle.Value = ReportResources.LetterWiseEmployeeSummaryTitle;
                this.txtLetterWiseEmployeeSummaryDescription.Value = ReportResources.LetterWiseEmployeeSummaryDescription;

                this.textBox303.Value = ReportResources.Employee;
                this.textBox304.Value = ReportResources.TotalSession;
                this.textBox305.Value = ReportResources.AverageTotalTime;
                this.textBox306.Value = ReportResources.AverageHandlingTime;
                this.textBox307.Value = ReportResources.AverageParkedTime;
                this.textBox308.Value = ReportResources.AveragePerHour;

                // Phone metric title, description and three column headers. Resource names are
                // used as they stand.
                this.txtPhoneMetricTitle.Value = ReportResources.PhoneMetricTitle;
                this.txtPhoneMetricDescription.Value = ReportResources.PhoneMetricDescription;
                this.textBox87.Value = ReportResources.Total;
                this.textBox70.Value = ReportResources.ForwardedToBO;
                this.textBox309.Value = ReportResources.FTR;


                // Phone call insight title, description and five time-breakdown headers.
                this.txtPhoneCallInsightHeader.Value = ReportResources.PhoneCallInsightTitle;
                this.txtPhoneCallInsightDescription.Value = ReportResources.PhoneCallInsightDescription;

                this.textBox316.Value = ReportResources.TotalCallingTime;
                this.textBox317.Value = ReportResources.TalkingTime;
                this.textBox318.Value = ReportResources.TimeOnHold;
                this.textBox331.Value = ReportResources.AfterworkTime;
                this.textBox332.Value = ReportResources.HandlingPhoneTime;


                // Letter contact summary. Only one header gets text, and ten boxes are hidden
                // below.
                this.txtLetterContactSummaryTitle.Value = ReportResources.LetterContactSummaryTitle;
                this.txtLetterContactSumaryDescription.Value = ReportResources.LetterContactSummaryDescripton;

                this.textBox345.Value = ReportResources.TotalSession;

                // Hidden on every run, like the other fixed groups.
                this.textBox347.Visible = false;
                this.textBox348.Visible = false;
                this.textBox349.Visible = false;
                this.textBox350.Visible = false;
                this.textBox351.Visible = false;
                this.textBox341.Visible = false;
                this.textBox340.Visible = false;
                this.textBox343.Visible = false;
                this.textBox339.Visible = false;
                this.textBox344.Visible = false;



                // Letter handling summary title.
                this.txtLetterHandlingSummaryTitle.Value = ReportResources.LetterHandlingSummaryTitle;
                // Its description is formatted with the letter channel's time standard from
                // CONTACTSPERLETTERCHANNEL.
                this.txtLetterHandlingSummaryDescription.Value = string.Format(ReportResources.LetterHandlingSummaryDescription, reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitType);


                // Column headers for the letter handling summary, in the same order as the email
                // handling summary.
                this.textBox360.Value = ReportResources.TotalSession;
                this.textBox361.Value = ReportResources.TimeInInbox;
                this.textBox362.Value = ReportResources.WithinStandard;
                this.textBox363.Value = ReportResources.OutsideStandard;
                this.textBox364.Value = ReportResources.HandlingTime;
                this.textBox365.Value = ReportResources.ParkedTime;
                this.textBox366.Value = ReportResources.TotalDuration;

                // Letter count title, description and received, handled and pending headers.
                this.txtLetterCountTableTitle.Value = ReportResources.LetterCountTitle;
                this.txtLetterCountTableDescription.Value = ReportResources.LetterCountDescription;

                this.textBox100.Value = ReportResources.TotalReceived;
                this.textBox101.Value = ReportResources.TotalHandled;
                this.textBox102.Value = ReportResources.TotalPending;


                // Contacts per channel answer title and description.
                this.txtContactPerChannelAnswerTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
                this.txtContactPerChannelAnswerDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;

                // Reuses TotalEmails, so this total is bound to TotalContactHistories.
                this.txtTotalChannelContactAnswer.Value = TotalEmails;
                this.textBox334.Value = ReportResources.ChannelAnswer;
                this.textBox335.Value = ReportResources.Total;
                this.textBox336.Value = ReportResources.Percentage;
                // Employee-wise email handling title, description and four column headers.
                this.txtEmployeeEmailHandlingTitle.Value = ReportResources.EmployeeWiseEmailHandlingTitle;
                this.txtEmployeeEmailHandlingDescription.Value = ReportResources.EmployeeWiseEmailHandlingDescription;

                this.textBox352.Value = ReportResources.Employee;
                this.textBox367.Value = ReportResources.HandlingPerHour;
                this.textBox368.Value = ReportResources.HandlingPerSecond;
                this.textBox369.Value = ReportResources.HandledEmailCount;
                #endregion
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown. The caller cannot tell that
                // initialization stopped part-way, and the report still renders with whatever the
                // controls held before.
                logger.Error(exp);
            }
        }

    }
}
