/*
 * Shows or hides the report's section panels according to the section flags in reportSettings,
 * then shrinks the detail band by the heights of the hidden panels. InitializeUIVisibility sets
 * every panel's Visible value from a flag and then calls setReportHeight, which reads those
 * Visible values back. The panels' Visible state is the only thing the two methods share, so the
 * height pass must run after all the assignments. Container panels for phone, e-mail and social
 * media are only ever switched off, so otherwise they keep the visibility set in the designer.
 */
using Dorneno.Kcs.Reports.Native;
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Dorneno.Kcs.Reports.DataSource;
using log4net;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {

        /// <summary>
        /// Maps each section key in reportSettings.Sections to the Visible flag of its panel and
        /// then recalculates the detail band height. Several panels can share one key, so one flag
        /// can switch a whole group on or off.
        /// </summary>
        private void InitializeUIVisibility()
        {
            // If any lookup or assignment throws, the panels set before it keep their new values,
            // the rest keep their designer values, and setReportHeight is skipped because it is
            // the last step in the try block.
            try
            {
                this.panelContactsPerDay.Visible = this.reportSettings.Sections["CONTACTSPERPERIOD"];
                this.panelContactsPerHandling.Visible = this.reportSettings.Sections["CONTACTSPERHANDLING"];
                this.panelContactsPerChannel.Visible = this.reportSettings.Sections["CONTACTSPERCHANNEL"];
                this.panelHandlingTimePhone.Visible = this.reportSettings.Sections["CONTACTSPERPHONECHANNEL"];
                this.panelHandlingTimeEmail.Visible = this.reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                // The counter handling-time panel is hidden whatever the settings are, so
                // setReportHeight always subtracts its height.
                this.panelHandlingTimeCounter.Visible = false;

                this.panelContactHandlingLetter.Visible = this.reportSettings.Sections["CONTACTSPERLETTERCHANNEL"];
                // The letter contact and letter handling summaries both follow the single
                // LETTERMETRIC flag.
                this.panelLetterContactSummary.Visible = this.reportSettings.Sections["LETTERMETRIC"];
                this.panelLetterHandlingSummary.Visible = this.reportSettings.Sections["LETTERMETRIC"];

                this.panelContactsPerQuestionAnswer.Visible = this.reportSettings.Sections["CONTACTSPERQUESTIONANSWER"];
                this.panelCallbackNotes.Visible = this.reportSettings.Sections["CALLBACKNOTESSUMMARY"];
                this.panelCallbackNotesAverageHandlingTime.Visible = this.reportSettings.Sections["CALLBACKNOTEAVERAGEHANDLINGTIME"];
                this.panelCallbackFailedAttempts.Visible = this.reportSettings.Sections["CALLBACKFAILEDATTEMPTS"];

                this.panelTotalCreatedCasesDocuments.Visible = this.reportSettings.Sections["CREATEDCASESANDDOCUMENTS"];
                this.panelPopularProducts.Visible = this.reportSettings.Sections["POPULARPRODUCTS"];
                this.panelPopularFaq.Visible = this.reportSettings.Sections["POPULARFAQS"];
                this.panelPopularThemepage.Visible = this.reportSettings.Sections["POPULARTHEMEPAGES"];
                this.panelPopularTags.Visible = this.reportSettings.Sections["POPULARTAGS"];
                this.panelPhoneMetric.Visible = this.reportSettings.Sections["PHONEMETRIC"];
                // The e-mail metric panel follows the CONTACTSPEREMAILCHANNEL key, while the four
                // panels below follow EMAILMETRIC.
                this.panelEmailMetric.Visible = this.reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                this.panelEmailWorking.Visible = this.reportSettings.Sections["EMAILMETRIC"];
                this.panelCompletedEmail.Visible = this.reportSettings.Sections["EMAILMETRIC"];
                this.panelEmailContactSummary.Visible = this.reportSettings.Sections["EMAILMETRIC"];
                this.panelEmailHandlingSummary.Visible = this.reportSettings.Sections["EMAILMETRIC"];

                // The phone container is hidden only when both of the phone flags that drive its
                // inner panels are off. Because those same flags hide the inner panels,
                // setReportHeight can add them back when the container is hidden.
                if (!this.reportSettings.Sections["CONTACTSPERPHONECHANNEL"] && !this.reportSettings.Sections["PHONEMETRIC"])
                {
                    this.panelPhone.Visible = false;
                }

                if (!this.reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] && !this.reportSettings.Sections["EMAILMETRIC"])
                {
                    this.panelEmail.Visible = false;
                }

                // The social media container is hidden only when all three social channel flags
                // are off. No inner social panels are set here.
                if (!this.reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"] && !this.reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"]
                    && !this.reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"])
                {
                    this.panelSocialMedia.Visible = false;
                }

                this.panelEmployeeSummary.Visible = this.reportSettings.Sections["EMPLOYEESUMMARY"];
                this.panelEmployeeProductivitySummary.Visible = this.reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"];

                // This must run after every Visible assignment above, because it derives the new
                // height from those values.
                setReportHeight();
            }
            catch (Exception exception)
            {
                // The error is logged and not rethrown, so the report still renders with whatever
                // visibility was set before the failure.
                logger.Error(exception);
            }
        }

        /// <summary>
        /// Starts from the designed detail height and subtracts the height of each hidden panel, so
        /// the band does not keep blank space where sections were removed. Calling it a second time
        /// would subtract again from the already reduced height.
        /// </summary>
        private void setReportHeight()
        {
            Unit height = this.detail.Height;

            if (!this.panelContactsPerDay.Visible)
            {
                height -= this.panelContactsPerDay.Height;
            }
            if (!this.panelContactsPerHandling.Visible)
            {
                height -= this.panelContactsPerHandling.Height;
            }
            if (!this.panelContactsPerChannel.Visible)
            {
                height -= this.panelContactsPerChannel.Height;
            }
            if (!this.panelHandlingTimePhone.Visible)
            {
                height -= this.panelHandlingTimePhone.Height;
            }
            if (!this.panelHandlingTimeEmail.Visible)
            {
                height -= this.panelHandlingTimeEmail.Height;
            }
            if (!this.panelHandlingTimeCounter.Visible)
            {
                // This branch always runs, because the counter panel is always hidden.
                height -= this.panelHandlingTimeCounter.Height;
            }
            if (!this.panelContactsPerQuestionAnswer.Visible)
            {
                height -= this.panelContactsPerQuestionAnswer.Height;
            }
            if (!this.panelCallbackNotes.Visible)
            {
                height -= this.panelCallbackNotes.Height;
            }
            if (!this.panelCallbackNotesAverageHandlingTime.Visible)
            {
                height -= this.panelCallbackNotesAverageHandlingTime.Height;
            }
            if (!this.panelCallbackFailedAttempts.Visible)
            {
                height -= this.panelCallbackFailedAttempts.Height;
            }
            if (!this.panelTotalCreatedCasesDocuments.Visible)
            {
                height -= this.panelTotalCreatedCasesDocuments.Height;
            }
            if (!this.panelPopularProducts.Visible)
            {
                height -= this.panelPopularProducts.Height;
            }
            if (!this.panelPopularFaq.Visible)
            {
                height -= this.panelPopularFaq.Height;
            }
            if (!this.panelPopularThemepage.Visible)
            {
                height -= this.panelPopularThemepage.Height;
            }
            if (!this.panelPopularTags.Visible)
            {
                height -= this.panelPopularTags.Height;
            }
            if (!this.panelPhoneMetric.Visible)
            {
                height -= this.panelPhoneMetric.Height;
            }
            if (!this.panelEmailMetric.Visible)
            {
                height -= this.panelEmailMetric.Height;
            }
            // The inner panels of a hidden phone or e-mail container were subtracted above, so
            // they are added back and not counted twice.
            if (!this.panelPhone.Visible)
            {
                // Worked example: detail 20cm, panelPhone 5cm holding a 2cm handling-time panel
                // and a 2cm metric panel, both flags off. The inner panels were subtracted first,
                // giving 16cm. Then 16 − 5 + 2 + 2 gives 15cm, which is the designed height minus
                // the container only.
                height = height - this.panelPhone.Height + this.panelHandlingTimePhone.Height + this.panelPhoneMetric.Height;
            }
            if (!this.panelEmail.Visible)
            {
                // When the e-mail container is hidden, all six of its inner panels are also
                // hidden. The four EMAILMETRIC panels are subtracted only further down, so adding
                // them back here before that subtraction still leaves a net removal of just
                // panelEmail.Height.
                height = height - this.panelEmail.Height + this.panelHandlingTimeEmail.Height + this.panelEmailMetric.Height + this.panelEmailWorking.Height + this.panelCompletedEmail.Height + this.panelEmailHandlingSummary.Height + this.panelEmailContactSummary.Height;
            }
            if (!this.panelSocialMedia.Visible)
            {
                height -= this.panelSocialMedia.Height;
            }
            if (!this.panelEmployeeSummary.Visible)
            {
                height -= this.panelEmployeeSummary.Height;
            }
            // This and the next three subtractions happen after the e-mail container adjustment.
            // They cancel the add-back for these panels when the container is hidden, and they
            // remove the panels on their own when the container is visible.
            if (!this.panelEmailWorking.Visible)
            {
                height -= this.panelEmailWorking.Height;
            }
            if (!this.panelCompletedEmail.Visible)
            {
                height -= this.panelCompletedEmail.Height;
            }
            if (!this.panelEmailHandlingSummary.Visible)
            {
                height -= this.panelEmailHandlingSummary.Height;
            }
            if (!this.panelEmailContactSummary.Visible)
            {
                height -= this.panelEmailContactSummary.Height;
            }
            if (!this.panelEmployeeProductivitySummary.Visible)
            {
                height -= this.panelEmployeeProductivitySummary.Height;
            }
            if (!this.panelContactHandlingLetter.Visible)
            {
                height -= this.panelContactHandlingLetter.Height;
            }
            if (!this.panelLetterContactSummary.Visible)
            {
                height -= this.panelLetterContactSummary.Height;
            }
            if (!this.panelLetterHandlingSummary.Visible)
            {
                height -= this.panelLetterHandlingSummary.Height;
            }

            // The reduced height is written back only once, after all the adjustments.
            this.detail.Height = height;
        }
    }
}
