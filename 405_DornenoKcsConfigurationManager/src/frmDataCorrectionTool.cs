/*
 * Runs the data-correction checks and fixes for the operation picked in the combo box, passing
 * each to DataCorrectionHelper along with the chosen date range. Check Data builds the check list,
 * runs CheckData on each entry, fills the list view, and keeps only the Failed results in a shared
 * field. Fix Data depends on that field, so it can only run after a check has found at least one
 * Failed result. The helper's log events and the form's own messages all go through one handler,
 * which appends to the log box. All work runs on the UI thread, and Application.DoEvents keeps the
 * window repainting between steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.Configuration.Manager.SupportClasses;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmDataCorrectionTool : Form
    {
        // all data correction validation result
        private List<DataCorrectionCheckResult> _dataCorrectionCheckResultList;

        /// <summary>
        /// The constructor wires SelectedIndexChanged inside InitializeComponent, so Initialize
        /// must run after it, when the controls and handlers exist.
        /// </summary>
        public frmDataCorrectionTool()
        {
            InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// The progress bar and status label are shown and hidden together while a check or fix is
        /// running.
        /// </summary>
        private void VisibleStatusInfo(bool visible)
        {
            this.pgbStatusBarData.Visible = visible;
            this.lblStatusData.Visible = visible;
        }

        // initialize for general usage
        private void Initialize()
        {
            // default select first item
            this.cbxOperation.SelectedIndex = 0;
            // Setting SelectedIndex above fires cbxOperation_SelectedIndexChanged, and index 0
            // keeps the find/replace controls hidden. The default range runs from 1 Jan 2014 to
            // the current moment.
            this.dtpStartDate.Value = new DateTime(2014, 1, 1); 
            this.dtpEndDate.Value = DateTime.Now;               
        } 

        /// <summary>
        /// The list view is rebuilt and the Failed-result list is replaced on every click, so a
        /// later Fix Data acts only on this run's findings.
        /// </summary>
        private void btnCheckData_Click(object sender, EventArgs e)
        {
            List<DataCorrectionCheck> list = this.GetDataCorrectionCheckList();

            this.btnCheckData.Enabled = false;
            this.btnFixData.Enabled = false;
            this.VisibleStatusInfo(true);
            this.lvData.Items.Clear();

            // The bar is incremented before each check, so with 11 checks it moves through 1..11
            // and finishes exactly at Maximum.
            this.pgbStatusBarData.Maximum = list.Count;
            this.pgbStatusBarData.Value = 0;

            _dataCorrectionCheckResultList = new List<DataCorrectionCheckResult>();

            // The helper is built from the picker values read at click time and is disposed when
            // the loop ends.
            using (DataCorrectionHelper dataCorrectionHelper = new DataCorrectionHelper(this.dtpStartDate.Value, this.dtpEndDate.Value))
            {
                // subscribe for logging events
                dataCorrectionHelper.UpdatedLog += new DataCorrectionHelper.UpdateLog(DataCorrectionHelper_UpdatedLog);

                foreach (DataCorrectionCheck check in list)
                {
                    this.lblStatusData.Text = check.Message;
                    this.pgbStatusBarData.Value++;

                    // Check data
                    DataCorrectionCheckResult result = dataCorrectionHelper.CheckData(check, this.txtCondition.Text);

                    ListViewItem dataItem = this.lvData.Items.Add(check.Message);
                    // Per-subitem colours only take effect when this is false, which lets the
                    // status cell get its own red or green background.
                    dataItem.UseItemStyleForSubItems = false;
                    dataItem.SubItems.Add(check.Database);
                    dataItem.SubItems.Add(check.Table);
                    // The Record cell sums the Count of every list in CorrectionDataList.Values,
                    // so lists holding 3 and 5 items show "8".
                    dataItem.SubItems.Add(result.CorrectionDataList.Values.Sum(l => l.Count).ToString());
                    
                    // Only the Error case adds a sixth cell, holding ResultInfo. A result value
                    // not listed here adds no status cell.
                    switch (result.Result)
                    {
                        case DataCorrectionResult.Success:
                            dataItem.SubItems.Add("Sucess", Color.Green, Color.White, null);
                            break;
                        case DataCorrectionResult.Failed:
                            dataItem.SubItems.Add("Failed", Color.Red, Color.White, null);
                            break;
                        case DataCorrectionResult.Error:
                            dataItem.SubItems.Add("Error", Color.Red, Color.White, null);
                            dataItem.SubItems.Add(result.ResultInfo);
                            break;
                    }

                    // Only Failed results are kept for fixing. Success and Error results are shown
                    // in the grid but never passed to FixData.
                    if (result.Result == DataCorrectionResult.Failed)
                    {
                        _dataCorrectionCheckResultList.Add(result);
                    }

                    Application.DoEvents();
                }
            }

            // Hiding both status controls and then showing the label again leaves the last message
            // on screen while the progress bar disappears.
            this.pgbStatusBarData.Value = 0;
            this.VisibleStatusInfo(false);
            this.btnCheckData.Enabled = true;
            this.lblStatusData.Visible = true;

            // Fix Data is enabled only when at least one Failed result was found. Otherwise it
            // stays disabled from the start of the click.
            if (_dataCorrectionCheckResultList.Count > 0)
            {
                this.btnFixData.Enabled = true;
                this.DataCorrectionHelper_UpdatedLog("INFO", string.Format("There are {0} invalid data area found", _dataCorrectionCheckResultList.Count));
            }
            else
            {
                this.DataCorrectionHelper_UpdatedLog("INFO", "There is NO invalid data found");
            }
        }

        /// <summary>
        /// Each case index must match the item at the same position in cbxOperation's designer
        /// list, so a new operation needs both an item and a case at that index.
        /// </summary>
        private List<DataCorrectionCheck> GetDataCorrectionCheckList()
        {
            List<DataCorrectionCheck> list = new List<DataCorrectionCheck>();

            switch (this.cbxOperation.SelectedIndex)
            {
                case 0:
                    // Index 0 ("All") uses the helper's own list in place of the empty list
                    // created above.
                    list = DataCorrectionHelper.DataCorrectionCheckList;
                    break;
                case 1:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectContentTypeTask,
                            Message = "Correct data for linked task CONTENT TYPE in Contact History/Task/Note",
                            Database = "Cdr",
                            Table = "ContactObject/TaskRelatedEntity/NoteRelatedEntity",
                            Status = false
                        });
                    break;
                case 2:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectAutoSaveContactHistory,
                            Message = "Correct date issues for saved auto contact history",
                            Database = "Cdr",
                            Table = "ContactMoment",
                            Status = false
                        });
                    break;
                case 3:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectPhoneNumberRecognition,
                            Message = "Correct data phone number recognition",
                            Database = "Cdr",
                            Table = "CallerId",
                            Status = false
                        });
                    break;
                case 4:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectRequiredCallbackDateTask,
                            Message = "Correct required callbackdate for auto saved contact history against handled task",
                            Database = "Cdr",
                            Table = "Task",
                            Status = false
                        });
                    break;
                case 5:
                    list.Add(
                         new DataCorrectionCheck()
                         {
                             Area = DataCorrectionArea.CorrectNameProductFAQ,
                             Message = "Correct Products and FAQs data",
                             Database = "Report",
                             Table = "Report_Product/Report_Faq",
                             Status = false
                         });
                    break;
                case 6:
                    list.Add(
                         new DataCorrectionCheck()
                         {
                             Area = DataCorrectionArea.CorrectManualLinkUnlink,
                             Message = "Correct Manual Link/Unlink data",
                             Database = "Native",
                             Table = "EntityLink/EntityLinkDetail",
                             Status = false
                         });
                    break;
                case 7: 
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectMessageNotification,
                            Message = "Correct Message Notification",
                            Database = "Cdr",
                            Table = "NotificationMessage",
                            Status = false
                        });
                    break;
                case 8:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.ConvertQuickLinkToLink,
                            Message = "Convert Quick Link into Links",
                            Database = "Native/Cdr",
                            Table = "ApplicationSettings/Link",
                            Status = false
                        });
                    break;
                case 9:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.ConvertQuestionAnswerToXml,
                            Message = "Convert text Question/Answser into Xml Question/Answer",
                            Database = "Native",
                            Table = "ConfigurationVariable",
                            Status = false
                        });
                    break;
                case 10:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectPropertyFQDN,
                            Message = "Correct property FQDN like PHONENUBMERS to PHONENUMBER",
                            Database = "Native/Cdr",
                            Table = "ApplicationSettings/ExternalProperty",
                            Status = false
                        });
                    break;
                case 11:
                    list.Add(
                        new DataCorrectionCheck()
                        {
                            Area = DataCorrectionArea.CorrectThemeImagePath,
                            Message = "Correct theme page image path (images/theme to assets/images/theme)",
                            Database = "Cdr",
                            Table = "Theme",
                            Status = false
                        });
                    break;
            }

            return list;
        }

        /// <summary>
        /// Fixes come from the results kept by the last Check Data, so the dialog count equals the
        /// number of Failed areas. Choosing No leaves every control as it was.
        /// </summary>
        private void btnFixData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("There are {0} invalid data area found" + System.Environment.NewLine + "Do you want to fix the same?", _dataCorrectionCheckResultList.Count), "Data Correction Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.VisibleStatusInfo(true);
                this.btnCheckData.Enabled = false;
                this.btnFixData.Enabled = false;
                this.DataCorrectionHelper_UpdatedLog("INFO", "Fixing all invalid data in table(s)....");

                this.pgbStatusBarData.Maximum = _dataCorrectionCheckResultList.Count;
                this.pgbStatusBarData.Value = 0;

                // The date range is read again from the pickers, so it follows any change made to
                // them after the check.
                using (DataCorrectionHelper dataCorrectionHelper = new DataCorrectionHelper(this.dtpStartDate.Value, this.dtpEndDate.Value))
                {
                    // subscribe for logging events
                    dataCorrectionHelper.UpdatedLog += new DataCorrectionHelper.UpdateLog(DataCorrectionHelper_UpdatedLog);

                    foreach (DataCorrectionCheckResult checkResult in _dataCorrectionCheckResultList)
                    {
                        this.lblStatusData.Text = checkResult.Area.ToString();
                        try
                        {
                            // The find and replace texts are passed for every area, not only for
                            // the theme-path operation.
                            dataCorrectionHelper.FixData(checkResult, this.txtCondition.Text, this.txtReplace.Text);
                        }
                        catch (Exception ex)
                        {
                            // An exception from one area is shown in a dialog and the loop goes on
                            // to the next, so the progress bar still reaches Maximum.
                            MessageBox.Show(ex.Message);
                        }

                        this.pgbStatusBarData.Value++;
                    }
                }

                // Fix Data stays disabled afterwards and the result list is kept. Only a new Check
                // Data can rebuild the list and enable it again.
                this.btnCheckData.Enabled = true;
                this.VisibleStatusInfo(false);
                this.lblStatusData.Visible = true;
                this.DataCorrectionHelper_UpdatedLog("INFO", "Successfully updated invalid data!!!");
            }
        }

        /// <summary>
        /// Helper log events and the form's own messages both end up here. A call with ("INFO",
        /// "x") adds the line "INFO &gt;&gt; x" to the log box.
        /// </summary>
        private void DataCorrectionHelper_UpdatedLog(string logType, string logInfo)
        {
            this.txbLogs.Text += logType + " >> " + logInfo + Environment.NewLine;
            // Only INFO entries also replace the status label text. Other log types are written to
            // the box alone.
            if (logType == "INFO")
            {
                this.lblStatusData.Text = logInfo;
            }

            // The work runs on the UI thread, so DoEvents is what lets the log box and label
            // repaint while a long check or fix is still going.
            Application.DoEvents();
        }

        private void cbxOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 11 is the theme image path operation, the only one that shows the find/replace
            // boxes. Their designer defaults hold that operation's old and new path prefixes.
            bool visibleReplace = this.cbxOperation.SelectedIndex == 11;

            this.lblCondition.Visible = visibleReplace;
            this.txtCondition.Visible = visibleReplace;
            this.lblReplace.Visible = visibleReplace;
            this.txtReplace.Visible = visibleReplace;
        }
    }
}
