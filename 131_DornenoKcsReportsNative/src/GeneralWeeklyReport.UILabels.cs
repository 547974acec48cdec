/*
 * Fills the weekly report's controls with localized captions and descriptions from
 * ReportResources. It also shows or hides title and text boxes, attaches conditional formatting
 * for employee rows, and sets the text shown when a table or graph has no data. The method reads
 * the instance fields reportSettings and location, so both must be populated before it runs.
 * Several descriptions are built with String.Format from per-section time unit settings looked up
 * by string key. Some captions embed Telerik expressions such as {Fields.TotalPhoneContacts},
 * which are resolved per data item at render time. All work sits in one try block, so the first
 * exception stops the remaining assignments and is only logged.
 */
namespace Dorneno.Kcs.Reports.Native {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Telerik.Reporting.Drawing;
    using Telerik.Reporting;
    using Dorneno.Kcs.Reports.DataSource;
    using Dorneno.Kcs.Reports.Entities;
    using log4net;

    public partial class GeneralWeeklyReport : Telerik.Reporting.Report {

        /// <summary>
        /// Sets captions, visibility flags, formatting rules and empty-data messages in one
        /// straight pass, with no return value. It dereferences reportSettings and its
        /// SectionSettings entries without checks. SectionSettings must therefore resolve the keys
        /// CONTACTSPERPHONECHANNEL, CONTACTSPEREMAILCHANNEL, CALLBACKNOTEAVERAGEHANDLINGTIME,
        /// CONTACTSPERFACEBOOKCHANNEL, CONTACTSPERTWITTERCHANNEL, CONTACTSPERWHATSAPPCHANNEL and
        /// CONTACTSPERLETTERCHANNEL. No data rows are read here; field values only appear later,
        /// through the expression strings placed into text boxes.
        /// </summary>
        private void InitializeUILabels() {
            // Any exception below jumps to the catch: a failing settings lookup, a null setting,
            // an empty Titles collection, or a format string with more placeholders than
            // arguments. Controls assigned before the failure keep their new values, and every
            // later control keeps whatever value it had before this method ran.
            try {
                // The ">>" entry marker pairs with the "<<" exit marker logged further down, which
                // makes the method's span visible in debug logs.
                logger.Debug(">>InitializeUILabels");
                // The three title boxes are switched by ordinal, case-sensitive comparison with
                // BaseOnType, so at most one becomes visible. For "LocalGroup" only
                // txtLocalGroupTitle shows. A null value, "department" in lower case, or any other
                // string hides all three.
                this.txtDepartmentTitle.Visible = reportSettings.BaseOnType == "Department";
                this.txtLocalGroupTitle.Visible = reportSettings.BaseOnType == "LocalGroup";
                this.txtUserRoleTitle.Visible = reportSettings.BaseOnType == "UserRole";
                // Hides the location name only when location is null or empty. A non-empty
                // location leaves Visible as it was rather than forcing it to true, and a location
                // made only of spaces counts as non-empty here.
                if (string.IsNullOrEmpty(location)) {
                    this.textLocationName.Visible = false;
                }

                
                // A new rule object is created on each call and stored in the field. Because of
                // the AddRange calls below, a second call would attach another rule next to the
                // first rather than replace it.
                this.formattingRule = new Telerik.Reporting.Drawing.FormattingRule();
                //Define the Filters 
                this.formattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                // For matching items, the light gray background, bold weight and Century Gothic
                // font set here override the corresponding style values of the boxes that carry
                // the rule.
                this.formattingRule.Style.BackgroundColor = System.Drawing.Color.LightGray;
                this.formattingRule.Style.Font.Bold = true;
                this.formattingRule.Style.Font.Name = "Century Gothic";

                // Uses the same IsEmployee filter as formattingRule but sets the text color equal
                // to the background color. On employee rows, the boxes carrying this rule keep the
                // gray shading while their text is painted in the same gray and cannot be read.
                // Items without the flag are unaffected.
                formattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
                formattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", FilterOperator.Equal, "= True"));
                formattingRuleBlank.Style.BackgroundColor = System.Drawing.Color.LightGray;
                formattingRuleBlank.Style.Color = System.Drawing.Color.LightGray;                

                // textBox177, textBox187 and textBox185 get the readable bold rule, and textBox184
                // and textBox186 get the hidden-text rule. Moving a box from one list to the other
                // switches whether its text stays legible on employee rows.
                this.headerTextBoxList = new List<TextBox> { textBox177, textBox187, textBox185 };
                this.blankHeaderTextBoxList = new List<TextBox> { textBox184, textBox186 };
                // AddRange appends to the rules a box already has instead of replacing them, so
                // any existing conditional formatting on these boxes stays in place next to the
                // new rule.
                this.headerTextBoxList.ForEach(tb => tb.ConditionalFormatting.AddRange(new FormattingRule[] { formattingRule }));
                this.blankHeaderTextBoxList.ForEach(tb => tb.ConditionalFormatting.AddRange(new FormattingRule[] { formattingRuleBlank  }));


                // This block reads every resource string into a local first and assigns them to
                // controls afterwards. A lookup or format failure here therefore leaves all of the
                // boxes below unchanged.
                var strContactsPerDayDescription = ReportResources.ContactsPerDayDescription;
                var strContactsPerDayTitle = ReportResources.ContactsPerDayTitle;
                var strContactsPerChannelTitle = ReportResources.ContactsPerChannelTitle;
                var strContactsPerChannelDescription = ReportResources.ContactsPerChannelDescription;
                var strContactsPerHandlingTitle = ReportResources.DirectHandlingTitle;
                var strContactsPerHandlingDescription = ReportResources.DirectHandlingDescription;
                var strHandlingTimePhoneTitle = ReportResources.HandlingTimePhoneTitle;
                // The phone description resource is used as a composite format string. Its first
                // two placeholders receive the phone section's TimeUnitValue and TimeUnitType, in
                // that order. For example, a resource "within {0} {1}" with the values 3 and
                // "minutes" yields "within 3 minutes".
                var strHandlingTimePhoneDescription = String.Format(ReportResources.HandlingTimePhoneDescription,
                                                        reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue,
                                                        reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
                var strHandlingTimePhoneSubTitle = ReportResources.AverageHandlingTimePhoneTitle;
                var strHandlingTimeSocialMediaSubTitle = ReportResources.AverageHandlingTimeSocialMediaTitle;                
                var graphAxis19Title = ReportResources.Minutes;
                // The resource text before the colon is fixed now, while
                // {Fields.TotalPhoneContacts} stays literal and is filled when the box renders. If
                // the resource reads "Total phone contacts" and the field is 120, the box shows
                // "Total phone contacts:  120", with two spaces after the colon.
                var txtTotalContactsContent = ReportResources.TotalPhoneContacts + ":  {Fields.TotalPhoneContacts}";
                var strHandlingTimeEmailTitle = ReportResources.HandlingTimeEmailTitle;
                // Same pattern as the phone description, but reading the email section. The email
                // handling summary further down formats its own resource with this same pair of
                // values.
                var strHandlingTimeEmailDescription = String.Format(ReportResources.HandlingTimeEmailDescription,
                                                        reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue,
                                                        reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                var strHandlingTimeEmailSubTitle = ReportResources.AverageHandlingTimeTitle;
                var txtTotalEmailContactsContent = ReportResources.TotalEmailContacts + ":  {Fields.TotalEmailContacts}";
                // ToLowerInvariant lowercases only the second part, independent of the current
                // culture, while the first part keeps its case. With "Contacts per question" and
                // "Answer" the title becomes "Contacts per question/answer".
                var strContactsPerQuestionAnswerTitle = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
                var strContactsPerQuestionAnswerDescription = ReportResources.ContactPerTopicsDescription;
                // These four locals hold identical text. txtTotalCallCountContent alone feeds
                // three boxes, including the channel-answer total near the end of the method.
                var txtTotalCallCountContent = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                var txtTotalTypeCallCountContent = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                var txtTotalChannelCallCountContent = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                var txtTotalByDayCallCountContent = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                var txtContactPerQuestionTitle = ReportResources.ContactPerQuestionTitle;
                var txtContactPerAnswerTitle = ReportResources.ContactPerAnswerTitle;
                var strCallbackNotesTitle = ReportResources.CallbackNotesTitle;
                var strCallbackNotesDescription = ReportResources.CallbackNotesDescription;
                var txtTotalCallbackNotesContent = ReportResources.TotalCallbackNotes + ":  {Fields.TotalCallbackNotesCreated}";
                // Joins the callback note word and the lowercased average handling time title with
                // one space. For example, "Callback note" and "Average handling time" give
                // "Callback note average handling time".
                var txtCallbackNotesAverageHandlingTimeTitle = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
                // Formats with the callback-note section's own time unit, so the standard
                // described here follows that section's settings rather than the phone or email
                // ones.
                var txtCallbackNotesAverageHandlingTimeDescription = String.Format(ReportResources.AverageHandlingTimeDescription,
                                                                           reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue,
                                                                           reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
                var txtCallbackFailedAttemptsTitle = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                var txtCallbackFailedAttemptsDescription = ReportResources.FailedAttemptsDescription;
                // Unlike the other total captions, this one is the bare failed-attempts title with
                // no embedded field expression, so its box shows fixed text on every row.
                var txtTotalCallbackFailedAttemptsContent = ReportResources.FailedAttemptsTitle;
                var strTotalCreatedCasesDocumentsTitle = ReportResources.NumberOfCreatedCasesDocumentsTitle;
                var strTotalCreatedCasesDocumentsDescription = ReportResources.NumberOfCreatedCasesDocumentsDescription;
                var txtPopularProductsTitle = ReportResources.PopularProductsTitle;
                // Each popular-list description gets its configured item count as the only format
                // argument. A count of 10 fills the first placeholder with 10. Products, FAQs,
                // themepages and tags each read their own count setting.
                var txtPopularProductsDescription = String.Format(ReportResources.PopularProductsDescription,
                                            reportSettings.PopuparProductCount);
                var txtPopularFaqTitle = ReportResources.PopularFAQTitle;
                var txtPopularFaqDescription = String.Format(ReportResources.PopularFAQDescription,
                                           reportSettings.PopuparFaqCount);
                var txtPopularThemepagesTitle = ReportResources.PopularThemepagesTitle;
                var txtPopularThemepagesDescription = String.Format(ReportResources.PopularThemepagesDescription,
                                                   reportSettings.PopularThemepageCount);
                var txtEmailTitle = ReportResources.EmailMetricTitle;
                var txtEmailDescription = ReportResources.EmailMetricDescription;
                var txtTotalEmailTotalsContent = ReportResources.TotalEmailsHandled + ":  {Fields.TotalEmailsHandled}";


                // From here the prepared locals are copied into the controls. Several locals are
                // reused for more than one box, so each shared resource string relabels every box
                // that receives it.
                this.txtContactsPerDayDescription.Value = strContactsPerDayDescription;
                this.txtContactsPerDayTitle.Value = strContactsPerDayTitle;
                this.txtContactsPerChannelTitle.Value = strContactsPerChannelTitle;
                this.txtContactsPerChannelDescription.Value = strContactsPerChannelDescription;
                this.txtContactsPerHandlingTitle.Value = strContactsPerHandlingTitle;
                this.txtContactsPerHandlingDescription.Value = strContactsPerHandlingDescription;
                this.txtHandlingTimePhoneTitle.Value = strHandlingTimePhoneTitle;
                this.txtHandlingTimePhoneDescription.Value = strHandlingTimePhoneDescription;
                // Titles[0] expects each of these graphs to have at least one title. An empty
                // collection throws, and the method ends through the catch with the later captions
                // unset.
                this.grphHandlingTimePhone1.Titles[0].Text = strHandlingTimePhoneSubTitle;
                this.grphHandlingTimeSocialMedia1.Titles[0].Text = strHandlingTimeSocialMediaSubTitle;
                // The minutes resource becomes the axis title, while the phone handling time
                // description above states the unit taken from settings. The two can differ if the
                // configured TimeUnitType is not minutes.
                this.graphAxis19.Title = graphAxis19Title;
                this.txtTotalPhoneContacts.Value = txtTotalContactsContent;
                this.txtHandlingTimeEmailTitle.Value = strHandlingTimeEmailTitle;
                this.txtHandlingTimeEmailDescription.Value = strHandlingTimeEmailDescription;
                this.grphHandlingTimeEmail1.Titles[0].Text = strHandlingTimeEmailSubTitle;
                this.txtTotalEmailContacts.Value = txtTotalEmailContactsContent;
                this.txtContactsPerQuestionAnswerTitle.Value = strContactsPerQuestionAnswerTitle;
                this.txtContactsPerQuestionAnswerDescription.Value = strContactsPerQuestionAnswerDescription;
                // The topic and question totals show the same contact-history total expression.
                this.txtContactPerTopicTotalCaption.Value = txtTotalCallCountContent;
                this.txtContactPerQuestionTotalCaption.Value = txtTotalCallCountContent;
                this.txtTotalContactHistories_Type.Value = txtTotalTypeCallCountContent;
                this.txtTotalContactHistories_Day.Value = txtTotalByDayCallCountContent;
                this.txtTotalContactHistories_Channel.Value = txtTotalChannelCallCountContent;
                this.txtContactsPerQuestionTitle.Value = txtContactPerQuestionTitle;
                this.txtContactsPerAnswerTitle.Value = txtContactPerAnswerTitle;
                this.txtCallbackNotesTitle.Value = strCallbackNotesTitle;
                this.txtCallbackNotesDescription.Value = strCallbackNotesDescription;
                this.txtTotalCallbackNotesCreated.Value = txtTotalCallbackNotesContent;
                this.txtCallbackNotesAverageHandlingTimeTitle.Value = txtCallbackNotesAverageHandlingTimeTitle;
                this.txtCallbackNotesAverageHandlingTimeDescription.Value = txtCallbackNotesAverageHandlingTimeDescription;
                // These values are pure expressions wrapped in literal parentheses. A row whose
                // InLimitPercentage renders as 85% produces "(85%)"; the inner text depends
                // entirely on how the field's value converts to a string.
                this.txtCallbackNotesWithinTimePercentage.Value = "({Fields.InLimitPercentage})";
                this.txtCallbackNotesOutsideTimePercentage.Value = "({Fields.OutLimitPercentage})";
                this.txtCallbackFailedAttemptsTitle.Value = txtCallbackFailedAttemptsTitle;
                this.txtCallbackFailedAttemptsDescription.Value = txtCallbackFailedAttemptsDescription;
                // Receives the fixed failed-attempts title prepared above, not a value from the
                // data.
                this.txtTotalFailedAttempts.Value = txtTotalCallbackFailedAttemptsContent;
                this.txtTotalCreatedCasesDocumentsTitle.Value = strTotalCreatedCasesDocumentsTitle;
                this.txtTotalCreatedCasesDocumentsDescription.Value = strTotalCreatedCasesDocumentsDescription;
                this.txtPopularProductsTitle.Value = txtPopularProductsTitle;
                this.txtPopularProductsDescription.Value = txtPopularProductsDescription;
                this.txtPopularFaqTitle.Value = txtPopularFaqTitle;
                this.txtPopularFaqDescription.Value = txtPopularFaqDescription;
                this.txtPopularThemepagesTitle.Value = txtPopularThemepagesTitle;
                this.txtPopularThemepagesDescription.Value = txtPopularThemepagesDescription;
                this.txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
                this.txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;
                this.txtEmailTitle.Value = txtEmailTitle;
                this.txtEmailDescription.Value = txtEmailDescription;
                this.txtEmailTopicTotal.Value = txtTotalEmailTotalsContent;
                this.txtPopularTagsTitle.Value = ReportResources.PopularTagsTitle;
                // Formats the popular tags description from PopularTagsCount the same way the
                // other popular lists use their counts.
                this.txtPopularTagsDescription.Value = String.Format(ReportResources.PopularTagsDescription,
                                                        reportSettings.PopularTagsCount);

                // One local per column caption, each reused by several box groups below. Editing
                // one of these resources changes every column header that shares it.
                var strWeekday = ReportResources.Weekday;
                var strContactsMade = ReportResources.Contactsmade;
                var strChannel = ReportResources.Channel;
                var strTotal = ReportResources.Total;
                var strPercent = ReportResources.Percentage;
                var strType = ReportResources.Kind;
                var strInTime = ReportResources.WithinStandard;
                var strOutTime = ReportResources.OutsideStandard;
                var strQuestion = ReportResources.Question;
                var strAnswer = ReportResources.Answer;
                var strAverageHandlingTime = ReportResources.AverageHandlingTimeTitle;
                var strHandledInTime = ReportResources.HandledWithinStandardTime;
                var strHandledOutTime = ReportResources.HandledOutsideStandardTime;
                // Builds the handled-total caption from two resources, lowercasing the second
                // invariantly. For example, "Total" and "Handled" give "Total handled".
                var strTotalHandled = ReportResources.Total + " " + ReportResources.Handled.ToLowerInvariant();
                var strReason = ReportResources.Reason;
                var strCreatedCases = ReportResources.CreatedCasesTitle;
                var strCreatedDocuments = ReportResources.CreatedDocumentsTitle;

                // Each blank-line-separated group below gives one set of header boxes its
                // captions. strTotal and strPercent recur because many of these groups carry total
                // and percentage columns.
                this.textBox1.Value = strWeekday;
                this.textBox4.Value = strContactsMade;
                this.textBox7.Value = strChannel;
                this.textBox8.Value = strTotal;
                this.textBox9.Value = strPercent;

                this.textBox21.Value = strType;
                this.textBox22.Value = strTotal;                
                this.textBox24.Value = strInTime;
                this.textBox25.Value = strOutTime;
                this.textBox17.Value = strTotal; 

                this.textBox59.Value = strInTime;
                this.textBox60.Value = strOutTime;
                this.textBox61.Value = strTotal;

                this.textBox56.Value = strQuestion;
                this.textBox57.Value = strTotal;
                this.textBox58.Value = strPercent;

                this.textBox42.Value = strAnswer;
                this.textBox43.Value = strTotal;
                this.textBox44.Value = strPercent;

                this.textBox50.Value = strWeekday;
                this.textBox51.Value = strTotal;
                this.textBox52.Value = strPercent;

                // This group pairs the average handling time caption with the within- and
                // outside-standard handled captions and the combined handled total.
                this.textBox66.Value = strAverageHandlingTime;
                this.textBox67.Value = strHandledInTime;
                this.textBox68.Value = strHandledOutTime;
                this.textBox62.Value = strTotalHandled;

                this.textBox74.Value = strReason;
                this.textBox75.Value = strTotal;
                this.textBox76.Value = strPercent;


                this.textBox80.Value = strWeekday;
                this.textBox81.Value = strCreatedCases;
                this.textBox82.Value = strCreatedDocuments;

                this.textBox90.Value = strWeekday;
                this.textBox94.Value = strTotal;

                // 2.1 Employee Summary
                this.textBox117.Value = ReportResources.Employee;
                // The employee summary header uses separate phone-session, direct-handled,
                // transferred, email-session and callback-note captions, each read straight from
                // resources without a local.
                this.textBox118.Value = ReportResources.PhoneSessions;
                this.textBox119.Value = ReportResources.DirectHandledPhoneCalls;
                this.textBox120.Value = ReportResources.TransferredPhoneCalls;
                this.textBox121.Value = ReportResources.AverageSessionDurationTitle;
                this.textBox122.Value = ReportResources.EmailSessions;
                this.textBox123.Value = ReportResources.AverageDurationEmail;
                this.textBox124.Value = ReportResources.CallbackNotesCreated;



                // The email working group labels the account, inbox total and parked total. The
                // completed-email group below adds received, handled and deleted totals next to
                // the inbox total.
                this.txtEmailWorkingTitle.Value = ReportResources.EmailWorkingTitle;
                this.txtEmailWorkingDescription.Value = ReportResources.EmailWorkingDescription;
                this.textBox217.Value = ReportResources.EmailAccount;
                this.textBox219.Value = ReportResources.TotalEmailInbox;
                this.textBox211.Value = ReportResources.TotalParked;

                this.txtCompletedEmailTitle.Value = ReportResources.EmailCompletedInDurationTitle;
                this.txtCompletedEmailDescription.Value = ReportResources.EmailCompletedInDurationDescription;
                this.textBox220.Value = ReportResources.EmailAccount;
                this.textBox372.Value = ReportResources.TotalReceivedInInbox;
                this.textBox222.Value = ReportResources.TotalEmailInbox;
                this.textBox227.Value = ReportResources.TotalHandled;
                this.textBox251.Value = ReportResources.TotalDeleted;

                this.txtEmailContactSummary.Value = ReportResources.EmailContactSummaryTitle;
                this.txtEmailContactSummaryDescription.Value = ReportResources.EmailContactSummaryDescripton;
                this.textBox233.Value = ReportResources.EmailAccount;
                this.textBox236.Value = ReportResources.Handled;
                // These email contact summary boxes are hidden on every run, regardless of
                // settings or data. Nothing later in the method makes them visible again.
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

                this.txtEmailHandlingTitle.Value = ReportResources.EmailHandlingSummaryTitle;
                // Reuses the email section's time unit, so the email handling summary and the
                // email handling time description always state the same standard.
                this.txtEmailHandlingDescription.Value = String.Format(ReportResources.EmailHandlingSummaryDescription,
                                                        reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue,
                                                        reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                this.textBox237.Value = ReportResources.MailboxPerAnswer;
                this.textBox238.Value = ReportResources.TimeInInbox;
                this.textBox239.Value = ReportResources.WithinStandard;
                this.textBox240.Value = ReportResources.OutsideStandard;
                this.textBox241.Value = ReportResources.HandlingTime;
                this.textBox242.Value = ReportResources.ParkedTime;
                this.textBox243.Value = ReportResources.TotalDuration;


                this.txtChannelWiseEmployeeSummary.Value = ReportResources.ChannelWiseEmployeeSummaryTitle;
                this.txtChannelWiseEmployeeDescription.Value = ReportResources.ChannelWiseEmployeeSummaryDescription;
                this.textBox277.Value = ReportResources.Employee;
                this.textBox278.Value = ReportResources.LoginTime;
                this.textBox279.Value = ReportResources.WorkedTime;
                this.textBox280.Value = ReportResources.IdleTime;
                this.textBox281.Value = ReportResources.Productivity;
                // Ten boxes of the channel-wise group are hidden unconditionally, leaving only the
                // employee, login, worked, idle and productivity captions visible among those
                // assigned here.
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

                this.txtStatusWiseEmployeeSummary.Value = ReportResources.StatusWiseEmployeeSummaryTitle;
                this.txtStatusWiseEmployeeDescription.Value = ReportResources.StatusWiseEmployeeSummaryDescription;
                this.textBox266.Value = ReportResources.Employee;
                this.textBox267.Value = ReportResources.LoginTime;
                // The status-wise group labels employee, login time and an unknown-status column,
                // then hides ten further boxes unconditionally.
                this.textBox258.Value = ReportResources.Unknown;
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


                // The email-wise, phone-wise and letter-wise employee summaries share one caption
                // set. Only the phone group's session caption differs: TotalPhoneSession instead
                // of TotalSession.
                this.txtEmailWiseEmployeeTitle.Value = ReportResources.EmailWiseEmployeeSummaryTitle;
                this.txtEmailWiseEmployeeDescription.Value = ReportResources.EmailWiseEmployeeSummarySummary;
                this.textBox293.Value = ReportResources.Employee;
                this.textBox294.Value = ReportResources.TotalSession;
                this.textBox295.Value = ReportResources.AverageTotalTime;
                this.textBox296.Value = ReportResources.AverageHandlingTime;
                this.textBox297.Value = ReportResources.AverageParkedTime;
                this.textBox298.Value = ReportResources.AveragePerHour;


                this.txtPhoneWiseEmployeeSummaryTitle.Value = ReportResources.PhoneWiseEmployeeSummaryTitle;
                this.txtPhoneWiseEmployeeSummaryDescription.Value = ReportResources.PhoneWiseEmployeeSummaryDescription;
                this.textBox325.Value = ReportResources.Employee;
                this.textBox326.Value = ReportResources.TotalPhoneSession;
                this.textBox327.Value = ReportResources.AverageTotalTime;
                this.textBox328.Value = ReportResources.AverageHandlingTime;
                this.textBox329.Value = ReportResources.AverageParkedTime;
                this.textBox330.Value = ReportResources.AveragePerHour;




                this.txtLetterWiseEmployeeSummaryTitle.Value = ReportResources.LetterWiseEmployeeSummaryTitle;
                this.txtLetterWiseEmployeeSummaryDescription.Value = ReportResources.LetterWiseEmployeeSummaryDescription;
                this.textBox303.Value = ReportResources.Employee;
                this.textBox304.Value = ReportResources.TotalSession;
                this.textBox305.Value = ReportResources.AverageTotalTime;
                this.textBox306.Value = ReportResources.AverageHandlingTime;
                this.textBox307.Value = ReportResources.AverageParkedTime;
                this.textBox308.Value = ReportResources.AveragePerHour;



                // Phone metric and phone call insight captions come straight from resources. The
                // FTR and ForwardedToBO resource names are used as they stand.
                this.txtPhoneMetricTitle.Value = ReportResources.PhoneMetricTitle;
                this.txtPhoneMetricDescription.Value = ReportResources.PhoneMetricDescription;
                this.textBox87.Value = ReportResources.Total;
                this.textBox70.Value = ReportResources.ForwardedToBO;
                this.textBox309.Value = ReportResources.FTR;

                this.txtPhoneCallInsightHeader.Value = ReportResources.PhoneCallInsightTitle;
                this.txtPhoneCallInsightDescription.Value = ReportResources.PhoneCallInsightDescription;
                this.textBox316.Value = ReportResources.TotalCallingTime;
                this.textBox317.Value = ReportResources.TalkingTime;
                this.textBox318.Value = ReportResources.TimeOnHold;
                this.textBox331.Value = ReportResources.AfterworkTime;
                this.textBox332.Value = ReportResources.HandlingPhoneTime;


                // Every table and graph gets the same resource text. Telerik shows NoDataMessage
                // in place of an item whose data yields no rows, so each item listed here reports
                // that message instead of rendering empty.
                var tableEmptyMessage = ReportResources.NoDataFoundMessage;
                this.tblCallbackFailedAttempts.NoDataMessage = tableEmptyMessage;
                this.tblContactsPerDay.NoDataMessage = tableEmptyMessage;
                this.grphContactsPerDay.NoDataMessage = tableEmptyMessage;
                this.grphContactsPerChannel.NoDataMessage = tableEmptyMessage;
                this.tblContactsPerHandling.NoDataMessage = tableEmptyMessage;
                this.grphContactsPerHandling.NoDataMessage = tableEmptyMessage;
                this.grphHandlingTimePhone.NoDataMessage = tableEmptyMessage;
                this.grphHandlingTimePhone1.NoDataMessage = tableEmptyMessage;
                this.grphHandlingTimeSocialMedia1.NoDataMessage = tableEmptyMessage;
                this.grphHandlingTimeEmail.NoDataMessage = tableEmptyMessage;
                this.grphHandlingTimeEmail1.NoDataMessage = tableEmptyMessage;
                this.tblContactsPerQuestion.NoDataMessage = tableEmptyMessage;
                this.tblContactsPerAnswer.NoDataMessage = tableEmptyMessage;
                this.grphTasksStatusCount.NoDataMessage = tableEmptyMessage;
                this.grphCreatedCasesDocumentsCount.NoDataMessage = tableEmptyMessage;                                                
                this.grphPopularProducts.NoDataMessage = tableEmptyMessage;
                this.grphPopularFaqs.NoDataMessage = tableEmptyMessage;
                this.grphPopularThemepages.NoDataMessage = tableEmptyMessage;
                this.grphPhoneMetric.NoDataMessage = tableEmptyMessage;
                this.grphPopularTags.NoDataMessage = tableEmptyMessage;
                // The exit marker is logged before the remaining no-data messages and captions are
                // assigned. An error from the lines below therefore appears after the "<<" entry
                // in the log.
                logger.Debug("<<InitializeUILabels");
                
                this.tblEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblProductWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblQuestionWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblThemeWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblQuestionWiseAnswerSummary.NoDataMessage = tableEmptyMessage;
                this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;                
                this.tblEmailHandlingSummary.NoDataMessage = tableEmptyMessage;
                this.tblEmailContactSummary.NoDataMessage = tableEmptyMessage;
                this.tblChannelWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblEmailWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblStatusWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblLetterWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblPhoneWiseEmployeeSummary.NoDataMessage = tableEmptyMessage;
                this.tblPhoneMetric.NoDataMessage = tableEmptyMessage;
                this.tblPhoneInsights.NoDataMessage = tableEmptyMessage;
                this.grphPhoneMetric.NoDataMessage = tableEmptyMessage;
                this.tblLetterContactSummary.NoDataMessage = tableEmptyMessage;
                this.tblLetterHandlingSummary.NoDataMessage = tableEmptyMessage;
                this.tblLetterCount.NoDataMessage = tableEmptyMessage;
                this.tblEmailWorking.NoDataMessage = tableEmptyMessage;
                this.tblCompletedEmail.NoDataMessage = tableEmptyMessage;                
                this.tblEmployeeEmailHandling.NoDataMessage = tableEmptyMessage;
                // The product-wise, question-wise and themepage-wise employee summaries share one
                // column layout: employee, item, total, direct handling, transfer, callback note,
                // direct handling percentage and average session duration. Only the item caption
                // differs between them.
                this.txtProductWiseEmployeeSummaryTitle.Value = ReportResources.ProductWiseEmployeeSummaryTitle;
                this.txtProductWiseEmployeeSummaryDescription.Value = ReportResources.ProductWiseEmployeeSummaryDescription;
                this.textBox134.Value = ReportResources.Employee;
                this.textBox135.Value = ReportResources.ProductName;
                this.textBox155.Value = ReportResources.Total;
                this.textBox136.Value = ReportResources.DirectHandlingTitle;
                this.textBox137.Value = ReportResources.Transfer;
                this.textBox138.Value = ReportResources.CallbackNote;
                this.textBox139.Value = ReportResources.PercentageDirectHandlingTitle;
                this.textBox140.Value = ReportResources.AverageSessionDurationTitle;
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
                this.txtThemeWiseEmployeeSummaryTitle.Value = ReportResources.ThemepageWiseEmployeeSummaryTitle;
                this.txtThemeWiseEmployeeSummaryDescription.Value = ReportResources.ThemepageWiseEmployeeSummaryDescription;
                this.textBox166.Value = ReportResources.Employee;
                this.textBox167.Value = ReportResources.ThemepageName;
                this.textBox168.Value = ReportResources.Total;
                this.textBox169.Value = ReportResources.DirectHandlingTitle;
                this.textBox170.Value = ReportResources.Transfer;
                this.textBox171.Value = ReportResources.CallbackNote;
                this.textBox172.Value = ReportResources.PercentageDirectHandlingTitle;
                this.textBox173.Value = ReportResources.AverageSessionDurationTitle;
                // The question-wise answer summary labels question/answer, total and percentage.
                // The question-answer-wise employee summary after it adds employee and average
                // duration columns.
                this.txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
                this.txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;
                this.textBox182.Value = ReportResources.QuestionAnswer;
                this.textBox183.Value = ReportResources.Total;
                this.textBox175.Value = ReportResources.Percentage;
                this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
                this.textBox188.Value = ReportResources.Employee;
                this.textBox189.Value = ReportResources.QuestionAnswer;
                this.textBox190.Value = ReportResources.Total;
                this.textBox194.Value = ReportResources.Percentage;
                this.textBox195.Value = ReportResources.AverageDuration;
                this.txtHandlingTimeSocialMediaTitle.Value = ReportResources.HandlingTimeSocialMediaTitle;
                // Takes six format arguments, the value and type pairs of the three
                // CONTACTSPER…CHANNEL social sections. Placeholders 0 and 1 receive the FACEBOOK
                // pair, 2 and 3 the TWITTER pair, and 4 and 5 the WHATSAPP pair. All three keys
                // must resolve, or the catch ends the method here.
                this.txtHandlingTimeSocialMediaDescription.Value = String.Format(ReportResources.HandlingTimeSocialPerDescription,
                                                                    reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue,
                                                                    reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                                                                    reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue,
                                                                    reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                                                                    reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue,
                                                                    reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
                this.textBox196.Value = ReportResources.Type;
                this.textBox181.Value = ReportResources.WithinStandard;
                this.textBox191.Value = ReportResources.OutsideStandard;
                this.textBox192.Value = ReportResources.Total;
                this.textBox198.Value = ReportResources.Percentage;
                // The same TotalMessagesMade expression is also given to the social media metric
                // total a few lines below.
                this.txtTotalMessagesMade.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";
                this.txtSocialMediaMetricTitle.Value = ReportResources.SocialMediaMetricsTitle;
                this.txtSocialMediaMetricDescription.Value = ReportResources.SocialMediaMetricsDescription;
                this.textBox193.Value = ReportResources.Type;
                // The social media metric header combines the type caption with weekly-report,
                // public, private and total captions.
                this.textBox204.Value = ReportResources.WeeklyReport;
                this.textBox205.Value = ReportResources.Public;
                this.textBox206.Value = ReportResources.Private;
                this.textBox207.Value = ReportResources.Total;
                this.txtTotalMessagesMadeSocialMediaMetric.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";


                // The letter contact summary sets only its session caption and hides ten boxes
                // unconditionally, the same treatment the email contact summary gets above.
                this.txtLetterContactSummaryTitle.Value = ReportResources.LetterContactSummaryTitle;
                this.txtLetterContactSumaryDescription.Value = ReportResources.LetterContactSummaryDescripton;
                this.textBox345.Value = ReportResources.TotalSession;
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

                this.txtLetterHandlingSummaryTitle.Value = ReportResources.LetterHandlingSummaryTitle;
                // Formats with the letter section's time unit pair. The caption set that follows
                // matches the email handling summary, except for the first column.
                this.txtLetterHandlingSummaryDescription.Value = String.Format(ReportResources.LetterHandlingSummaryDescription,
                                                        reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitValue,
                                                        reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitType);
                this.textBox360.Value = ReportResources.TotalSession;
                this.textBox361.Value = ReportResources.TimeInInbox;
                this.textBox362.Value = ReportResources.WithinStandard;
                this.textBox363.Value = ReportResources.OutsideStandard;
                this.textBox364.Value = ReportResources.HandlingTime;
                this.textBox365.Value = ReportResources.ParkedTime;
                this.textBox366.Value = ReportResources.TotalDuration;


                this.txtLetterCountTableTitle.Value = ReportResources.LetterCountTitle;
                this.txtLetterCountTableDescription.Value = ReportResources.LetterCountDescription;
                // The letter count table labels received, handled and pending totals.
                this.textBox100.Value = ReportResources.TotalReceived;
                this.textBox101.Value = ReportResources.TotalHandled;
                this.textBox102.Value = ReportResources.TotalPending;


                this.txtContactPerChannelAnswerTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
                this.txtContactPerChannelAnswerDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;
                // Reuses txtTotalCallCountContent from the top of the method, so the
                // channel-answer total shows the same contact-history expression as the topic and
                // question totals.
                this.txtTotalChannelContactAnswer.Value = txtTotalCallCountContent;
                this.textBox334.Value = ReportResources.ChannelAnswer;
                this.textBox335.Value = ReportResources.Total;
                this.textBox336.Value = ReportResources.Percentage;

                this.txtEmployeeEmailHandlingTitle.Value = ReportResources.EmployeeWiseEmailHandlingTitle;
                this.txtEmployeeEmailHandlingDescription.Value = ReportResources.EmployeeWiseEmailHandlingDescription;
                // The employee-wise email handling header labels handling per hour, handling per
                // second and handled email count next to the employee column.
                this.textBox352.Value = ReportResources.Employee;
                this.textBox367.Value = ReportResources.HandlingPerHour;
                this.textBox368.Value = ReportResources.HandlingPerSecond;
                this.textBox369.Value = ReportResources.HandledEmailCount;
            }
            catch(Exception ex) {
                // The exception is logged and swallowed, so the caller gets no signal. The report
                // goes on with the controls as far as they were set, and only the log shows why
                // later captions kept their earlier values.
                logger.Error(ex);
            }
        }
    }
}
