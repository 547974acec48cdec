/*
 * Sets up the fixed text and the conditional styling of a daily report before it renders. It reads
 * the reportSettings and location fields and the static ReportResources strings, then writes
 * titles, descriptions and column headers into the report's text boxes. Some descriptions have
 * time standards or item counts from reportSettings filled into their templates. It also builds
 * two conditional formatting rules for employee rows, hides fixed groups of text boxes and gives
 * every listed table and graph the same no-data message. One try block covers the whole method, so
 * a failure is logged and every step after it is skipped.
 */
using log4net;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorneno.Kcs.Reports.DataSource;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the reportSettings and location
        /// fields and the ReportResources strings, and its output is the changed state of the
        /// report items. Those items and reportSettings must already be assigned, since both are
        /// used without null checks. Most steps overwrite a Value or a Visible flag, so running the
        /// method again sets the same texts again. The conditional formatting steps are different:
        /// they create new rule objects and append them, so a second call adds a second rule to
        /// each listed text box.
        /// </summary>
        private void InitializeUILabels()
        {
            // The first exception anywhere below jumps to the catch. Items assigned before that
            // point keep their new values, and items after it keep whatever they held before, so a
            // report can render partly labelled without any error reaching the caller.
            try
            {
                // Entry trace at debug level. The matching exit trace is written further down, not
                // at the very end.
                logger.Debug(">>InitializeUILabels");

                // At most one grouping title becomes visible: the one whose literal equals
                // BaseOnType. The string == comparison is ordinal and case-sensitive, so
                // "department", a null or any other value hides all three. Each flag is set
                // explicitly, so a title left visible earlier is hidden again when it doesn't
                // match.
                this.txtDepartmentTitle.Visible = (reportSettings.BaseOnType == "Department");
                this.txtLocalGroupTitle.Visible = (reportSettings.BaseOnType == "LocalGroup");
                this.txtUserRoleTitle.Visible = (reportSettings.BaseOnType == "UserRole");
                // This step can only hide the location name. A non-empty location leaves the box's
                // current visibility as it is rather than forcing it on.
                if (string.IsNullOrEmpty(location))
                {
                    this.textLocationName.Visible = false;
                }

                // The filter is a report expression evaluated for each data row at render time.
                // Only rows whose IsEmployee field equals true get the light grey background and
                // the bold Century Gothic font. Other rows keep the text box's own style.
                formattingRule = new Telerik.Reporting.Drawing.FormattingRule();
                formattingRule.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", Telerik.Reporting.FilterOperator.Equal, "= True"));
                formattingRule.Style.BackgroundColor = Color.LightGray;
                formattingRule.Style.Font.Bold = true;
                formattingRule.Style.Font.Name = "Century Gothic";

                // Uses the same IsEmployee filter but sets the text colour equal to the light grey
                // background. On employee rows the two boxes that get this rule show a grey band
                // with no visible text, matching the neighbouring cells styled by formattingRule.
                // On other rows their text shows normally.
                formattingRuleBlank = new Telerik.Reporting.Drawing.FormattingRule();
                formattingRuleBlank.Filters.Add(new Telerik.Reporting.Filter("= Fields.IsEmployee", Telerik.Reporting.FilterOperator.Equal, "= True"));
                formattingRuleBlank.Style.BackgroundColor = Color.LightGray;
                formattingRuleBlank.Style.Color = Color.LightGray;

                // Three boxes take the visible bold style and two take the blanking style. Both
                // lists are kept in fields, so they and the rules stay reachable after this method
                // returns. A box placed in both lists would receive both rules.
                this.headerTextBoxList = new List<Telerik.Reporting.TextBox>() { this.textBox177, this.textBox187, this.textBox185 };
                this.blankHeaderTextBoxList = new List<Telerik.Reporting.TextBox>() { this.textBox184, this.textBox186 };

                // Every box in a list receives the same rule instance, so a later change to that
                // rule's Style affects all of them at once. AddRange appends to the box's existing
                // rules rather than replacing them.
                headerTextBoxList.ForEach((tb) => { tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { this.formattingRule }); });
                blankHeaderTextBoxList.ForEach((tb) => { tb.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] { this.formattingRuleBlank }); });


                // Each string is built into a local first and assigned in the block below, so a
                // template or settings lookup that throws stops the method before any of these
                // section titles change.
                string descriptionCPD = ReportResources.ContactsPerDayDescription;
                string titleCPD = ReportResources.ContactsPerDayTitle;
                string titleCPC = ReportResources.ContactsPerChannelTitle;
                string descriptionCPC = ReportResources.ContactsPerChannelDescription;
                string titleCPH = ReportResources.DirectHandlingTitle;
                string descriptionCPH = ReportResources.DirectHandlingDescription;
                string titleHTP = ReportResources.HandlingTimePhoneTitle;
                // TimeUnitValue of the CONTACTSPERPHONECHANNEL section fills {0} of the daily
                // template and TimeUnitType fills {1}. For example, a value of 3 and a type of
                // minutes turn a template ending "within {0} {1}" into "within 3 minutes". A
                // template with a placeholder above {1} throws a FormatException, and so does a
                // stray brace. A failing section lookup also throws; either way the catch takes
                // over.
                string descriptionHTP = string.Format(ReportResources.HandlingTimePhoneDescriptionDaily, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
                // The "{Fields.TotalPhoneContacts}" part is a report embedded expression that is
                // replaced with the field's value at render time. It is joined with + rather than
                // passed through string.Format, which would read the braces as a format item and
                // throw.
                string totalPhoneContacts = ReportResources.TotalPhoneContacts + ":  {Fields.TotalPhoneContacts}";
                string titleHTE = ReportResources.HandlingTimeEmailTitle;
                // Same pattern as the phone description but takes both values from the
                // CONTACTSPEREMAILCHANNEL section, so the email handling-time text and the email
                // handling summary further down describe the same standard.
                string descriptionHTE = string.Format(ReportResources.HandlingTimeEmailDescription, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                string totalEmailContacts = ReportResources.TotalEmailContacts + ":  {Fields.TotalEmailContacts}";
                // The joined title lowercases the second word with invariant culture so it reads
                // as one phrase. For example, "Contacts per question" and "Answer" would give
                // "Contacts per question/answer".
                string titleCPQA = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
                string descriptionCPQA = ReportResources.ContactPerTopicsDescription;
                // These four strings have identical content. Each box that receives one evaluates
                // TotalContactHistories against the data item of its own section, so the same text
                // can show different totals in different places.
                string totalContactHistoriesTopics = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string totalContactHistoriesType = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string totalContactHistoriesDay = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string totalContactHistoriesChannel = ReportResources.TotalContactHistories + ":  {Fields.TotalContactHistories}";
                string titleCPQ = ReportResources.ContactPerQuestionTitle;
                string titleCPA = ReportResources.ContactPerAnswerTitle;
                string titleCBN = ReportResources.CallbackNotesTitle;
                string descriptionCBN = ReportResources.CallbackNotesDescription;
                // Embedded expression for the number of callback notes created, evaluated per data
                // item like the other totals.
                string totalCBN = ReportResources.TotalCallbackNotes + ":  {Fields.TotalCallbackNotesCreated}";
                // Joins two resource words with a space and lowercases the second, giving a phrase
                // such as "Callback note average handling time".
                string titleCBNAHT = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
                // Fills the average handling time template from the
                // CALLBACKNOTEAVERAGEHANDLINGTIME section in the same {0} value, {1} unit order as
                // the phone and email descriptions.
                string descriptionCBNAHT = string.Format(ReportResources.AverageHandlingTimeDescription, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
                // These hold only an embedded expression wrapped in parentheses. If
                // InLimitPercentage evaluates to 42%, the box shows "(42%)". The field's own
                // formatting decides the number format.
                string CBNWithinTime = "({Fields.InLimitPercentage})";
                string CBNOutsideTime = "({Fields.OutLimitPercentage})";
                string titleCBNFA = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
                string descriptionCBNFA = ReportResources.FailedAttemptsDescription;
                string titleCBNFAT = ReportResources.FailedAttemptsTitle;
                string titleEA = ReportResources.NumberOfCreatedCasesDocumentsTitle;
                string descriptionEA = ReportResources.NumberOfCreatedCasesDocumentsDescription;
                string titlePopularProducts = ReportResources.PopularProductsTitle;
                // The configured count fills the first placeholder of each popular-items template.
                // A count of 10 turns a template like "Top {0} products" into "Top 10 products".
                string descriptionPopularProducts = string.Format(ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);
                string titlePopularFAQ = ReportResources.PopularFAQTitle;
                string descriptionPopularFAQ = string.Format(ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);
                string titlePopularThemepages = ReportResources.PopularThemepagesTitle;
                string descriptionPopularThemepages = string.Format(ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);

                // The assignments from here on only copy the prepared strings into their boxes.
                // Reordering them changes nothing, because none depends on another.
                txtContactsPerDayDescription.Value = descriptionCPD;
                txtContactsPerDayTitle.Value = titleCPD;
                txtContactsPerChannelTitle.Value = titleCPC;
                txtContactsPerChannelDescription.Value = descriptionCPC;
                txtContactsPerHandlingTitle.Value = titleCPH;
                txtContactsPerHandlingDescription.Value = descriptionCPH;
                txtHandlingTimePhoneTitle.Value = titleHTP;
                txtHandlingTimePhoneDescription.Value = descriptionHTP;
                txtTotalPhoneContacts.Value = totalPhoneContacts;
                txtHandlingTimeEmailTitle.Value = titleHTE;
                txtHandlingTimeEmailDescription.Value = descriptionHTE;
                txtTotalEmailContacts.Value = totalEmailContacts;
                txtContactsPerQuestionAnswerTitle.Value = titleCPQA;
                txtContactsPerQuestionAnswerDescription.Value = descriptionCPQA;
                txtContactPerTopicTotalCaption.Value = totalContactHistoriesTopics;
                // The question total caption gets the topics string, which is identical to the
                // other total-histories strings, so it still shows TotalContactHistories of its
                // own data.
                txtContactPerQuestionTotalCaption.Value = totalContactHistoriesTopics;
                txtTotalContactHistories_Type.Value = totalContactHistoriesType;
                txtTotalContactHistories_Day.Value = totalContactHistoriesDay;
                txtTotalContactHistories_Channel.Value = totalContactHistoriesChannel;
                txtContactsPerQuestionTitle.Value = titleCPQ;
                txtContactsPerAnswerTitle.Value = titleCPA;
                txtCallbackNotesTitle.Value = titleCBN;
                txtCallbackNotesDescription.Value = descriptionCBN;
                txtTotalCallbackNotesCreated.Value = totalCBN;
                txtCallbackNotesAverageHandlingTimeTitle.Value = titleCBNAHT;
                txtCallbackNotesAverageHandlingTimeDescription.Value = descriptionCBNAHT;
                // The two percentage boxes get only the bracketed expressions and no label text.
                // Any caption for them comes from neighbouring items.
                txtCallbackNotesWithinTimePercentage.Value = CBNWithinTime;
                txtCallbackNotesOutsideTimePercentage.Value = CBNOutsideTime;
                txtCallbackFailedAttemptsTitle.Value = titleCBNFA;
                txtCallbackFailedAttemptsDescription.Value = descriptionCBNFA;
                txtTotalFailedAttempts.Value = titleCBNFAT;

                txtTotalCreatedCasesDocumentsTitle.Value = titleEA;
                txtTotalCreatedCasesDocumentsDescription.Value = descriptionEA;

                txtPopularProductsTitle.Value = titlePopularProducts;
                txtPopularProductsDescription.Value = descriptionPopularProducts;
                txtPopularFaqTitle.Value = titlePopularFAQ;
                txtPopularFaqDescription.Value = descriptionPopularFAQ;
                txtPopularThemepagesTitle.Value = titlePopularThemepages;
                txtPopularThemepagesDescription.Value = descriptionPopularThemepages;
                // The employee summary and popular tags texts are read straight from
                // ReportResources without a local. Only the tags description is formatted, with
                // PopularTagsCount as its single argument.
                txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
                txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;
                txtPopularTagsTitle.Value = ReportResources.PopularTagsTitle;
                txtPopularTagsDescription.Value = string.Format(ReportResources.PopularTagsDescription, reportSettings.PopularTagsCount);

                // Generic column header words are read once and reused across several tables. For
                // example, total goes into six header boxes and percentage into four, so changing
                // one of these locals relabels all of them.
                string weekday = ReportResources.Weekday;
                string contactsMade = ReportResources.Contactsmade;
                string channel = ReportResources.Channel;
                string total = ReportResources.Total;
                string percentage = ReportResources.Percentage;
                string kind = ReportResources.Kind;
                string withinStandard = ReportResources.WithinStandard;
                string outsideStandard = ReportResources.OutsideStandard;
                string question = ReportResources.Question;
                string answer = ReportResources.Answer;
                string avgHandlingTime = ReportResources.AverageHandlingTimeTitle;
                string handledWithinStandardTime = ReportResources.HandledWithinStandardTime;
                string handledOutsideStandardTime = ReportResources.HandledOutsideStandardTime;
                // Joins the generic "Total" with the lowercased "Handled" resource. The result
                // differs from ReportResources.TotalHandled, which is used directly in the email
                // and letter tables further down.
                string totalHandled = ReportResources.Total + " " + ReportResources.Handled.ToLowerInvariant();
                string reason = ReportResources.Reason;
                string createdCases = ReportResources.CreatedCasesTitle;
                string createdDocuments = ReportResources.CreatedDocumentsTitle;

                // The numbered boxes carry no hint of their column. Which table and column each
                // one labels is set by where the box is placed in the report, so check that
                // placement before moving or reusing an assignment.
                textBox1.Value = weekday;
                textBox4.Value = contactsMade;
                textBox7.Value = channel;
                textBox8.Value = total;
                textBox9.Value = percentage;
                textBox21.Value = kind;
                textBox22.Value = total;
                textBox24.Value = withinStandard;
                textBox25.Value = outsideStandard;
                textBox17.Value = total;
                textBox59.Value = withinStandard;
                textBox60.Value = outsideStandard;
                textBox61.Value = total;
                textBox56.Value = question;
                textBox57.Value = total;
                textBox58.Value = percentage;
                textBox42.Value = answer;
                textBox43.Value = total;
                textBox44.Value = percentage;
                textBox66.Value = avgHandlingTime;
                textBox67.Value = handledWithinStandardTime;
                textBox68.Value = handledOutsideStandardTime;
                textBox62.Value = totalHandled;
                textBox74.Value = reason;
                textBox75.Value = total;
                textBox76.Value = percentage;
                textBox80.Value = weekday;
                textBox81.Value = createdCases;
                textBox82.Value = createdDocuments;

                // Headers for the employee summary table, taken directly from the resources in
                // left-to-right order of the numbered boxes.
                textBox117.Value = ReportResources.Employee;
                textBox118.Value = ReportResources.PhoneSessions;
                textBox119.Value = ReportResources.DirectHandledPhoneCalls;
                textBox120.Value = ReportResources.TransferredPhoneCalls;
                textBox121.Value = ReportResources.AverageSessionDurationTitle;
                textBox122.Value = ReportResources.EmailSessions;
                textBox123.Value = ReportResources.AverageDurationEmail;
                textBox124.Value = ReportResources.CallbackNotesCreated;

                // E-mail Working Report
                txtEmailWorkingTitle.Value = ReportResources.EmailWorkingTitle;
                // The email working section and the completed-in-duration section below both reuse
                // the EmailAccount and TotalEmailInbox resources, each in its own header boxes.
                txtEmailWorkingDescription.Value = ReportResources.EmailWorkingDescription;
                textBox217.Value = ReportResources.EmailAccount;
                textBox219.Value = ReportResources.TotalEmailInbox;
                textBox253.Value = ReportResources.TotalParked;

                // Email Completed Duration
                txtCompletedEmailTitle.Value = ReportResources.EmailCompletedInDurationTitle;
                txtCompletedEmailDescription.Value = ReportResources.EmailCompletedInDurationDescription;
                textBox216.Value = ReportResources.EmailAccount;
                textBox326.Value = ReportResources.TotalReceivedInInbox;
                textBox218.Value = ReportResources.TotalEmailInbox;
                textBox220.Value = ReportResources.TotalHandled;
                textBox337.Value = ReportResources.TotalHandledToday;
                textBox102.Value = ReportResources.TotalDeleted;

                // Email Contact Summary
                txtEmailContactSummary.Value = ReportResources.EmailContactSummaryTitle;
                // The description comes from a resource property named
                // EmailContactSummaryDescripton, as spelled.
                txtEmailContactSummaryDescription.Value = ReportResources.EmailContactSummaryDescripton;
                textBox233.Value = ReportResources.EmailAccount;
                textBox236.Value = ReportResources.Handled;
                // Ten boxes of the email contact summary are hidden every time the method runs,
                // whatever the settings or data. Only the account and handled headers above get
                // text.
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

                txtEmailHandlingTitle.Value = ReportResources.EmailHandlingSummaryTitle;
                // Gets the same CONTACTSPEREMAILCHANNEL value and unit as the email handling-time
                // description, so changing that section's standard updates both texts together.
                txtEmailHandlingDescription.Value = string.Format(ReportResources.EmailHandlingSummaryDescription, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
                textBox237.Value = ReportResources.MailboxPerAnswer;
                textBox238.Value = ReportResources.TimeInInbox;
                textBox239.Value = ReportResources.WithinStandard;
                textBox240.Value = ReportResources.OutsideStandard;
                textBox241.Value = ReportResources.HandlingTime;
                textBox242.Value = ReportResources.ParkedTime;
                textBox243.Value = ReportResources.TotalDuration;
            
              
                // One message string is shared by every table and graph below. The report shows it
                // in place of an item whose data yields no rows.
                string noDataMessage = ReportResources.NoDataFoundMessage;
                this.tblCallbackFailedAttempts.NoDataMessage = noDataMessage;
                this.tblContactsPerDay.NoDataMessage = noDataMessage;
                this.grphContactsPerDay.NoDataMessage = noDataMessage;
                this.grphContactsPerChannel.NoDataMessage = noDataMessage;
                this.tblContactsPerHandling.NoDataMessage = noDataMessage;
                this.grphContactsPerHandling.NoDataMessage = noDataMessage;
                this.grphHandlingTimePhone.NoDataMessage = noDataMessage;
                this.grphHandlingTimeEmail.NoDataMessage = noDataMessage;
                this.tblContactsPerQuestion.NoDataMessage = noDataMessage;
                this.tblContactsPerAnswer.NoDataMessage = noDataMessage;
                this.grphTasksStatusCount.NoDataMessage = noDataMessage;
                this.grphCreatedCasesDocumentsCount.NoDataMessage = noDataMessage;
                this.grphPopularProducts.NoDataMessage = noDataMessage;
                this.grphPopularFaqs.NoDataMessage = noDataMessage;
                this.grphPopularThemepages.NoDataMessage = noDataMessage;
                this.grphPopularTags.NoDataMessage = noDataMessage;
                this.grphPhoneMetric.NoDataMessage = noDataMessage;
                // The exit trace is written before the employee-summary and other tables get their
                // messages, so seeing it in a log doesn't show that the rest of the method ran.
                logger.Debug("<<InitializeUILabels");

                // Second group of no-data assignments, covering the employee, email, letter and
                // phone tables with the same shared message.
                this.tblEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblProductWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblQuestionWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblThemeWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblQuestionWiseAnswerSummary.NoDataMessage = noDataMessage;
                this.tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblEmailHandlingSummary.NoDataMessage = noDataMessage;
                this.tblEmailContactSummary.NoDataMessage = noDataMessage;
                this.tblEmailWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblChannelWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblStatusWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblPhoneMetric.NoDataMessage = noDataMessage;
                this.tblPhoneInsights.NoDataMessage = noDataMessage;
                this.tblLetterWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblPhoneWiseEmployeeSummary.NoDataMessage = noDataMessage;
                this.tblLetterContactSummary.NoDataMessage = noDataMessage;
                this.tblLetterHandlingSummary.NoDataMessage = noDataMessage;
                this.tblLetterCount.NoDataMessage = noDataMessage;
                this.tblEmailWorking.NoDataMessage = noDataMessage;
                this.tblCompletedEmail.NoDataMessage = noDataMessage;
                this.tblEmployeeEmailHandling.NoDataMessage = noDataMessage;

                // Product-wise, question-wise and theme-wise employee summaries repeat one header
                // pattern: employee, item, total, direct handling, transfer, callback note,
                // direct-handling percentage and average session duration. Only the second
                // column's resource changes.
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

                // The question-wise answer summary has three headers: combined question/answer,
                // total and percentage.
                this.txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
                this.txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;
                this.textBox182.Value = ReportResources.QuestionAnswer;
                this.textBox183.Value = ReportResources.Total;
                this.textBox175.Value = ReportResources.Percentage;

                // Adds an average duration column to the question/answer pattern, broken down per
                // employee.
                this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
                this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
                this.textBox188.Value = ReportResources.Employee;
                this.textBox189.Value = ReportResources.QuestionAnswer;
                this.textBox190.Value = ReportResources.Total;
                this.textBox194.Value = ReportResources.Percentage;
                this.textBox195.Value = ReportResources.AverageDuration;

                this.txtHandlingTimeSocialMediaTitle.Value = ReportResources.HandlingTimeSocialMediaTitle;
                // The six arguments fill {0} to {5} in pairs of value and unit: Facebook {0} and
                // {1}, Twitter {2} and {3}, WhatsApp {4} and {5}. Swapping a pair attaches a
                // channel's standard to the wrong name. A missing section key or a template
                // placeholder above {5} ends the method in the catch.
                this.txtHandlingTimeSocialMediaDescription.Value = string.Format(ReportResources.HandlingTimeSocialDailyDescription,
                    reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType,
                    reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
                    reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
                this.textBox196.Value = ReportResources.Type;
                this.textBox181.Value = ReportResources.WithinStandard;
                this.textBox191.Value = ReportResources.OutsideStandard;
                this.textBox192.Value = ReportResources.Total;
                this.textBox198.Value = ReportResources.Percentage;

                // Embedded expression for TotalMessagesMade. The social media metric section below
                // gets an identical string in its own box, and each one is evaluated against its
                // own data.
                this.txtTotalMessagesMade.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";

                this.txtSocialMediaMetricTitle.Value = ReportResources.SocialMediaMetricsTitle;
                this.txtSocialMediaMetricDescription.Value = ReportResources.SocialMediaMetricsDescription;
                this.textBox193.Value = ReportResources.Type;
                this.textBox205.Value = ReportResources.Public;
                this.textBox206.Value = ReportResources.Private;
                this.textBox207.Value = ReportResources.Total;
                this.txtTotalMessagesMadeSocialMediaMetric.Value = ReportResources.TotalMessagesMade + ":  {Fields.TotalMessagesMade}";

                // The channel-wise employee summary labels five headers here, and the ten boxes
                // that follow are hidden unconditionally.
                this.txtChannelWiseEmployeeSummary.Value = ReportResources.ChannelWiseEmployeeSummaryTitle;
                this.txtChannelWiseEmployeeDescription.Value = ReportResources.ChannelWiseEmployeeSummaryDescription;
                this.textBox91.Value = ReportResources.Employee;
                this.textBox92.Value = ReportResources.LoginTime;
                this.textBox204.Value = ReportResources.WorkedTime;
                this.textBox227.Value = ReportResources.IdleTime;
                this.textBox53.Value = ReportResources.Productivity;
                this.textBox250.Visible = false;
                this.textBox251.Visible = false;
                this.textBox254.Visible = false;
                this.textBox279.Visible = false;
                this.textBox277.Visible = false;
                this.textBox86.Visible = false;
                this.textBox83.Visible = false;
                this.textBox252.Visible = false;
                this.textBox50.Visible = false;
                this.textBox256.Visible = false;

                // The status-wise employee summary labels three headers and hides ten more boxes
                // unconditionally.
                this.txtStatusWiseEmployeeSummary.Value = ReportResources.StatusWiseEmployeeSummaryTitle;
                this.txtStatusWiseEmployeeDescription.Value = ReportResources.StatusWiseEmployeeSummaryDescription;
                this.textBox266.Value = ReportResources.Employee;
                this.textBox267.Value = ReportResources.LoginTime;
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

                // The email-, phone- and letter-wise employee summaries share one six-column
                // layout: employee, session count, average total time, average handling time,
                // average parked time and average per hour. The phone table uses TotalPhoneSession
                // for its count header.
                this.txtEmailWiseEmployeeTitle.Value = ReportResources.EmailWiseEmployeeSummaryTitle;
                this.txtEmailWiseEmployeeDescription.Value = ReportResources.EmailWiseEmployeeSummarySummary;
                this.textBox283.Value = ReportResources.Employee;
                this.textBox284.Value = ReportResources.TotalSession;
                this.textBox285.Value = ReportResources.AverageTotalTime;
                this.textBox286.Value = ReportResources.AverageHandlingTime;
                this.textBox287.Value = ReportResources.AverageParkedTime;
                this.textBox288.Value = ReportResources.AveragePerHour;

                this.txtPhoneWiseEmployeeSummaryTitle.Value = ReportResources.PhoneWiseEmployeeSummaryTitle;
                this.txtPhoneWiseEmployeeSummaryDescription.Value = ReportResources.PhoneWiseEmployeeSummaryDescription;
                this.textBox291.Value = ReportResources.Employee;
                this.textBox292.Value = ReportResources.TotalPhoneSession;
                this.textBox293.Value = ReportResources.AverageTotalTime;
                this.textBox294.Value = ReportResources.AverageHandlingTime;
                this.textBox295.Value = ReportResources.AverageParkedTime;
                this.textBox296.Value = ReportResources.AveragePerHour;

                this.txtLetterWiseEmployeeSummaryTitle.Value = ReportResources.LetterWiseEmployeeSummaryTitle;
                this.txtLetterWiseEmployeeSummaryDescription.Value = ReportResources.LetterWiseEmployeeSummaryDescription;
                this.textBox303.Value = ReportResources.Employee;
                this.textBox304.Value = ReportResources.TotalSession;
                this.textBox305.Value = ReportResources.AverageTotalTime;
                this.textBox306.Value = ReportResources.AverageHandlingTime;
                this.textBox307.Value = ReportResources.AverageParkedTime;
                this.textBox308.Value = ReportResources.AveragePerHour;

                // Phone metric headers followed by the phone call insight title and its five
                // time-based column headers.
                this.txtPhoneMetricTitle.Value = ReportResources.PhoneMetricTitle;
                this.txtPhoneMetricDescription.Value = ReportResources.PhoneMetricDescription;
                this.textBox87.Value = ReportResources.Total;
                this.textBox70.Value = ReportResources.ForwardedToBO;
                this.textBox309.Value = ReportResources.FTR;
                this.txtPhoneCallInsightHeader.Value = ReportResources.PhoneCallInsightTitle;
                this.txtPhoneCallInsightDescription.Value = ReportResources.PhoneCallInsightDescription;
                this.textBox319.Value = ReportResources.TalkingTime;
                this.textBox316.Value = ReportResources.TimeOnHold;
                this.textBox317.Value = ReportResources.AfterworkTime;
                this.textBox318.Value = ReportResources.HandlingPhoneTime;
                this.textBox320.Value = ReportResources.TotalCallingTime;

                // The letter contact summary labels only a session count header. The ten boxes
                // after it are hidden unconditionally, the same as in the email contact summary.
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
                // The letter handling description takes value and unit from the
                // CONTACTSPERLETTERCHANNEL section in the same {0}, {1} order as the email
                // handling summary, and its headers mirror that table's.
                this.txtLetterHandlingSummaryDescription.Value = string.Format(ReportResources.LetterHandlingSummaryDescription, reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitValue,
                    reportSettings.SectionSettings["CONTACTSPERLETTERCHANNEL"].TimeUnitType);
                this.textBox360.Value = ReportResources.TotalSession;
                this.textBox361.Value = ReportResources.TimeInInbox;
                this.textBox362.Value = ReportResources.WithinStandard;
                this.textBox363.Value = ReportResources.OutsideStandard;
                this.textBox364.Value = ReportResources.HandlingTime;
                this.textBox365.Value = ReportResources.ParkedTime;
                this.textBox366.Value = ReportResources.TotalDuration;

                // The letter count table labels received, handled and pending totals directly from
                // the resources.
                this.txtLetterCountTableTitle.Value = ReportResources.LetterCountTitle;
                this.txtLetterCountTableDescription.Value = ReportResources.LetterCountDescription;
                this.textBox100.Value = ReportResources.TotalReceived;
                this.textBox101.Value = ReportResources.TotalHandled;
                this.textBox315.Value = ReportResources.TotalPending;

                this.txtContactPerChannelAnswerTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
                this.txtContactPerChannelAnswerDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;
                // Reuses the total-histories caption built for topics, so this box also shows
                // TotalContactHistories evaluated against its own section's data.
                this.txtTotalChannelContactAnswer.Value = totalContactHistoriesTopics;
                this.textBox334.Value = ReportResources.ChannelAnswer;
                this.textBox335.Value = ReportResources.Total;
                this.textBox336.Value = ReportResources.Percentage;

                // The employee-wise email handling section has four headers: employee, handling
                // per hour, handling per second and handled email count.
                this.txtEmployeeEmailHandlingTitle.Value = ReportResources.EmployeeWiseEmailHandlingTitle;
                this.txtEmployeeEmailHandlingDescription.Value = ReportResources.EmployeeWiseEmailHandlingDescription;
                this.textBox327.Value = ReportResources.Employee;
                this.textBox328.Value = ReportResources.HandlingPerHour;
                this.textBox329.Value = ReportResources.HandlingPerSecond;
                this.textBox324.Value = ReportResources.HandledEmailCount;

            }
            catch (Exception ex)
            {
                // Logs the exception object at error level and returns normally, so the caller
                // can't tell that labelling stopped early. The only sign is the log entry and any
                // items still holding their earlier values.
                logger.Error(ex);
            }
        }
    }
}
