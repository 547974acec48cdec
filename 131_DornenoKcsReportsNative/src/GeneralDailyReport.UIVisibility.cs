/*
 * Decides which sections of the daily report are shown and shrinks the detail band to match.
 * InitializeUIVisibility looks up a flag for each section key in reportSettings.Sections, sets
 * each panel's Visible from it, hides the phone, email and social media container panels when none
 * of their keys is on, and then calls setReportHeight. setReportHeight reads the visibility just
 * set and subtracts the height of every hidden panel from detail.Height, so it must run after all
 * visibility assignments. Any exception on this path is logged and swallowed, and the detail
 * height is then left as it was.
 */
using System;
using System.Linq;
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using log4net;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralDailyReport.
    /// </summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Comparing each lookup with == true means only a value of exactly true shows a panel, and
        /// anything else hides it. panelContactsPerDay and panelHandlingTimeCounter are set to
        /// false without any key, so they are always hidden.
        /// </summary>
        private void InitializeUIVisibility()
        {
            // If a lookup throws, the assignments after it and the setReportHeight call are
            // skipped. Some panels then keep their designer visibility, and the detail band keeps
            // its full height.
            try
            {
                // calls made in this section are made in a specific order. Order it as it appears on the report.

                panelContactsPerDay.Visible = false;

                panelContactsPerHandling.Visible = reportSettings.Sections["CONTACTSPERHANDLING"] == true;

                panelContactsPerChannel.Visible = reportSettings.Sections["CONTACTSPERCHANNEL"] == true;
                // These two handling-time panels are treated as inner panels of panelPhone and
                // panelEmail in the height calculation, and their keys also feed the container
                // checks below.
                panelHandlingTimePhone.Visible = reportSettings.Sections["CONTACTSPERPHONECHANNEL"] == true;
                panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] == true;
                panelHandlingTimeCounter.Visible = false;

                panelContactsPerQuestionAnswer.Visible = reportSettings.Sections["CONTACTSPERQUESTIONANSWER"] == true;

                panelCallbackNotes.Visible = reportSettings.Sections["CALLBACKNOTESSUMMARY"] == true;
                panelCallbackNotesAverageHandlingTime.Visible = reportSettings.Sections["CALLBACKNOTEAVERAGEHANDLINGTIME"] == true;
                panelCallbackFailedAttempts.Visible = reportSettings.Sections["CALLBACKFAILEDATTEMPTS"] == true;

                panelTotalCreatedCasesDocuments.Visible = reportSettings.Sections["CREATEDCASESANDDOCUMENTS"] == true;

                panelPopularProducts.Visible = reportSettings.Sections["POPULARPRODUCTS"] == true;
                panelPopularFaq.Visible = reportSettings.Sections["POPULARFAQS"] == true;
                panelPopularThemepage.Visible = reportSettings.Sections["POPULARTHEMEPAGES"] == true;
                panelPopularTags.Visible = reportSettings.Sections["POPULARTAGS"] == true;

                panelPhoneMetric.Visible = reportSettings.Sections["PHONEMETRIC"] == true;
                panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] == true;
                panelEmailWorking.Visible = reportSettings.Sections["EMAILMETRIC"] == true;
                // One EMAILMETRIC key drives four panels, and all four are added back as inner
                // panels of panelEmail when that container is hidden.
                panelCompletedEmail.Visible = reportSettings.Sections["EMAILMETRIC"] == true;
                panelEmailContactSummary.Visible = reportSettings.Sections["EMAILMETRIC"] == true;
                panelEmailHandlingSummary.Visible = reportSettings.Sections["EMAILMETRIC"] == true;

                panelContactHandlingLetter.Visible = reportSettings.Sections["CONTACTSPERLETTERCHANNEL"] == true;
                panelLetterContactSummary.Visible = reportSettings.Sections["LETTERMETRIC"] == true;
                panelLetterHandlingSummary.Visible = reportSettings.Sections["LETTERMETRIC"] == true;

                // The container is only ever hidden here, never set visible, so when either phone
                // key is true it keeps the designer's visibility. Its hiding condition implies
                // both inner phone panels are hidden too, which the add-back in setReportHeight
                // depends on.
                if (reportSettings.Sections["CONTACTSPERPHONECHANNEL"] != true && reportSettings.Sections["PHONEMETRIC"] != true)
                {
                    panelPhone.Visible = false;
                }

                // Hidden only when the email-channel key and the EMAILMETRIC key are both off,
                // which also means all five inner email panels are hidden.
                if (reportSettings.Sections["CONTACTSPEREMAILCHANNEL"] != true && reportSettings.Sections["EMAILMETRIC"] != true)
                {
                    panelEmail.Visible = false;
                }

                // Hidden only when all three social keys are off. No inner panels of it are
                // subtracted separately, so its full height is taken once.
                if (reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"] != true && reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"] != true &&
                    reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"] != true)
                {
                    socialMediaPanel.Visible = false;
                }
                panelEmployeeSummary.Visible = reportSettings.Sections["EMPLOYEESUMMARY"] == true;
                panelEmployeeProductivitySummary.Visible = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] == true;


                //subtract the heights of sub-reports that aren't visible from the height of the detail section.
                setReportHeight();
            }
            catch (Exception e)
            {
                // The report still renders after a failure, and the failure shows only in the log.
                logger.Error(e);
            }
        }

        private void setReportHeight()
        {
            // Starts from the current height rather than a stored baseline, so a second call would
            // subtract the hidden panels again. Call it once per report instance, after visibility
            // is final.
            Unit detailHeight = this.detail.Height;

            if (this.panelContactsPerDay.Visible == false)
            {
                detailHeight -= this.panelContactsPerDay.Height;
            }

            if (this.panelContactsPerHandling.Visible == false)
            {
                detailHeight -= this.panelContactsPerHandling.Height;
            }

            if (this.panelContactsPerChannel.Visible == false)
            {
                detailHeight -= this.panelContactsPerChannel.Height;
            }

            if (this.panelHandlingTimePhone.Visible == false)
            {
                detailHeight -= this.panelHandlingTimePhone.Height;
            }

            if (this.panelHandlingTimeEmail.Visible == false)
            {
                detailHeight -= this.panelHandlingTimeEmail.Height;
            }

            if (this.panelHandlingTimeCounter.Visible == false)
            {
                detailHeight -= this.panelHandlingTimeCounter.Height;
            }

            if (this.panelContactsPerQuestionAnswer.Visible == false)
            {
                detailHeight -= this.panelContactsPerQuestionAnswer.Height;
            }

            if (this.panelCallbackNotes.Visible == false)
            {
                detailHeight -= this.panelCallbackNotes.Height;
            }

            if (this.panelCallbackNotesAverageHandlingTime.Visible == false)
            {
                detailHeight -= this.panelCallbackNotesAverageHandlingTime.Height;
            }

            if (this.panelCallbackFailedAttempts.Visible == false)
            {
                detailHeight -= this.panelCallbackFailedAttempts.Height;
            }
            if (this.panelTotalCreatedCasesDocuments.Visible == false)
            {
                detailHeight -= this.panelTotalCreatedCasesDocuments.Height;
            }

            if (this.panelPopularProducts.Visible == false)
            {
                detailHeight -= this.panelPopularProducts.Height;
            }

            if (this.panelPopularFaq.Visible == false)
            {
                detailHeight -= this.panelPopularFaq.Height;
            }

            if (this.panelPopularThemepage.Visible == false)
            {
                detailHeight -= this.panelPopularThemepage.Height;
            }

            if (this.panelPopularTags.Visible == false)
            {
                detailHeight -= this.panelPopularTags.Height;
            }

            if (this.panelPhoneMetric.Visible == false)
            {
                detailHeight -= this.panelPhoneMetric.Height;
            }

            // panelPhone is the container set hidden above when both phone settings are off. Its
            // inner panels, switched off with it and already subtracted, are added back so they
            // are not counted twice. The same holds for panelEmail.
            if (this.panelPhone.Visible == false)
            {
                // Example: with a detail of 20cm and a 5cm panelPhone holding two hidden 2cm
                // panels, the earlier steps give 20-2-2=16. This line gives 16-5+2+2=15, which
                // equals 20-5, so only the container's height is removed.
                detailHeight = detailHeight - this.panelPhone.Height + this.panelHandlingTimePhone.Height + this.panelPhoneMetric.Height;
            }

            if (this.panelEmail.Visible == false)
            {
                // The four EMAILMETRIC panels are added back here but subtracted further down.
                // Because this is plain addition, the order does not change the result, and the
                // net reduction is just the container's height.
                detailHeight = detailHeight - this.panelEmail.Height + this.panelHandlingTimeEmail.Height + this.panelEmailWorking.Height + this.panelCompletedEmail.Height + this.panelEmailHandlingSummary.Height + this.panelEmailContactSummary.Height;
            }

            if (this.panelEmployeeSummary.Visible == false)
            {
                detailHeight -= this.panelEmployeeSummary.Height;
            }

            if (this.panelEmailWorking.Visible == false)
            {
                detailHeight -= this.panelEmailWorking.Height;
            }

            if (this.panelCompletedEmail.Visible == false)
            {
                detailHeight -= this.panelCompletedEmail.Height;
            }

            if (this.panelEmailHandlingSummary.Visible == false)
            {
                detailHeight -= this.panelEmailHandlingSummary.Height;
            }

            if (this.panelEmailContactSummary.Visible == false)
            {
                detailHeight -= this.panelEmailContactSummary.Height;
            }

            // The social media container is subtracted on its own, with no add-back step.
            if (this.socialMediaPanel.Visible == false)
            {
                detailHeight -= this.socialMediaPanel.Height;
            }

            if (this.panelEmployeeProductivitySummary.Visible == false)
            {
                detailHeight -= this.panelEmployeeProductivitySummary.Height;
            }

            // The letter panels have no container step, so each hidden one is subtracted by
            // itself.
            if (this.panelContactHandlingLetter.Visible == false)
            {
                detailHeight -= this.panelContactHandlingLetter.Height;
            }

            if (this.panelLetterContactSummary.Visible == false)
            {
                detailHeight -= this.panelLetterContactSummary.Height;
            }

            if (this.panelLetterHandlingSummary.Visible == false)
            {
                detailHeight -= this.panelLetterHandlingSummary.Height;
            }
            // The band is resized only once, after all reductions, so an exception partway through
            // leaves the height unchanged.
            this.detail.Height = detailHeight;
        }
    }
}
