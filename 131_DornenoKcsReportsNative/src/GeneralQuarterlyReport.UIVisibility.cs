/*
 * Shows or hides each section of the quarterly report from the section switches in reportSettings,
 * then shrinks the detail band by the height of every hidden panel. InitializeUIVisibility first
 * turns some chart axis labels upright when the reporting period is long. It then assigns each
 * panel's Visible flag and hides the phone, e-mail and social media container panels when none of
 * their switches are on. Only then does it call setReportHeight, which reads those Visible flags,
 * so the height must be computed after every flag is set. Any exception is logged and swallowed.
 */
using System;

using log4net;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.DataSource;

namespace Dorneno.Kcs.Reports.Native;

public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
{

    private void InitializeUIVisibility()
    {
        try
        {
            // With no data builder the axes keep their designed angle, but the section switches
            // are still applied.
            if (reportDataBuilder != null)
            {
                // Days is the whole-day part of the span, so 160 days and 12 hours gives 160 and
                // the labels rotate, while exactly 155 days leaves them unchanged.
                int days = reportDataBuilder.EndDate.Subtract(reportDataBuilder.StartDate).Days;
                if (days > 155)
                {
                    graphAxis6.LabelAngle = 270;
                    graphAxis20.LabelAngle = 270;
                    graphAxis20Email.LabelAngle = 270;
                }
            }
            panelContactsPerDay.Visible = reportSettings.Sections["CONTACTSPERPERIOD"];
            this.panelContactsPerHandling.Visible = reportSettings.Sections["CONTACTSPERHANDLING"];
            this.panelContactsPerChannel.Visible = reportSettings.Sections["CONTACTSPERCHANNEL"];
            this.panelHandlingTimePhone.Visible = reportSettings.Sections["CONTACTSPERPHONECHANNEL"];
            this.panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
            // The counter panel is hidden whatever the settings say, so setReportHeight always
            // removes its height.
            this.panelHandlingTimeCounter.Visible = false;
            this.panelContactHandlingLetter.Visible = reportSettings.Sections["CONTACTSPERLETTERCHANNEL"];
            // Both letter summary panels follow the single LETTERMETRIC switch.
            this.panelLetterContactSummary.Visible = reportSettings.Sections["LETTERMETRIC"];
            this.panelLetterHandlingSummary.Visible = reportSettings.Sections["LETTERMETRIC"];
            this.panelContactsPerQuestionAnswer.Visible = reportSettings.Sections["CONTACTSPERQUESTIONANSWER"];
            this.panelCallbackNotes.Visible = reportSettings.Sections["CALLBACKNOTESSUMMARY"];
            this.panelCallbackNotesAverageHandlingTime.Visible = reportSettings.Sections["CALLBACKNOTEAVERAGEHANDLINGTIME"];
            this.panelCallbackFailedAttempts.Visible = reportSettings.Sections["CALLBACKFAILEDATTEMPTS"];
            this.panelTotalCreatedCasesDocuments.Visible = reportSettings.Sections["CREATEDCASESANDDOCUMENTS"];
            this.panelPopularProducts.Visible = reportSettings.Sections["POPULARPRODUCTS"];
            this.panelPopularFaq.Visible = reportSettings.Sections["POPULARFAQS"];
            this.panelPopularThemepage.Visible = reportSettings.Sections["POPULARTHEMEPAGES"];
            this.panelPopularTags.Visible = reportSettings.Sections["POPULARTAGS"];
            this.panelPhoneMetric.Visible = reportSettings.Sections["PHONEMETRIC"];
            // The e-mail metric panel follows the same switch as the e-mail handling-time panel,
            // while the four panels below follow EMAILMETRIC.
            this.panelEmailMetric.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
            this.panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
            this.panelEmailWorking.Visible = reportSettings.Sections["EMAILMETRIC"];
            this.panelCompletedEmail.Visible = reportSettings.Sections["EMAILMETRIC"];
            this.panelEmailContactSummary.Visible = reportSettings.Sections["EMAILMETRIC"];
            this.panelEmailHandlingSummary.Visible = reportSettings.Sections["EMAILMETRIC"];
            // The container is only ever hidden here, never shown, so when either switch is on it
            // keeps its designed visibility.
            if (!reportSettings.Sections["CONTACTSPERPHONECHANNEL"] && !reportSettings.Sections["PHONEMETRIC"])
            {
                this.panelPhone.Visible = false;
            }

            if (!reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] && !reportSettings.Sections["EMAILMETRIC"])
            {
                this.panelEmail.Visible = false;
            }

            // Social media is hidden only when all three channel switches are off.
            if (!reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"] && !reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"] && !reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"])
            {
                this.panelSocialMedia.Visible = false;
            }

            this.panelEmployeeSummary.Visible = reportSettings.Sections["EMPLOYEESUMMARY"];
            this.panelEmployeeProductivitySummary.Visible = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"];
            // fixup report height
            setReportHeight();
        }
        catch (Exception ex)
        {
            // The error is logged and not rethrown, so any flags set before the failure stay in
            // effect and the height may be left unadjusted.
            logger.Error(ex);
        }
    }

    /// <summary>
    /// Starts from the current detail height and subtracts the Height of each hidden panel. For
    /// example, a 20 cm band with a hidden 3 cm tags panel and a hidden 2 cm FAQ panel ends at 15
    /// cm.
    /// </summary>
    private void setReportHeight()
    {
        Unit height = detail.Height;

        if (!panelContactsPerDay.Visible)
        {
            height -= panelContactsPerDay.Height;
        }

        if (!panelContactsPerHandling.Visible)
        {
            height -= panelContactsPerHandling.Height;
        }

        if (!panelContactsPerChannel.Visible)
        {
            height -= panelContactsPerChannel.Height;
        }

        if (!panelHandlingTimePhone.Visible)
        {
            height -= panelHandlingTimePhone.Height;
        }

        if (!panelHandlingTimeEmail.Visible)
        {
            height -= panelHandlingTimeEmail.Height;
        }

        if (!panelHandlingTimeCounter.Visible)
        {
            height -= panelHandlingTimeCounter.Height;
        }

        if (!panelContactsPerQuestionAnswer.Visible)
        {
            height -= panelContactsPerQuestionAnswer.Height;
        }

        if (!panelCallbackNotes.Visible)
        {
            height -= panelCallbackNotes.Height;
        }

        if (!panelCallbackNotesAverageHandlingTime.Visible)
        {
            height -= panelCallbackNotesAverageHandlingTime.Height;
        }

        if (!panelCallbackFailedAttempts.Visible)
        {
            height -= panelCallbackFailedAttempts.Height;
        }

        if (!panelTotalCreatedCasesDocuments.Visible)
        {
            height -= panelTotalCreatedCasesDocuments.Height;
        }

        if (!panelPopularProducts.Visible)
        {
            height -= panelPopularProducts.Height;
        }

        if (!panelPopularFaq.Visible)
        {
            height -= panelPopularFaq.Height;
        }

        if (!panelPopularThemepage.Visible)
        {
            height -= panelPopularThemepage.Height;
        }

        if (!panelPopularTags.Visible)
        {
            height -= panelPopularTags.Height;
        }

        if (!panelPhoneMetric.Visible)
        {
            height -= panelPhoneMetric.Height;
        }
        if (!panelEmailMetric.Visible)
        {
            height -= panelEmailMetric.Height;
        }

        // The inner panels of a hidden phone or e-mail container were subtracted above, so they
        // are added back and not counted twice.
        if (!panelPhone.Visible)
        {
            // A hidden phone container implies both inner panels are hidden, since it is only
            // hidden when both of their switches are off. With a 10 cm container and inner panels
            // of 4 cm and 5 cm, the 9 cm taken earlier is returned and 10 cm removed, a net loss
            // of 10 cm.
            height = height - panelPhone.Height + panelHandlingTimePhone.Height + panelPhoneMetric.Height;
        }

        if (!panelEmail.Visible)
        {
            // The four EMAILMETRIC panels are only subtracted further down, so adding them back
            // here in advance cancels those later subtractions. The net removal is then exactly
            // panelEmail's height.
            height = height - panelEmail.Height + panelHandlingTimeEmail.Height + panelEmailMetric.Height + panelEmailWorking.Height + panelCompletedEmail.Height + panelEmailHandlingSummary.Height + panelEmailContactSummary.Height;
        }

        if (!panelSocialMedia.Visible)
        {
            // Nothing is added back for social media, so the whole container height comes off.
            height -= panelSocialMedia.Height;
        }
        if (!panelEmailWorking.Visible)
        {
            height -= panelEmailWorking.Height;
        }

        if (!panelCompletedEmail.Visible)
        {
            height -= panelCompletedEmail.Height;
        }
        if (!panelEmailHandlingSummary.Visible)
        {
            height -= panelEmailHandlingSummary.Height;
        }

        if (!panelEmailContactSummary.Visible)
        {
            height -= panelEmailContactSummary.Height;
        }

        if (!panelEmployeeSummary.Visible)
        {
            height -= panelEmployeeSummary.Height;
        }

        if (!panelEmployeeProductivitySummary.Visible)
        {
            height -= panelEmployeeProductivitySummary.Height;
        }

        if (!panelContactHandlingLetter.Visible)
        {
            height -= panelContactHandlingLetter.Height;
        }

        if (!panelLetterContactSummary.Visible)
        {
            height -= panelLetterContactSummary.Height;
        }

        if (!panelLetterHandlingSummary.Visible)
        {
            height -= panelLetterHandlingSummary.Height;
        }

        // Because the calculation starts from detail.Height, running it a second time would
        // subtract the hidden panels again.
        detail.Height = height;
    }
}
