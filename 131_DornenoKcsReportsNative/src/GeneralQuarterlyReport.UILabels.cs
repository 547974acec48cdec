/*
 * Fills the report's captions, column headers and empty-data messages, and sets up conditional
 * styling for employee rows, in one pass over controls created in the designer. InitializeUILabels
 * reads the shared reportSettings and location fields. It builds two formatting rules, stores them
 * and the header text boxes they style in fields, and attaches them. It then copies texts from
 * ReportResources into text boxes, graph titles and one axis title. Some descriptions are composed
 * with string.Format from per-section time-unit settings, and some captions embed Telerik
 * expressions such as {Fields.TotalPhoneContacts} that are resolved only when the report renders.
 * Everything runs inside one try block, so the first exception stops all remaining assignments and
 * is only logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Reports.Entities;
using Castle.Windsor;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets up every static text of the report from resources and settings. It must run after
        /// reportSettings and location hold their values, because the first statements read them.
        /// Each call creates new FormattingRule objects and appends them to the header boxes, so a
        /// second call on the same instance leaves those boxes with two copies of each rule.
        /// </summary>
        private void InitializeUILabels()
        {
            // The try covers every step. An exception at any point, such as a missing
            // SectionSettings key, a graph with no title or a null reportSettings, goes to
            // logger.Error and the method returns normally. Every control after the failing
            // statement keeps its designer value.
            try
            {
                // Entry trace marker, paired with the "<<" marker written further down.
                logger.Debug(">>InitializeUILabels");

                // The three "based on" titles are chosen by an ordinal, case-sensitive comparison
                // of BaseOnType. The three literals differ, so at most one title is shown. For
                // example, "Department" shows only txtDepartmentTitle, while "department", null or
                // any other value hides all three.
                txtDepartmentTitle.Visible = reportSettings.BaseOnType == "Department";
                txtLocalGroupTitle.Visible = reportSettings.BaseOnType == "LocalGroup";
                txtUserRoleTitle.Visible = reportSettings.BaseOnType == "UserRole";

                // A null or empty location hides the location box. Any other value leaves its
                // visibility as the designer set it, so this branch can hide the box but never
                // shows it.
                if (string.IsNullOrEmpty(location))
                {
                    // Only visibility changes here; the box's value is left as it is.
                    this.textLocationName.Visible = false;
                }

                // The first rule applies to each row whose IsEmployee field evaluates to True. It
                // gives the attached header boxes a LightGray background and bold Century Gothic
                // text, so employee rows stand out from the others.
                formattingRule = new FormattingRule();
                // Both operands are Telerik expressions: the left reads the IsEmployee field of
                // the current data item and the right is the boolean literal True. Rows where the
                // field is False or missing do not match, and those boxes keep their normal style.
                formattingRule.Filters.Add(new Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                formattingRule.Style.BackgroundColor = Color.LightGray;
                formattingRule.Style.Font.Bold = true;
                formattingRule.Style.Font.Name = "Century Gothic";

                // This rule uses the same filter as formattingRule, but its text colour equals its
                // background colour. On an employee row the attached boxes paint LightGray text on
                // LightGray, so the cell shows the gray band without readable text.
                formattingRuleBlank = new FormattingRule();
                formattingRuleBlank.Filters.Add(new Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                formattingRuleBlank.Style.BackgroundColor = Color.LightGray;
                // Setting Color to the same value as BackgroundColor is what blanks the text;
                // changing either colour alone makes the text visible again on employee rows.
                formattingRuleBlank.Style.Color = Color.LightGray;

                // Stored in a field so other code of the report can reach the same boxes.
                // textBox177, textBox187 and textBox185 receive the bold rule.
                headerTextBoxList = new List<TextBox>() { textBox177, textBox187, textBox185 };

                // textBox184 and textBox186 receive the blanking rule instead, so on employee rows
                // their text disappears while their background matches the bold header cells
                // beside them.
                blankHeaderTextBoxList = new List<TextBox>() { textBox184, textBox186 };

                // AddRange appends to the conditional formatting set in the designer, so any rules
                // already on a box stay and are evaluated together with the new one.
                headerTextBoxList.ForEach(tb => tb.ConditionalFormatting.AddRange(new FormattingRule[] { this.formattingRule }));

                // Each box in the blank list gets the blanking rule, not the bold one; a box that
                // appears in both lists would receive both rules.
                blankHeaderTextBoxList.ForEach(tb => tb.ConditionalFormatting.AddRange(new FormattingRule[] { this.formattingRuleBlank }));


                // The texts in this block are first read into locals and then copied into controls
                // in the assignment block that begins with txtContactsPerDayDescription. Blocks
                // further down read ReportResources inline instead.
                var contactsPerDayDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerMonthDescription;
                var contactsPerDayTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerMonthTitle;
                var contactsPerChannelTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerChannelTitle;
                var contactsPerChannelDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerChannelDescription;
                var contactsPerHandlingTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandlingTitle;
                var contactsPerHandlingDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandlingDescription;

                var handlingTimePhoneTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimePhoneTitle;
                // The resource text supplies placeholders {0} and {1}, filled with TimeUnitValue
                // and TimeUnitType of the CONTACTSPERPHONECHANNEL section. For example, a format
                // "within {0} {1}" with value 5 and type "minutes" gives "within 5 minutes". If
                // the key is absent, the lookup fails and the catch ends the method.
                var handlingTimePhoneDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimePhonePerMonthDescription,
                reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue,
                reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);

                var averageHandlingTimePhoneTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimePhoneTitle;
                var averageHandlingTimeSocialMediaTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimeSocialMediaTitle;
                var minutes = Dorneno.Kcs.Reports.DataSource.ReportResources.Minutes;
                // "{Fields.TotalPhoneContacts}" is not a C# format item, because the string is
                // concatenated, not formatted. Telerik evaluates the braced expression at render
                // time against the data item. With a resource "Total phone contacts" and a field
                // value 120, the box shows "Total phone contacts:  120", with two spaces after the
                // colon.
                var totalPhoneContacts = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalPhoneContacts + ":  {Fields.TotalPhoneContacts}";

                var handlingTimeEmailTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimeEmailTitle;
                // Uses the same two-placeholder pattern as the phone description, filled from the
                // CONTACTSPEREMAILCHANNEL section. The email handling description further down
                // reads the same section, so a change to that section's unit shows up in both
                // texts.
                var handlingTimeEmailDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimeEmailPerMonthDescription,
                reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue,
                reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);

                var averageHandlingTimeTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimeTitle;
                // Uses the same embedded-expression pattern as the phone total, bound to the
                // TotalEmailContacts field.
                var totalEmailContacts = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalEmailContacts + ":  {Fields.TotalEmailContacts}";

                // Joins two resources into one caption: the question title, a slash, then the
                // answer resource lowercased with the invariant culture so the result does not
                // depend on the thread culture. For example, "Contacts per question" and "Answer"
                // give "Contacts per question/answer".
                var contactsPerQuestionAnswerTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactPerQuestionTitle
                + "/" + Dorneno.Kcs.Reports.DataSource.ReportResources.Answer.ToLowerInvariant();
                var contactsPerQuestionAnswerDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactPerTopicsDescription;

                // The four TotalContactHistories captions built here are identical strings held in
                // separate locals. Each goes to different boxes, so changing one local affects
                // only the boxes it is assigned to.
                var txtTotalContactHistories_ContactPerTopic = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";


                var txtTotalContactHistories_ChannelFromGraph = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";

                var txtTotalContactHistories_DayFromGraph = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";


                var txtTotalContactHistories_TypeFromGraph = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";


                var contactsPerQuestionTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactPerQuestionTitle;
                var contactsPerAnswerTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactPerAnswerTitle;

                var callbackNotesTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNotesTitle;
                var callbackNotesDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNotesDescriptionForQuarter;
                var totalCallbackNotesCreated = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalCallbackNotes + ":  {Fields.TotalCallbackNotesCreated}";

                // Joins the CallbackNote resource, a space and the lowercased
                // AverageHandlingTimeTitle. For example, "Callback note" and "Average handling
                // time" give "Callback note average handling time".
                var callbackNotesAverageHandlingTimeTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNote + " " + Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();

                // The CALLBACKNOTEAVERAGEHANDLINGTIME section supplies both format arguments. Its
                // unit is read separately from the phone and email sections, so each description
                // can show a different unit.
                var callbackNotesAverageHandlingTimeDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimeDescription, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue,
                           reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);

                // These two captions are bare expressions inside parentheses with no resource
                // text, so a field value of 85 renders as "(85)".
                var callbackNotesWithinTimePercentage = "({Fields.InLimitPercentage})";
                var callbackNotesOutsideTimePercentage = "({Fields.OutLimitPercentage})";

                // Uses the same join as the average-time title above: the CallbackNote resource, a
                // space and the lowercased FailedAttemptsTitle.
                var callbackFailedAttemptsTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNote + " " + Dorneno.Kcs.Reports.DataSource.ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                var callbackFailedAttemptsDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.FailedAttemptsDescriptionForQuarter;
                var totalFailedAttempts = Dorneno.Kcs.Reports.DataSource.ReportResources.FailedAttemptsTitle;
                var totalCreatedCasesDocumentsTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.NumberOfCreatedCasesDocumentsTitle;
                var totalCreatedCasesDocumentsDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.NumberOfCreatedCasesDocumentsDescription;

                var popularProductsTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.PopularProductsTitle;
                // PopuparProductCount fills the single placeholder. For example, a count of 10
                // with a format "Top {0} products" gives "Top 10 products".
                var popularProductsDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);

                var popularFAQTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.PopularFAQTitle;
                // PopuparFaqCount fills the FAQ description the same way.
                var popularFAQDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);

                var popularThemepagesTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.PopularThemepagesTitle;
                // PopularThemepageCount fills the themepage description the same way.
                var popularThemepagesDescription = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);


                var emailTitle = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailMetricTitle;
                var emailDescription = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailMetricDescriptionForQuarter;
                // Uses the same embedded-field pattern, bound to TotalEmailsHandled and resolved
                // per data item at render time.
                var emailTopicTotal = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalEmailsHandled + ":  {Fields.TotalEmailsHandled}";

                // From here the locals built above are copied into the controls. Telerik shows
                // each Value literally, except for any {Fields...} expressions it contains.
                txtContactsPerDayDescription.Value = contactsPerDayDescription;
                txtContactsPerDayTitle.Value = contactsPerDayTitle;

                txtContactsPerChannelTitle.Value = contactsPerChannelTitle;
                txtContactsPerChannelDescription.Value = contactsPerChannelDescription;

                txtContactsPerHandlingTitle.Value = contactsPerHandlingTitle;
                txtContactsPerHandlingDescription.Value = contactsPerHandlingDescription;

                txtHandlingTimePhoneTitle.Value = handlingTimePhoneTitle;
                txtHandlingTimePhoneDescription.Value = handlingTimePhoneDescription;
                // Titles[0] is the first title of each graph. A graph with no titles throws here,
                // and the catch skips every assignment after this one.
                grphHandlingTimePhone1.Titles[0].Text = averageHandlingTimePhoneTitle;
                grphHandlingTimeSocialMedia1.Titles[0].Text = averageHandlingTimeSocialMediaTitle;
                // Only the title text of this axis is set, to the minutes resource; its other
                // settings stay as designed.
                graphAxis19.Title = minutes;

                txtTotalPhoneContacts.Value = totalPhoneContacts;

                txtHandlingTimeEmailTitle.Value = handlingTimeEmailTitle;
                txtHandlingTimeEmailDescription.Value = handlingTimeEmailDescription;
                // The email graph title uses the plain AverageHandlingTimeTitle resource, the same
                // text that lbl_Duration uses below.
                grphHandlingTimeEmail1.Titles[0].Text = averageHandlingTimeTitle;
                txtTotalEmailContacts.Value = totalEmailContacts;



                txtContactsPerQuestionAnswerTitle.Value = contactsPerQuestionAnswerTitle;
                txtContactsPerQuestionAnswerDescription.Value = contactsPerQuestionAnswerDescription;

                // Both total captions receive one shared string. Each box evaluates
                // TotalContactHistories against the data item it is bound to, so the topic and
                // question tables can show different numbers under the same wording.
                txtContactPerTopicTotalCaption.Value = txtTotalContactHistories_ContactPerTopic;
                txtContactPerQuestionTotalCaption.Value = txtTotalContactHistories_ContactPerTopic;

                // The type, day and channel boxes get the three identical strings built above,
                // each resolved against its own data.
                txtTotalContactHistories_Type.Value = txtTotalContactHistories_TypeFromGraph;
                txtTotalContactHistories_Day.Value = txtTotalContactHistories_DayFromGraph;
                txtTotalContactHistories_Channel.Value = txtTotalContactHistories_ChannelFromGraph;

                txtContactsPerQuestionTitle.Value = contactsPerQuestionTitle;
                txtContactsPerAnswerTitle.Value = contactsPerAnswerTitle;


                txtCallbackNotesTitle.Value = callbackNotesTitle;
                txtCallbackNotesDescription.Value = callbackNotesDescription;
                txtTotalCallbackNotesCreated.Value = totalCallbackNotesCreated;

                txtCallbackNotesAverageHandlingTimeTitle.Value = callbackNotesAverageHandlingTimeTitle;
                txtCallbackNotesAverageHandlingTimeDescription.Value = callbackNotesAverageHandlingTimeDescription;
                // The within-limit and outside-limit boxes receive only expressions, so their text
                // is entirely the field values InLimitPercentage and OutLimitPercentage.
                txtCallbackNotesWithinTimePercentage.Value = callbackNotesWithinTimePercentage;
                txtCallbackNotesOutsideTimePercentage.Value = callbackNotesOutsideTimePercentage;

                txtCallbackFailedAttemptsTitle.Value = callbackFailedAttemptsTitle;
                txtCallbackFailedAttemptsDescription.Value = callbackFailedAttemptsDescription;
                txtTotalFailedAttempts.Value = totalFailedAttempts;

                txtTotalCreatedCasesDocumentsTitle.Value = totalCreatedCasesDocumentsTitle;
                txtTotalCreatedCasesDocumentsDescription.Value = totalCreatedCasesDocumentsDescription;

                txtPopularProductsTitle.Value = popularProductsTitle;
                // The description already contains the formatted count, so it is fixed when this
                // method runs and does not change with the data.
                txtPopularProductsDescription.Value = popularProductsDescription;

                txtPopularFaqTitle.Value = popularFAQTitle;
                txtPopularFaqDescription.Value = popularFAQDescription;

                txtPopularThemepagesTitle.Value = popularThemepagesTitle;
                txtPopularThemepagesDescription.Value = popularThemepagesDescription;

                // Employee Summary
                txtEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmployeeSummaryTitle;
                txtEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmployeeSummaryDescription;

                txtEmailTitle.Value = emailTitle;
                txtEmailDescription.Value = emailDescription;
                txtEmailTopicTotal.Value = emailTopicTotal;

                txtPopularTagsTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PopularTagsTitle;
                // This description is formatted inline with PopularTagsCount as its only argument,
                // in the same way as the product, FAQ and themepage descriptions.
                txtPopularTagsDescription.Value = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.PopularTagsDescription, reportSettings.PopularTagsCount);

                // Column header captions. Several are reused for more than one table; lbl_Total,
                // for example, goes to about a dozen boxes, so all those headers show the same
                // resource text.
                string lbl_Month = Dorneno.Kcs.Reports.DataSource.ReportResources.Month;
                string lbl_contactsMade = Dorneno.Kcs.Reports.DataSource.ReportResources.Contactsmade;
                string lbl_Channel = Dorneno.Kcs.Reports.DataSource.ReportResources.Channel;
                string lbl_Total = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                string lbl_Percentage = Dorneno.Kcs.Reports.DataSource.ReportResources.Percentage;
                string lbl_Kind = Dorneno.Kcs.Reports.DataSource.ReportResources.Kind;
                string lbl_withinStandard = Dorneno.Kcs.Reports.DataSource.ReportResources.WithinStandard;
                string lbl_outsideStandard = Dorneno.Kcs.Reports.DataSource.ReportResources.OutsideStandard;
                string lbl_question = Dorneno.Kcs.Reports.DataSource.ReportResources.Question;
                string lbl_answer = Dorneno.Kcs.Reports.DataSource.ReportResources.Answer;
                // lbl_Duration reuses AverageHandlingTimeTitle instead of a separate duration
                // resource.
                string lbl_Duration = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTimeTitle;
                string lbl_HandledWithinStandardTime = Dorneno.Kcs.Reports.DataSource.ReportResources.HandledWithinStandardTime;
                string lbl_HandledOutsideStandardTime = Dorneno.Kcs.Reports.DataSource.ReportResources.HandledOutsideStandardTime;
                // Joins the Total resource, a space and the lowercased Handled resource. For
                // example, "Total" and "Handled" give "Total handled".
                string lbl_Duration_Total = Dorneno.Kcs.Reports.DataSource.ReportResources.Total + " " + Dorneno.Kcs.Reports.DataSource.ReportResources.Handled.ToLowerInvariant();

                string lbl_Reason = Dorneno.Kcs.Reports.DataSource.ReportResources.Reason;
                string lbl_CreatedCases = Dorneno.Kcs.Reports.DataSource.ReportResources.CreatedCasesTitle;
                string lbl_CreatedDocs = Dorneno.Kcs.Reports.DataSource.ReportResources.CreatedDocumentsTitle;

                // These boxes are table header cells known only by their designer names, so the
                // only link between box and caption is the pairing on each line. A box renamed in
                // the designer must be renamed here too, or the build fails.
                textBox1.Value = lbl_Month;
                textBox4.Value = lbl_contactsMade;
                textBox7.Value = lbl_Channel;
                textBox8.Value = lbl_Total;
                textBox9.Value = lbl_Percentage;
                textBox21.Value = lbl_Kind;
                textBox22.Value = lbl_Total;
                // The within-standard and outside-standard captions are assigned to two tables
                // here, textBox24/25 and textBox59/60.
                textBox24.Value = lbl_withinStandard;
                textBox25.Value = lbl_outsideStandard;
                textBox17.Value = lbl_Total;
                textBox59.Value = lbl_withinStandard;
                textBox60.Value = lbl_outsideStandard;
                textBox61.Value = lbl_Total;
                textBox56.Value = lbl_question;
                textBox57.Value = lbl_Total;
                textBox58.Value = lbl_Percentage;
                textBox42.Value = lbl_answer;
                textBox43.Value = lbl_Total;
                textBox44.Value = lbl_Percentage;
                textBox50.Value = lbl_Month;
                textBox51.Value = lbl_Total;
                textBox52.Value = lbl_Percentage;
                textBox66.Value = lbl_Duration;
                textBox67.Value = lbl_HandledWithinStandardTime;
                textBox68.Value = lbl_HandledOutsideStandardTime;
                textBox62.Value = lbl_Duration_Total;

                textBox74.Value = lbl_Reason;
                textBox75.Value = lbl_Total;
                textBox76.Value = lbl_Percentage;

                // textBox80, textBox90 and textBox50 all use lbl_Month, so the month columns of
                // these tables share one caption.
                textBox80.Value = lbl_Month;
                textBox81.Value = lbl_CreatedCases;
                textBox82.Value = lbl_CreatedDocs;
                textBox90.Value = lbl_Month;
                textBox94.Value = lbl_Total;


                // The employee summary headers read ReportResources directly instead of going
                // through locals.
                textBox117.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox118.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneSessions;
                textBox119.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandledPhoneCalls;
                textBox120.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TransferredPhoneCalls;
                textBox121.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageSessionDurationTitle;
                textBox122.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailSessions;
                textBox123.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageDurationEmail;
                textBox124.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNotesCreated;

                //Emails Working
                txtEmailWorkingTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailWorkingTitle;
                txtEmailWorkingDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailWorkingDescription;
                // The three email-working column headers.
                textBox217.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailAccount;
                textBox219.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalEmailInbox;
                textBox211.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalParked;

                //Emails Completed
                txtCompletedEmailTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailCompletedInDurationTitle;
                txtCompletedEmailDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailCompletedInDurationDescription;
                textBox220.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailAccount;
                textBox372.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalReceivedInInbox;
                textBox222.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalEmailInbox;
                textBox227.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalHandled;
                textBox251.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalDeleted;


                //Email Contact History
                txtEmailContactSummary.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailContactSummaryTitle;
                txtEmailContactSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailContactSummaryDescripton;
                textBox233.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailAccount;
                textBox236.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Handled;

                // These ten boxes are hidden on every call regardless of data, so whatever
                // visibility the designer gives them has no effect.
                textBox244.Visible = false;
                textBox245.Visible = false;
                textBox249.Visible = false;
                textBox246.Visible = false;
                textBox214.Visible = false;
                textBox225.Visible = false;
                textBox224.Visible = false;
                textBox247.Visible = false;
                textBox223.Visible = false;
                textBox248.Visible = false;

                //Email Handling
                txtEmailHandlingTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailHandlingSummaryTitle;
                // Reads the CONTACTSPEREMAILCHANNEL section again, so this description and the
                // email handling time description always show the same time unit.
                txtEmailHandlingDescription.Value = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.EmailHandlingSummaryDescription,
                                reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue,
                                reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);

                // The email handling table's column headers. Within-standard and outside-standard
                // read the resources directly rather than lbl_withinStandard and
                // lbl_outsideStandard; both read the same resource properties.
                textBox237.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.MailboxPerAnswer;
                textBox238.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TimeInInbox;
                textBox239.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.WithinStandard;
                textBox240.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.OutsideStandard;
                textBox241.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTime;
                textBox242.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ParkedTime;
                textBox243.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalDuration;

                //Channel Wise Employee Summary
                txtChannelWiseEmployeeSummary.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ChannelWiseEmployeeSummaryTitle;
                txtChannelWiseEmployeeDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ChannelWiseEmployeeSummaryDescription;
                textBox277.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox278.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LoginTime;
                textBox279.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.WorkedTime;
                textBox280.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.IdleTime;
                textBox281.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Productivity;

                // Ten more boxes are hidden unconditionally, as in the email contact section.
                textBox282.Visible = false;
                textBox283.Visible = false;
                textBox284.Visible = false;
                textBox285.Visible = false;
                textBox286.Visible = false;
                textBox259.Visible = false;
                textBox256.Visible = false;
                textBox268.Visible = false;
                textBox269.Visible = false;
                textBox275.Visible = false;

                //STATUS WISE EMPLOYEE SUMMARY
                txtStatusWiseEmployeeSummary.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.StatusWiseEmployeeSummaryTitle;
                txtStatusWiseEmployeeDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.StatusWiseEmployeeSummaryDescription;
                textBox266.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox267.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LoginTime;
                // textBox258 gets the Unknown resource as its caption, and the ten boxes after it
                // are hidden unconditionally.
                textBox258.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Unknown;
                textBox270.Visible = false;
                textBox271.Visible = false;
                textBox272.Visible = false;
                textBox273.Visible = false;
                textBox274.Visible = false;
                textBox257.Visible = false;
                textBox263.Visible = false;
                textBox262.Visible = false;
                textBox261.Visible = false;
                textBox264.Visible = false;

                //EMAIL WISE EMPLOYEE SUMMARY
                txtEmailWiseEmployeeTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailWiseEmployeeSummaryTitle;
                txtEmailWiseEmployeeDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmailWiseEmployeeSummarySummary;
                textBox293.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                // The email, phone and letter employee summaries use the same column layout:
                // employee, session count, average total, handling and parked times, and average
                // per hour.
                textBox294.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalSession;
                textBox295.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageTotalTime;
                textBox296.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTime;
                textBox297.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageParkedTime;
                textBox298.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AveragePerHour;

                //Phone WISE EMPLOYEE SUMMARY
                txtPhoneWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneWiseEmployeeSummaryTitle;
                txtPhoneWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneWiseEmployeeSummaryDescription;
                textBox325.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                // Phone uses TotalPhoneSession for its session column, where the email and letter
                // tables use TotalSession.
                textBox326.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalPhoneSession;
                textBox327.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageTotalTime;
                textBox328.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTime;
                textBox329.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageParkedTime;
                textBox330.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AveragePerHour;

                //Letter WISE EMPLOYEE SUMMARY
                txtLetterWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterWiseEmployeeSummaryTitle;
                txtLetterWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterWiseEmployeeSummaryDescription;
                textBox303.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox304.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalSession;
                textBox305.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageTotalTime;
                textBox306.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageHandlingTime;
                textBox307.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageParkedTime;
                textBox308.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AveragePerHour;

                //PHONE METRIC
                txtPhoneMetricTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneMetricTitle;
                txtPhoneMetricDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneMetricDescription;
                textBox87.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                // The phone metric headers: a total, a forwarded count and the FTR resource,
                // assigned as they stand.
                textBox70.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ForwardedToBO;
                textBox309.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.FTR;

                //INSIGHT OF PHONE
                txtPhoneCallInsightHeader.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneCallInsightTitle;
                txtPhoneCallInsightDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PhoneCallInsightDescription;
                // Captions for the phone-call insight table: calling, talking, hold and afterwork
                // times.
                textBox316.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalCallingTime;
                textBox317.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TalkingTime;
                textBox318.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TimeOnHold;
                textBox331.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AfterworkTime;

                //INSIGHT OF PHONE
                textBox332.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingPhoneTime;


                // One message, read once, is shared by every table and graph below. Telerik shows
                // an item's NoDataMessage in place of the item when its data source yields no
                // rows.
                string NoDataFoundMessage = Dorneno.Kcs.Reports.DataSource.ReportResources.NoDataFoundMessage;

                tblCallbackFailedAttempts.NoDataMessage = NoDataFoundMessage;
                tblContactsPerDay.NoDataMessage = NoDataFoundMessage;
                grphContactsPerDay.NoDataMessage = NoDataFoundMessage;
                grphContactsPerChannel.NoDataMessage = NoDataFoundMessage;
                tblContactsPerHandling.NoDataMessage = NoDataFoundMessage;
                grphContactsPerHandling.NoDataMessage = NoDataFoundMessage;
                grphHandlingTimePhone.NoDataMessage = NoDataFoundMessage;
                // grphHandlingTimePhone and grphHandlingTimePhone1 are separate graphs, so each
                // needs its own assignment; the same holds for the two email graphs.
                grphHandlingTimePhone1.NoDataMessage = NoDataFoundMessage;
                grphHandlingTimeSocialMedia1.NoDataMessage = NoDataFoundMessage;
                grphHandlingTimeEmail.NoDataMessage = NoDataFoundMessage;
                grphHandlingTimeEmail1.NoDataMessage = NoDataFoundMessage;
                tblContactsPerQuestion.NoDataMessage = NoDataFoundMessage;
                tblContactsPerAnswer.NoDataMessage = NoDataFoundMessage;
                grphTasksStatusCount.NoDataMessage = NoDataFoundMessage;
                grphCreatedCasesDocumentsCount.NoDataMessage = NoDataFoundMessage;
                grphPopularProducts.NoDataMessage = NoDataFoundMessage;
                grphPopularFaqs.NoDataMessage = NoDataFoundMessage;
                grphPopularThemepages.NoDataMessage = NoDataFoundMessage;

                grphPhoneMetric.NoDataMessage = NoDataFoundMessage;
                grphPopularTags.NoDataMessage = NoDataFoundMessage;


                logger.Debug("<<InitializeUILabels");

                // Employee Summary
                tblEmployeeSummary.NoDataMessage = NoDataFoundMessage;

                // The remaining tables get the same message. Because they come after the graph
                // assignments, an exception earlier in the method leaves them with their designer
                // message.
                tblProductWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblQuestionWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblThemeWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblQuestionWiseAnswerSummary.NoDataMessage = NoDataFoundMessage;
                tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblEmailHandlingSummary.NoDataMessage = NoDataFoundMessage;
                tblEmailContactSummary.NoDataMessage = NoDataFoundMessage;

                tblChannelWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblEmailWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;

                tblStatusWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblLetterWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblPhoneWiseEmployeeSummary.NoDataMessage = NoDataFoundMessage;
                tblPhoneInsights.NoDataMessage = NoDataFoundMessage;
                tblPhoneMetric.NoDataMessage = NoDataFoundMessage;
                tblLetterContactSummary.NoDataMessage = NoDataFoundMessage;
                tblLetterHandlingSummary.NoDataMessage = NoDataFoundMessage;
                tblLetterCount.NoDataMessage = NoDataFoundMessage;

                // The email-working and completed-email tables are the last ones given the shared
                // message.
                tblEmailWorking.NoDataMessage = NoDataFoundMessage;
                tblCompletedEmail.NoDataMessage = NoDataFoundMessage;

                //ProductWiseEmployee Summary
                txtProductWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ProductWiseEmployeeSummaryTitle;
                txtProductWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ProductWiseEmployeeSummaryDescription;
                // The product, question and themepage employee summaries share one column set:
                // employee, item, total, direct handling, transfer, callback note, direct-handling
                // percentage and average session duration.
                textBox134.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox135.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ProductName;
                textBox155.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox136.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandlingTitle;
                textBox137.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Transfer;
                textBox138.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNote;
                textBox139.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PercentageDirectHandlingTitle;
                textBox140.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageSessionDurationTitle;

                //QuestionWiseEmployee Summary
                txtQuestionWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionWiseEmployeeSummaryTitle;
                txtQuestionWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionWiseEmployeeSummaryDescription;
                // The question column header reads the Question resource directly; lbl_question
                // holds the same resource text.
                textBox148.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox149.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Question;
                textBox157.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox150.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandlingTitle;
                textBox151.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Transfer;
                textBox152.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNote;
                textBox153.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PercentageDirectHandlingTitle;
                textBox154.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageSessionDurationTitle;


                //Themepage WiseEmployee Summary
                txtThemeWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ThemepageWiseEmployeeSummaryTitle;
                txtThemeWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ThemepageWiseEmployeeSummaryDescription;
                textBox166.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox167.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ThemepageName;
                textBox168.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox169.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.DirectHandlingTitle;
                textBox170.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Transfer;
                textBox171.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.CallbackNote;
                textBox172.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.PercentageDirectHandlingTitle;
                textBox173.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageSessionDurationTitle;

                //QuestionWiseAnswer Summary
                txtQuestionWiseAnswerSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionWiseAnswerSummaryTitle;
                txtQuestionWiseAnswerSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionWiseAnswerSummaryDescription;
                // The question-answer summary has three columns: the combined QuestionAnswer
                // caption, a total and a percentage.
                textBox182.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionAnswer;
                textBox183.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox175.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Percentage;

                //QuestionAnswerWiseEmployee Summary
                txtQuestionAnswerWiseEmployeeSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                txtQuestionAnswerWiseEmployeeSummaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
                // Uses the same layout as the question-answer summary, with an employee column
                // first and an average duration column last.
                textBox188.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox189.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.QuestionAnswer;
                textBox190.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox194.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Percentage;
                textBox195.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.AverageDuration;

                //HandlingTimeSM
                txtHandlingTimeSocialMediaTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimeSocialMediaTitle;
                // Six arguments in a fixed order: value then type for the Facebook, Twitter and
                // WhatsApp sections. The resource format must place {0} to {5} in that pairing.
                // Extra arguments with no placeholder are ignored, but a placeholder above {5}
                // throws a FormatException, which the catch below logs.
                txtHandlingTimeSocialMediaDescription.Value = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTimeSocialPerMonthDescription,
                                reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue,
                                reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                                reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue,
                                reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                                reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue,
                                reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
                textBox196.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Type;
                textBox181.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.WithinStandard;
                textBox191.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.OutsideStandard;
                textBox192.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox198.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Percentage;
                // Embeds the TotalMessagesMade field; the social media metric total below builds
                // the same text for a different box.
                txtTotalMessagesMade.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";

                //SocialMediaMetrics
                txtSocialMediaMetricTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.SocialMediaMetricsTitle;
                txtSocialMediaMetricDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.SocialMediaMetricsDescription;
                textBox193.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Type;
                // textBox204 reuses lbl_Month from the header block above, so it always matches
                // the other month columns.
                textBox204.Value = lbl_Month;
                textBox205.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Public;
                textBox206.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Private;
                textBox207.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                // Same caption as txtTotalMessagesMade, evaluated against the data item of the
                // metric table.
                txtTotalMessagesMadeSocialMediaMetric.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";

                //LETTER CONTACT HISTORY
                txtLetterContactSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterContactSummaryTitle;
                txtLetterContactSumaryDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterContactSummaryDescripton;
                textBox345.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalSession;
                // The letter contact table hides ten boxes unconditionally, as the email and
                // channel sections do.
                textBox347.Visible = false;
                textBox348.Visible = false;
                textBox349.Visible = false;
                textBox350.Visible = false;
                textBox351.Visible = false;
                textBox341.Visible = false;
                textBox340.Visible = false;
                textBox343.Visible = false;
                textBox339.Visible = false;
                textBox344.Visible = false;

                //LETTER Handling
                txtLetterHandlingSummaryTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterHandlingSummaryTitle;
                // The letter handling description reads the CONTACTSPERLETTERCHANNEL section, so
                // its unit is set apart from the email section even though the column layout is
                // the same.
                txtLetterHandlingSummaryDescription.Value = string.Format(Dorneno.Kcs.Reports.DataSource.ReportResources.LetterHandlingSummaryDescription,
                reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitValue,
                reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitType);
                textBox360.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalSession;
                textBox361.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TimeInInbox;
                textBox362.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.WithinStandard;
                textBox363.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.OutsideStandard;
                textBox364.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingTime;
                textBox365.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ParkedTime;
                textBox366.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalDuration;


                //LETTER COUNT
                txtLetterCountTableTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterCountTitle;
                txtLetterCountTableDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.LetterCountDescription;
                // Letter count headers: received, handled and pending totals.
                textBox100.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalReceived;
                textBox101.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalHandled;
                textBox102.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.TotalPending;

                //Contact Answer Per Channel
                txtContactPerChannelAnswerTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerChannelAnswerTitle;
                txtContactPerChannelAnswerDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ContactsPerChannelAnswerDescription;
                // Reuses the channel caption string, so this total reads TotalContactHistories
                // from the answer-per-channel data item.
                txtTotalChannelContactAnswer.Value = txtTotalContactHistories_ChannelFromGraph;
                textBox334.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.ChannelAnswer;
                textBox335.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Total;
                textBox336.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Percentage;

                //EMPLOYEE EMAIL HANDLING
                txtEmployeeEmailHandlingTitle.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmployeeWiseEmailHandlingTitle;
                txtEmployeeEmailHandlingDescription.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.EmployeeWiseEmailHandlingDescription;
                // The employee email handling headers: employee, per-hour and per-second handling,
                // and the handled email count.
                textBox352.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.Employee;
                textBox367.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingPerHour;
                textBox368.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandlingPerSecond;
                textBox369.Value = Dorneno.Kcs.Reports.DataSource.ReportResources.HandledEmailCount;
            }
            catch(Exception exp)
            {
                // The exception is only logged, not rethrown, so callers cannot tell that setup
                // stopped early. The report then renders with the labels assigned before the
                // failure and designer values for the rest.
                logger.Error(exp);
            }
        }
    }
}
