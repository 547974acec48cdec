/*
 * Shows or hides each section panel of the weekly report according to boolean flags in
 * reportSettings.Sections, then shrinks the detail section so that hidden panels leave no blank
 * space. InitializeUIVisibility writes the Visible flags first and only then calls
 * setReportHeight, which reads those same flags, so the height pass is only correct once
 * visibility is settled. The phone, email and social media group panels are hidden only when every
 * flag behind their content is off, and the height pass offsets the nesting of the phone and email
 * groups so no height is subtracted twice.
 */
using log4net;
using System;
using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Processing;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {

        /// <summary>
        /// Any exception thrown while reading a flag or assigning a panel stops the method at that
        /// point and is only logged. Panels after the failing line keep their prior visibility, and
        /// setReportHeight is skipped, so the detail height stays unchanged.
        /// </summary>
        private void InitializeUIVisibility()
        {
            try
            {
                // Each Visible flag is copied straight from the matching Sections entry. Several
                // keys drive more than one panel, so those panels always appear or disappear
                // together.
                panelContactsPerDay.Visible = reportSettings.Sections["CONTACTSPERPERIOD"];
                panelContactsPerHandling.Visible = reportSettings.Sections["CONTACTSPERHANDLING"];
                panelContactsPerChannel.Visible = reportSettings.Sections["CONTACTSPERCHANNEL"];
                panelHandlingTimePhone.Visible = reportSettings.Sections["CONTACTSPERPHONECHANNEL"];
                panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                // The counter handling-time panel is hidden unconditionally, with no settings key
                // consulted, so setReportHeight always subtracts its height.
                panelHandlingTimeCounter.Visible = false;
                panelContactHandlingLetter.Visible= reportSettings.Sections["CONTACTSPERLETTERCHANNEL"];
                panelLetterContactSummary.Visible = reportSettings.Sections["LETTERMETRIC"];
                panelLetterHandlingSummary.Visible = reportSettings.Sections["LETTERMETRIC"];
                panelContactsPerQuestionAnswer.Visible = reportSettings.Sections["CONTACTSPERQUESTIONANSWER"];
                panelCallbackNotes.Visible = reportSettings.Sections["CALLBACKNOTESSUMMARY"];
                panelCallbackNotesAverageHandlingTime.Visible = reportSettings.Sections["CALLBACKNOTEAVERAGEHANDLINGTIME"];
                panelCallbackFailedAttempts.Visible = reportSettings.Sections["CALLBACKFAILEDATTEMPTS"];
                panelTotalCreatedCasesDocuments.Visible = reportSettings.Sections["CREATEDCASESANDDOCUMENTS"];
                panelPopularProducts.Visible = reportSettings.Sections["POPULARPRODUCTS"];
                panelPopularFaq.Visible = reportSettings.Sections["POPULARFAQS"];
                panelPopularThemepage.Visible = reportSettings.Sections["POPULARTHEMEPAGES"];
                panelPopularTags.Visible = reportSettings.Sections["POPULARTAGS"];
                panelPhoneMetric.Visible = reportSettings.Sections["PHONEMETRIC"];
                // panelEmailMetric and panelHandlingTimeEmail follow CONTACTSPEREMAILCHANNEL,
                // while the four panels below follow EMAILMETRIC. The add-back for panelEmail in
                // setReportHeight uses exactly these six heights.
                panelEmailMetric.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                panelHandlingTimeEmail.Visible = reportSettings.Sections["CONTACTSPEREMAILCHANNEL"];
                panelEmailWorking.Visible = reportSettings.Sections["EMAILMETRIC"];
                panelCompletedEmail.Visible = reportSettings.Sections["EMAILMETRIC"];
                panelEmailContactSummary.Visible = reportSettings.Sections["EMAILMETRIC"];
                panelEmailHandlingSummary.Visible = reportSettings.Sections["EMAILMETRIC"];
               
                //  Hide panel when no sections are enabled
                if (
                    !reportSettings.Sections["CONTACTSPERPHONECHANNEL"]
                    && !reportSettings.Sections["PHONEMETRIC"]
                )
                {
                    // The group panel is only ever switched off here. When either flag is on, it
                    // keeps whatever Visible value it already had.
                    panelPhone.Visible = false;
                }

                if (
                    !reportSettings.Sections["CONTACTSPEREMAILCHANNEL"]
                    && !reportSettings.Sections["EMAILMETRIC"]
                )
                {
                    panelEmail.Visible = false;
                }

                // No per-channel social media panels are set in this method, so only the group
                // panel reacts to these three flags, and only when all three are off.
                if (
                    !reportSettings.Sections["CONTACTSPERFACEBOOKCHANNEL"]
                    && !reportSettings.Sections["CONTACTSPERTWITTERCHANNEL"]
                    && !reportSettings.Sections["CONTACTSPERWHATSAPPCHANNEL"]
                )
                    
                {
                    panelSocialMedia.Visible = false;
                }
                
                panelEmployeeSummary.Visible = reportSettings.Sections["EMPLOYEESUMMARY"];
                panelEmployeeProductivitySummary.Visible = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"];

                // This call must come after every Visible assignment above, because the height
                // calculation reads those flags.
                setReportHeight();
            }

            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Computes the new detail height as its current height minus the height of every hidden
        /// panel. Because it starts from detail.Height rather than a stored starting value, a
        /// second call would subtract the hidden panels again and shrink the section further.
        /// </summary>
        private void setReportHeight()
        {
            Telerik.Reporting.Drawing.Unit reportHeight = detail.Height;

            // Start with full report height

            if (!panelContactsPerDay.Visible)
            {
                reportHeight = reportHeight - panelContactsPerDay.Height;
            }

            if (!panelContactsPerHandling.Visible)
            {
                reportHeight = reportHeight - panelContactsPerHandling.Height;
            }

            if (!panelContactsPerChannel.Visible)
            {
                reportHeight = reportHeight - panelContactsPerChannel.Height;
            }

            if (!panelHandlingTimePhone.Visible)
            {
                reportHeight = reportHeight - panelHandlingTimePhone.Height;
            }

            if (!panelHandlingTimeEmail.Visible)
            {
                reportHeight = reportHeight - panelHandlingTimeEmail.Height;
            }

            if (!panelHandlingTimeCounter.Visible)
            {
                reportHeight = reportHeight - panelHandlingTimeCounter.Height;
            }

            if (!panelContactsPerQuestionAnswer.Visible)
            {
                reportHeight = reportHeight - panelContactsPerQuestionAnswer.Height;
            }
            if (!panelCallbackNotes.Visible)
            {
                reportHeight = reportHeight - panelCallbackNotes.Height;
            }
            if (!panelCallbackNotesAverageHandlingTime.Visible)
            {
                reportHeight = reportHeight - panelCallbackNotesAverageHandlingTime.Height;
            }
            if (!panelCallbackFailedAttempts.Visible)
            {
                reportHeight = reportHeight - panelCallbackFailedAttempts.Height;
            }
            if (!panelTotalCreatedCasesDocuments.Visible)
            {
                reportHeight = reportHeight - panelTotalCreatedCasesDocuments.Height;
            }
            if (!panelPopularProducts.Visible)
            {
                reportHeight = reportHeight - panelPopularProducts.Height;
            }
            if (!panelPopularFaq.Visible)
            {
                reportHeight = reportHeight - panelPopularFaq.Height;
            }
            if (!panelPopularThemepage.Visible)
            {
                reportHeight = reportHeight - panelPopularThemepage.Height;
            }

            if (!panelPopularTags.Visible)
            {
                reportHeight = reportHeight - panelPopularTags.Height;
            }

            if (!panelPhoneMetric.Visible)
            {
                reportHeight = reportHeight - panelPhoneMetric.Height;
            }

            if (!panelEmailMetric.Visible)
            {
                reportHeight = reportHeight - panelEmailMetric.Height;
            }

            // panelPhone and panelEmail are subtracted here as whole panels; their inner panels,
            // already subtracted above, are added back so they are not counted twice.
            if (!panelPhone.Visible)
            {
                // panelPhone is hidden only when both of its flags are off, so both inner panels
                // were also hidden and already subtracted above. Adding them back makes the net
                // change exactly the outer height. For example, an outer 5cm panel holding inner
                // panels of 2cm and 1.5cm gives -2 - 1.5 - 5 + 2 + 1.5 = -5cm.
                reportHeight = reportHeight - panelPhone.Height + panelHandlingTimePhone.Height + panelPhoneMetric.Height;
            }

            if (!panelEmail.Visible)
            {
                // Applies the same compensation for the six email inner panels. panelEmail is
                // hidden only when both email flags are off, so all six are hidden too. Four of
                // them are subtracted further down rather than above, which does not change the
                // total, since the additions and subtractions can happen in any order.
                reportHeight = reportHeight - panelEmail.Height + panelHandlingTimeEmail.Height + panelEmailMetric.Height + panelEmailWorking.Height + panelCompletedEmail.Height + panelEmailHandlingSummary.Height + panelEmailContactSummary.Height;
            }

            // The whole height is subtracted with no add-back, since no inner social media panel
            // is subtracted in this method.
            if (!panelSocialMedia.Visible)
            {
                reportHeight = reportHeight - panelSocialMedia.Height;
            }

            if (!panelEmployeeSummary.Visible)
            {
                reportHeight = reportHeight - panelEmployeeSummary.Height;
            }

            // These four email panels are subtracted whenever EMAILMETRIC is off, even inside a
            // visible panelEmail. The add-back above only cancels them when the whole group is
            // hidden.
            if (!panelEmailWorking.Visible)
            {
                reportHeight = reportHeight - panelEmailWorking.Height;
            }

            if (!panelCompletedEmail.Visible)
            {
                reportHeight = reportHeight - panelCompletedEmail.Height;
            }

            if (!panelEmailHandlingSummary.Visible)
            {
                reportHeight = reportHeight - panelEmailHandlingSummary.Height;
            }

            if (!panelEmailContactSummary.Visible)
            {
                reportHeight = reportHeight - panelEmailContactSummary.Height;
            }

            if (!panelEmployeeProductivitySummary.Visible)
            {
                reportHeight = reportHeight - panelEmployeeProductivitySummary.Height;
            }
            if (!panelContactHandlingLetter.Visible)
            {
                reportHeight = reportHeight - panelContactHandlingLetter.Height;
            }

            if (!panelLetterContactSummary.Visible)
            {
                reportHeight = reportHeight - panelLetterContactSummary.Height;
            }

            if (!panelLetterHandlingSummary.Visible)
            {
                reportHeight = reportHeight - panelLetterHandlingSummary.Height;
            }

            // Writing the result back is what closes the gap left by hidden panels. No lower bound
            // is applied to the computed value here.
            detail.Height = reportHeight;
        }
    }
}
