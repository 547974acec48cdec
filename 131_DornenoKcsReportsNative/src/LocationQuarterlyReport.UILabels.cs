/*
 * Fills the labels of a quarterly location report from localized resource strings before it
 * renders. A single method shows either the department or the local group title, builds caption
 * strings and writes them into text boxes, graph titles, an axis title and column headers. Some
 * captions embed time-unit settings or quarterly totals. Finally it sets one shared "no data"
 * message on every listed graph, crosstab and table. The method reads the report's logger,
 * settings and data source fields, so those must be assigned before it runs.
 */
using Dorneno.Kcs.Reports.DataSource;
using log4net;
using System;
using Telerik.Reporting.Processing;
using Point = System.Drawing.Point;

namespace Dorneno.Kcs.Reports.Native
{
  public partial class LocationQuarterlyReport : Telerik.Reporting.Report
  {

    private void InitializeUILabels()
    {
      try
      {
        // The ">>" entry marker is always logged, but the matching "<<" exit marker at the end is
        // logged only when every assignment succeeds. A log with ">>InitializeUILabels" and no
        // "<<InitializeUILabels" therefore means an exception stopped the labelling partway
        // through.
        logger.Debug(">>InitializeUILabels");
        // Visibility uses exact, case-sensitive string comparison. If BaseOnType is "Department",
        // only the department title shows; if it is "LocalGroup", only the local group title
        // shows. Any other value, including null, hides both titles, because neither comparison is
        // true. There is no case where both are visible.
        this.txtDepartmentTitle.Visible = reportSettings.BaseOnType == "Department";
        this.txtLocalGroupTitle.Visible = reportSettings.BaseOnType == "LocalGroup";
        // Phase one builds the caption strings into locals, and phase two, starting where they are
        // assigned to Value, writes them into the controls. The "PerDay" controls get the
        // per-month resources, so the local names follow the control names, not the resource text.
        string txtContactsPerDayDescriptionText = ReportResources.ContactsPerMonthDescription;
        string txtContactsPerDayTitleText = ReportResources.ContactsPerMonthTitle;
        string txtContactsPerChannelTitleText = ReportResources.ContactsPerChannelTitle;
        string txtContactsPerChannelDescriptionText = ReportResources.ContactsPerChannelDescription;
        string txtContactsPerHandlingTitleText = ReportResources.DirectHandlingTitle;
        string txtContactsPerHandlingDescriptionText = ReportResources.DirectHandlingDescription;
        string txtHandlingTimePhoneTitleText = ReportResources.HandlingTimePhoneTitle;
        // The phone description is a format string filled from the "CONTACTSPERPHONECHANNEL"
        // section settings: argument 0 is TimeUnitValue and argument 1 is TimeUnitType. If this
        // lookup or a null SectionSettings throws, execution jumps to the catch block. Every
        // control after that point then keeps its designer default text.
        string txtHandlingTimePhoneDescriptionText = string.Format(ReportResources.HandlingTimePhonePerMonthDescription, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERPHONECHANNEL"].TimeUnitType);
        string grphHandlingTimePhone1Text = ReportResources.AverageHandlingTimePhoneTitle;
        string graphAxis19Text = ReportResources.Minutes;
        // Total captions join the resource label, a colon and a space, then the data source total.
        // For example, with a label "Total phone contacts" and a total of 120, the text would be
        // "Total phone contacts: 120". The totals are read now, so the data source must already be
        // populated when this method runs.
        string txtTotalPhoneContactsText = ReportResources.TotalPhoneContacts + ": " + quarterlyReportDataSource.TotalPhoneContacts;
        string txtHandlingTimeEmailTitleText = ReportResources.HandlingTimeEmailTitle;
        string txtHandlingTimeEmailDescriptionText = string.Format(ReportResources.HandlingTimeEmailPerMonthDescription, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPEREMAILCHANNEL"].TimeUnitType);
        string grphHandlingTimeEmail1Text = ReportResources.AverageHandlingTimeTitle;
        string txtTotalEmailContactsText = ReportResources.TotalEmailContacts + ": " + quarterlyReportDataSource.TotalEmailContacts;
        // Compound titles lowercase the second part with ToLowerInvariant, so the result does not
        // depend on the thread culture. For example, labels "Contacts per question" and "Answer"
        // would give "Contacts per question/answer".
        string txtContactsPerQuestionAnswerTitleText = ReportResources.ContactPerQuestionTitle + "/" + ReportResources.Answer.ToLowerInvariant();
        string txtContactsPerQuestionAnswerDescriptionText = ReportResources.ContactPerTopicsDescription;
        // The same total-contact-histories caption is built five times, once for each of five
        // separate text boxes. All five show identical text, so a change to the wording or the
        // total must be made in each of these lines to keep them consistent.
        string txtContactPerTopicTotalCaptionText = ReportResources.TotalContactHistories + ": " + quarterlyReportDataSource.TotalContactHistories;
        string txtContactPerQuestionTotalCaptionText = ReportResources.TotalContactHistories + ": " + quarterlyReportDataSource.TotalContactHistories;
        string txtTotalContactHistories_TypeText = ReportResources.TotalContactHistories + ": " + quarterlyReportDataSource.TotalContactHistories;
        string txtTotalContactHistories_DayText = ReportResources.TotalContactHistories + ": " + quarterlyReportDataSource.TotalContactHistories;
        string txtTotalContactHistories_ChannelText = ReportResources.TotalContactHistories + ": " + quarterlyReportDataSource.TotalContactHistories;
        string txtContactsPerQuestionTitleText = ReportResources.ContactPerQuestionTitle;
        string txtContactsPerAnswerTitleText = ReportResources.ContactPerAnswerTitle;
        string txtContactsPerRoleTitleText = ReportResources.ContactPerRoleTitle;
        string txtCallbackNotesTitleText = ReportResources.CallbackNotesTitle;
        string txtCallbackNotesDescriptionText = ReportResources.CallbackNotesDescriptionForQuarter;
        string txtTotalCallbackNotesCreatedText = ReportResources.TotalCallbackNotes + ": " + quarterlyReportDataSource.TotalCallbackNotesCreated;
        string txtCallbackNotesAverageHandlingTimeTitleText = ReportResources.CallbackNote + " " + ReportResources.AverageHandlingTimeTitle.ToLowerInvariant();
        // The callback-note average handling time description takes its value and unit from the
        // "CALLBACKNOTEAVERAGEHANDLINGTIME" section. This follows the same argument order as the
        // phone and email descriptions: value first, then type.
        string txtCallbackNotesAverageHandlingTimeDescriptionText = string.Format(ReportResources.AverageHandlingTimeDescription, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitValue, reportSettings.SectionSettings["CALLBACKNOTEAVERAGEHANDLINGTIME"].TimeUnitType);
        string txtCallbackFailedAttemptsTitleText = ReportResources.CallbackNote + " " + ReportResources.FailedAttemptsTitle.ToLowerInvariant();
        string txtCallbackFailedAttemptsDescriptionText = ReportResources.FailedAttemptsDescriptionForQuarter;
        // This local holds only the failed-attempts title, with no count. The count goes into a
        // separate text box later, converted with ToString, so label and number are laid out as
        // two controls.
        string txtTotalFailedAttemptsText = ReportResources.FailedAttemptsTitle;
        string txtTotalCreatedCasesDocumentsTitleText = ReportResources.NumberOfCreatedCasesDocumentsTitle;
        string txtTotalCreatedCasesDocumentsDescriptionText = ReportResources.NumberOfCreatedCasesDocumentsDescription;
        string txtPopularProductsTitleText = ReportResources.PopularProductsTitle;
        // The popular products, FAQ and themepage descriptions each insert a count from the report
        // settings as format argument 0. The property names are used exactly as they are declared
        // on the settings object.
        string txtPopularProductsDescriptionText = string.Format(ReportResources.PopularProductsDescription, reportSettings.PopuparProductCount);
        string txtPopularFaqTitleText = ReportResources.PopularFAQTitle;
        string txtPopularFaqDescriptionText = string.Format(ReportResources.PopularFAQDescription, reportSettings.PopuparFaqCount);
        string txtPopularThemepagesTitleText = ReportResources.PopularThemepagesTitle;
        string txtPopularThemepagesDescriptionText = string.Format(ReportResources.PopularThemepagesDescription, reportSettings.PopularThemepageCount);
        string txtPhoneMetricTitleText = ReportResources.PhoneMetricTitle;
        string txtPhoneMetricDescriptionText = ReportResources.PhoneMetricDescription;
        string txtTotalCallsMadeText = ReportResources.TotalCallsMade + ": " + quarterlyReportDataSource.TotalCallsMade;
        string txtEmailTitleText = ReportResources.EmailMetricTitle;
        string txtEmailDescriptionText = ReportResources.EmailMetricDescriptionForQuarter;
        string txtEmailTopicTotalText = ReportResources.TotalEmailsHandled + ": " + quarterlyReportDataSource.TotalEmailsHandled;
        string txtUnsuccessfulProductTitleText = ReportResources.UnsuccessfulFirstAttemptProductsTitle;
        string txtUnsuccessfulProductDescriptionText = ReportResources.UnsuccessfulFirstAttemptProductsDescription;
        this.txtContactsPerDayDescription.Value = txtContactsPerDayDescriptionText;
        this.txtContactsPerDayTitle.Value = txtContactsPerDayTitleText;
        this.txtContactsPerChannelTitle.Value = txtContactsPerChannelTitleText;
        this.txtContactsPerChannelDescription.Value = txtContactsPerChannelDescriptionText;
        this.txtContactsPerHandlingTitle.Value = txtContactsPerHandlingTitleText;
        this.txtContactsPerHandlingDescription.Value = txtContactsPerHandlingDescriptionText;
        this.txtHandlingTimePhoneTitle.Value = txtHandlingTimePhoneTitleText;
        this.txtHandlingTimePhoneDescription.Value = txtHandlingTimePhoneDescriptionText;
        // Graph title assignment indexes Titles[0], so each of these graphs must already have at
        // least one title defined in the designer. Otherwise the indexer fails, and the remaining
        // labels are skipped through the catch block.
        this.grphHandlingTimePhone1.Titles[0].Text = grphHandlingTimePhone1Text;
        this.graphAxis19.Title = graphAxis19Text;
        this.txtTotalPhoneContacts.Value = txtTotalPhoneContactsText;
        this.txtHandlingTimeEmailTitle.Value = txtHandlingTimeEmailTitleText;
        this.txtHandlingTimeEmailDescription.Value = txtHandlingTimeEmailDescriptionText;
        this.grphHandlingTimeEmail1.Titles[0].Text = grphHandlingTimeEmail1Text;
        // The social media graph title and the social media totals are assigned directly from
        // resources, with no intermediate local. Unlike most other controls here, they skip the
        // build-then-assign split.
        this.grphHandlingTimeSocialMedia1.Titles[0].Text = ReportResources.AverageHandlingTimeSocialMediaTitle;
        this.txtTotalEmailContacts.Value = txtTotalEmailContactsText;
        this.txtTotalSocialMediaContacts.Value = ReportResources.TotalMessagesMade + ": " + quarterlyReportDataSource.TotalMessagesMade;
        // Two different text boxes receive the same total-messages caption, built separately in
        // each line from TotalMessagesMade.
        this.txtTotalSocialMediaCount.Value = ReportResources.TotalMessagesMade + ": " + quarterlyReportDataSource.TotalMessagesMade;
        this.txtContactsPerQuestionAnswerTitle.Value = txtContactsPerQuestionAnswerTitleText;
        this.txtContactsPerQuestionAnswerDescription.Value = txtContactsPerQuestionAnswerDescriptionText;
        this.txtContactPerTopicTotalCaption.Value = txtContactPerTopicTotalCaptionText;
        this.txtContactPerQuestionTotalCaption.Value = txtContactPerQuestionTotalCaptionText;
        this.txtTotalContactHistories_Type.Value = txtTotalContactHistories_TypeText;
        this.txtTotalContactHistories_Day.Value = txtTotalContactHistories_DayText;
        this.txtTotalContactHistories_Channel.Value = txtTotalContactHistories_ChannelText;
        this.txtContactsPerQuestionTitle.Value = txtContactsPerQuestionTitleText;
        this.txtContactsPerAnswerTitle.Value = txtContactsPerAnswerTitleText;
        this.txtContactsPerRoleTitle.Value = txtContactsPerRoleTitleText;
        this.txtCallbackNotesTitle.Value = txtCallbackNotesTitleText;
        this.txtCallbackNotesDescription.Value = txtCallbackNotesDescriptionText;
        this.txtTotalCallbackNotesCreated.Value = txtTotalCallbackNotesCreatedText;
        this.txtCallbackNotesAverageHandlingTimeTitle.Value = txtCallbackNotesAverageHandlingTimeTitleText;
        this.txtCallbackNotesAverageHandlingTimeDescription.Value = txtCallbackNotesAverageHandlingTimeDescriptionText;
        this.txtCallbackFailedAttemptsTitle.Value = txtCallbackFailedAttemptsTitleText;
        this.txtCallbackFailedAttemptsDescription.Value = txtCallbackFailedAttemptsDescriptionText;
        this.txtTotalFailedAttempts.Value = txtTotalFailedAttemptsText;
        // The failed-attempts count is written on its own, as plain ToString output with no label.
        // Its caption is set one line above in a separate control.
        this.txtTotalFailedAttemptsCount.Value = quarterlyReportDataSource.TotalFailedAttempts.ToString();
        this.txtTotalCreatedCasesDocumentsTitle.Value = txtTotalCreatedCasesDocumentsTitleText;
        this.txtTotalCreatedCasesDocumentsDescription.Value = txtTotalCreatedCasesDocumentsDescriptionText;
        this.txtPopularProductsTitle.Value = txtPopularProductsTitleText;
        this.txtPopularProductsDescription.Value = txtPopularProductsDescriptionText;
        this.txtUnsuccessfulProductTitle.Value = txtUnsuccessfulProductTitleText;
        this.txtUnsuccessfulProductDescription.Value = txtUnsuccessfulProductDescriptionText;
        this.txtPopularFaqTitle.Value = txtPopularFaqTitleText;
        this.txtPopularFaqDescription.Value = txtPopularFaqDescriptionText;
        this.txtPopularThemepagesTitle.Value = txtPopularThemepagesTitleText;
        this.txtPopularThemepagesDescription.Value = txtPopularThemepagesDescriptionText;
        this.txtEmployeeSummaryTitle.Value = ReportResources.EmployeeSummaryTitle;
        this.txtEmployeeSummaryDescription.Value = ReportResources.EmployeeSummaryDescription;
        this.txtPhoneMetricTitle.Value = txtPhoneMetricTitleText;
        this.txtPhoneMetricDescription.Value = txtPhoneMetricDescriptionText;
        this.txtTotalCallsMade.Value = txtTotalCallsMadeText;
        this.txtEmailTitle.Value = txtEmailTitleText;
        this.txtEmailDescription.Value = txtEmailDescriptionText;
        this.txtEmailTopicTotal.Value = txtEmailTopicTotalText;
        this.txtHandlingTimeSocialMediaTitle.Value = ReportResources.HandlingTimeSocialMediaTitle;
        // The social media description takes six format arguments, as value/type pairs for three
        // channel sections in a fixed order: 0 and 1 from "CONTACTSPERFACEBOOKCHANNEL", 2 and 3
        // from "CONTACTSPERTWITTERCHANNEL", and 4 and 5 from "CONTACTSPERWHATSAPPCHANNEL". The
        // resource format string must use placeholders in that same order. All three section keys
        // must be present, or the labelling stops here.
        this.txtHandlingTimeSocialMediaDescription.Value = string.Format(ReportResources.HandlingTimeSocialPerMonthDescription, reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERFACEBOOKCHANNEL"].TimeUnitType, 
          reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERTWITTERCHANNEL"].TimeUnitType,
          reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitValue, reportSettings.SectionSettings["CONTACTSPERWHATSAPPCHANNEL"].TimeUnitType);
        this.txtSocialMediaMetricTitle.Value = ReportResources.SocialMediaMetricsTitle;
        this.txtSocialMediaMetricDescription.Value = ReportResources.SocialMediaMetricsDescription;
        // From here, the generically named text boxes receive column header texts in groups, each
        // group usually starting with a Location header. They are matched to controls only by
        // their generated names, so renaming or re-adding a header cell in the designer means
        // updating these lines.
        this.textBox2.Value = ReportResources.Location;
        this.textBox89.Value = ReportResources.Location;
        // Channel headers put the channel name on one line and a subheader on the next. The
        // subheader is the Total resource, five spaces, and the literal "Per (%)", which is not
        // localized. With labels "Phone" and "Total", the cell reads "Phone" above "Total     Per
        // (%)". The spaces roughly align the two words over the columns below.
        this.textBox90.Value = ReportResources.Phone + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
        this.textBox91.Value = ReportResources.Email + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
        this.textBox94.Value = ReportResources.Total;
        this.textBox21.Value = ReportResources.Location;
        this.textBox14.Value = ReportResources.Direct;
        this.textBox6.Value = ReportResources.CallbackNote;
        this.textBox4.Value = ReportResources.Transfer;
        this.textBox22.Value = ReportResources.Total;
        this.textBox38.Value = ReportResources.Location;
        this.textBox39.Value = ReportResources.WithinStandard;
        this.textBox40.Value = ReportResources.OutsideStandard; 
        this.textBox43.Value = ReportResources.Total;
        this.textBox47.Value = ReportResources.Location;
        this.textBox48.Value = ReportResources.WithinStandard;
        this.textBox49.Value = ReportResources.OutsideStandard;
        this.textBox50.Value = ReportResources.Total;
        this.textBox54.Value = ReportResources.Location;  
        this.textBox57.Value = ReportResources.Question;
        this.textBox60.Value = ReportResources.Answer;
        this.textBox65.Value = ReportResources.Role;
        this.textBox68.Value = ReportResources.Location;
        this.textBox79.Value = ReportResources.Location;
        // The average handling time header adds the Days resource in parentheses, for example
        // "Average handling time (Days)". The unit in this header is fixed text, not read from the
        // section time-unit settings.
        this.textBox80.Value = ReportResources.AverageHandlingTimeTitle + " (" + ReportResources.Days + ")";
        this.textBox81.Value = ReportResources.HandledWithinStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
        this.textBox82.Value = ReportResources.HandledOutsideStandardTime + Environment.NewLine + string.Format("{0}     {1}", ReportResources.Total, "Per (%)");
        // This header joins Total and the lowercased Handled resource with a space, for example
        // "Total handled".
        this.textBox83.Value = ReportResources.Total + " " + ReportResources.Handled.ToLowerInvariant();
        this.textBox72.Value = ReportResources.Reason;
        this.textBox98.Value = ReportResources.Location;
        this.textBox99.Value = ReportResources.PhoneSessions;
        this.textBox100.Value = ReportResources.DirectHandledPhoneCalls;
        this.textBox101.Value = ReportResources.TransferredPhoneCalls;
        this.textBox102.Value = ReportResources.AverageSessionDurationTitle;
        this.textBox107.Value = ReportResources.EmailSessions;
        this.textBox105.Value = ReportResources.AverageDurationEmail;
        this.textBox103.Value = ReportResources.CallbackNotesCreated;
        this.textBox173.Value = ReportResources.Location;
        this.textBox158.Value = ReportResources.Type;
        this.textBox179.Value = ReportResources.WithinStandard;
        this.textBox180.Value = ReportResources.OutsideStandard;
        this.textBox183.Value = ReportResources.Percentage;
        this.textBox181.Value = ReportResources.Total;
        this.textBox192.Value = ReportResources.Location;
        this.textBox193.Value = ReportResources.Type;
        this.textBox194.Value = ReportResources.Public;
        this.textBox195.Value = ReportResources.Private;
        this.textBox197.Value = ReportResources.Total;
        // One resource string is read once and assigned to the NoDataMessage of every listed
        // graph, crosstab and table. Each control shows this message instead of its content when
        // its data source yields no rows. A graph or table that is missing from this list keeps
        // its designer-defined message.
        string noDataFoundMessage = ReportResources.NoDataFoundMessage;
        grphContactsPerDay.NoDataMessage = noDataFoundMessage;
        grphContactsPerChannel.NoDataMessage = noDataFoundMessage;
        grphContactsPerHandling.NoDataMessage = noDataFoundMessage;
        grphHandlingTimePhone.NoDataMessage = noDataFoundMessage;
        grphHandlingTimePhone1.NoDataMessage = noDataFoundMessage;
        grphPhoneMetric.NoDataMessage = noDataFoundMessage;
        grphHandlingTimeEmail.NoDataMessage = noDataFoundMessage;
        grphHandlingTimeEmail1.NoDataMessage = noDataFoundMessage;
        grphHandlingTimeSocialMedia.NoDataMessage = noDataFoundMessage;
        grphHandlingTimeSocialMedia1.NoDataMessage = noDataFoundMessage;   
        grphEmailMetric.NoDataMessage = noDataFoundMessage;
        grphTasksStatusCount.NoDataMessage = noDataFoundMessage;
        grphCreatedCasesDocumentsCount.NoDataMessage = noDataFoundMessage;
        grphPopularProducts.NoDataMessage = noDataFoundMessage;
        grphUnsuccessfulProduct.NoDataMessage = noDataFoundMessage;
        grphPopularFaqs.NoDataMessage = noDataFoundMessage;
        grphPopularThemepages.NoDataMessage = noDataFoundMessage;
        crstabContactsPerDay.NoDataMessage = noDataFoundMessage;
        tblContactsPerChannel.NoDataMessage = noDataFoundMessage;
        tblContactsPerHandling.NoDataMessage = noDataFoundMessage;
        tblHandlingTimePhone.NoDataMessage = noDataFoundMessage;
        tblHandlingTimeEmail.NoDataMessage = noDataFoundMessage;
        tblHandlingTimeSocialMedia.NoDataMessage = noDataFoundMessage;
        this.tblSocialMediaMetric.NoDataMessage = noDataFoundMessage;
        tblEmailTopic.NoDataMessage = noDataFoundMessage;
        tblContactsPerQuestion.NoDataMessage = noDataFoundMessage;
        tblContactsPerAnswer.NoDataMessage = noDataFoundMessage;
        tblContactsPerRole.NoDataMessage = noDataFoundMessage;
        tblCreatedCallbackNotes.NoDataMessage = noDataFoundMessage;
        tblCallbackFailedAttempts.NoDataMessage = noDataFoundMessage;
        tblCallbackNotesAverageHandlingTime.NoDataMessage = noDataFoundMessage;
        tblEmployeeSummary.NoDataMessage = noDataFoundMessage;
        tblProductWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
        tblQuestionWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
        tblThemepageWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
        tblQuestionWiseAnswerSummary.NoDataMessage = noDataFoundMessage;
        tblQuestionAnswerWiseEmployeeSummary.NoDataMessage = noDataFoundMessage;
        tblContactChannelWiseAnswer.NoDataMessage = noDataFoundMessage;
        // The employee summary tables follow a repeating header pattern: an employee column, a
        // grouping column for product, question or themepage, then Total, direct handling,
        // transfer, callback note, direct handling percentage and average session duration. Each
        // table has its own set of text boxes, so a header change must be repeated for each table.
        this.txtProductWiseEmployeeSummaryTitle.Value = ReportResources.ProductWiseEmployeeSummaryTitle;
        this.txtProductWiseEmployeeSummaryDescription.Value = ReportResources.ProductWiseEmployeeSummaryDescription;
        this.textBox134.Value = ReportResources.Employee;
        this.textBox135.Value = ReportResources.ProductName;
        this.textBox111.Value = ReportResources.Total;
        this.textBox136.Value = ReportResources.DirectHandlingTitle;
        this.textBox137.Value = ReportResources.Transfer;
        this.textBox138.Value = ReportResources.CallbackNote;
        this.textBox139.Value = ReportResources.PercentageDirectHandlingTitle;
        this.textBox140.Value = ReportResources.AverageSessionDurationTitle;
        this.txtQuestionWiseEmployeeSummaryTitle.Value = ReportResources.QuestionWiseEmployeeSummaryTitle;
        this.txtQuestionWiseEmployeeSummaryDescription.Value = ReportResources.QuestionWiseEmployeeSummaryDescription;
        this.textBox148.Value = ReportResources.Employee;
        this.textBox149.Value = ReportResources.Question;
        this.textBox113.Value = ReportResources.Total;
        this.textBox150.Value = ReportResources.DirectHandlingTitle;
        this.textBox151.Value = ReportResources.Transfer;
        this.textBox152.Value = ReportResources.CallbackNote;
        this.textBox153.Value = ReportResources.PercentageDirectHandlingTitle;
        this.textBox154.Value = ReportResources.AverageSessionDurationTitle;
        this.txtThemepageWiseEmployeeSummaryTitle.Value = ReportResources.ThemepageWiseEmployeeSummaryTitle;
        this.txtThemepageWiseEmployeeSummaryDescription.Value = ReportResources.ThemepageWiseEmployeeSummaryDescription;
        this.textBox122.Value = ReportResources.Employee;
        this.textBox123.Value = ReportResources.ThemepageName;
        this.textBox124.Value = ReportResources.Total;
        this.textBox125.Value = ReportResources.DirectHandlingTitle;
        this.textBox131.Value = ReportResources.Transfer;
        this.textBox155.Value = ReportResources.CallbackNote;
        this.textBox156.Value = ReportResources.PercentageDirectHandlingTitle;
        this.textBox157.Value = ReportResources.AverageSessionDurationTitle;
        this.txtQuestionWiseAnswerSummaryTitle.Value = ReportResources.QuestionWiseAnswerSummaryTitle;
        this.txtQuestionWiseAnswerSummaryDescription.Value = ReportResources.QuestionWiseAnswerSummaryDescription;
        // The question/answer summary headers differ from the employee summaries. They have only a
        // combined question-answer column, Total and Percentage, and the employee variant below
        // adds an Employee column and an average duration column.
        this.textBox165.Value = ReportResources.QuestionAnswer;
        this.textBox166.Value = ReportResources.Total;
        this.textBox167.Value = ReportResources.Percentage;
        this.txtQuestionAnswerWiseEmployeeSummaryTitle.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryTitle;
        this.txtQuestionAnswerWiseEmployeeSummaryDescription.Value = ReportResources.QuestionAnswerWiseEmployeeSummaryDescription;
        this.textBox168.Value = ReportResources.Employee;
        this.textBox169.Value = ReportResources.QuestionAnswer;
        this.textBox170.Value = ReportResources.Total;
        this.textBox175.Value = ReportResources.Percentage;
        this.textBox177.Value = ReportResources.AverageDuration;
        // The channel/answer relation section uses the same three-column header shape as the
        // question/answer summary: one combined label column, then Total, then Percentage.
        this.txtContactChannelAnswerRelationTitle.Value = ReportResources.ContactsPerChannelAnswerTitle;
        this.txtContactChannelAnswerRelationDescription.Value = ReportResources.ContactsPerChannelAnswerDescription;
        this.textBox199.Value = ReportResources.ChannelAnswer;
        this.textBox200.Value = ReportResources.Total;
        this.textBox201.Value = ReportResources.Percentage;
        logger.Debug("<<InitializeUILabels");
      }
      catch (Exception e)
      {
        // Any exception is logged and not rethrown, so the report still renders. Labels assigned
        // before the failure keep their new text, and all later ones keep their designer defaults.
        // The log entry is the only sign that labelling did not finish.
        logger.Error(e);
      }
    }
  }
}
