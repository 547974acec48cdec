/*
 * Stores and reads two kinds of records keyed by a process id. IntegrationAudit rows track an
 * installation's status and remark from start to end, and Progress rows hold a message and a
 * percentage for any long-running activity. StartInstallationAudit creates the audit as
 * NotStarted, and UpdateInstallationStatus and EndInstallationAudit change it later. GetProgress
 * combines the newest Progress row with the audit's status and remark. SetProgress either adds a
 * new Progress row or, with overwrite, updates an existing one.
 */
using System;
using System.Linq;
using Dorneno.Integrations.Admin.Models;
using log4net;
using Dorneno.Integrations.Admin.Utility;
namespace Dorneno.Integrations.Admin.Services
{
    public class ProgressService : ServiceBase
    {
        private static readonly ILog logger =
        log4net.LogManager.GetLogger(typeof(ProgressService));
        public ProgressService(ServiceContext context) : base(context) { }
        public Models.Progress GetProgress(string processId)
        {
            // Audit rows and progress rows share the same process id, which is what lets the
            // audit's status be merged into the progress result.
            var progress = IntegrationAudit.GetAll().Where(p => p.ProcessId == processId).FirstOrDefault();
            // The timestamp is a fixed-width yyyyMMddHHmmssffff string, so sorting the strings in
            // descending order puts the newest row first.
            var result = Progress.GetAll().Where(p => p.ProcessId == processId).OrderByDescending(p => p.timestamp).FirstOrDefault();
            if (result != null)
            {
                if (progress != null)
                {
                    // The audit's status and remark are copied onto the returned progress object.
                    // When no progress row exists, null is returned even if an audit exists.
                    result.Status = progress.Status;
                    result.Remark = progress.Remark;
                }
            }
            return result;
        }
        #region Installation Status
        public void StartInstallationAudit(string processId, String action)
        {
            // A new audit always starts as NotStarted, and its Timestamp uses the current
            // culture's default date format rather than the fixed format used for Progress.
            IntegrationAudit audit = new IntegrationAudit
            {
                ProcessId = processId,
                Action = action,
                Status = "NotStarted",
                Timestamp = DateTime.Now.ToString()
            };
            IntegrationAudit.Add(audit);
        }
        public void UpdateInstallationStatus(string processId, string status, string remark = null)
        {
            // An unknown process id gives a null audit, which the private overload ignores.
            Models.IntegrationAudit audit = IntegrationAudit.Get(processId);
            UpdateInstallationStatus(audit, status, remark);
        }
        public void EndInstallationAudit(string processId, bool success, string remark = null)
        {
            String status = success ? "Success" : "Failed";
            Models.IntegrationAudit audit = IntegrationAudit.Get(processId);
            if (audit != null)
            {
                if (!success && string.IsNullOrEmpty(remark))
                    remark = string.Format("{0} Failed : Please check the log file for error details.", audit.Action);
                UpdateInstallationStatus(audit, status, remark);
            }
        }
        private void UpdateInstallationStatus(Models.IntegrationAudit audit, string status, string remark)
        {
            if (audit != null)
            {
                audit.Status = status;
                audit.Timestamp = DateTime.Now.ToString();
                // A null remark keeps the earlier remark, so updating only the status does not
                // clear it.
                if (remark != null)
                    audit.Remark = remark;
                logger.DebugFormat(
                "Installation status updated. [ProcessId='{0}' Status='{1}' Remark='{2}']", audit.ProcessId, audit.Status, audit.Remark);
                // Audit rows are saved by their process id.
                IntegrationAudit.Edit(audit,audit.ProcessId);
            }
        }
        #endregion
        /// <summary>
        /// Set progress status and progress percentage of any process.
        /// </summary>
        /// <param name="status">descriptive text showing current status of the activity</param>
        /// <param name="percentage">percentage should be between 0 to 100</param>
        /// <param name="token">unique token ID for status showing current status of the activity</param>
        public void SetProgress(string status, int percentage, string token, bool overwrite = false)
        {
            logger.InfoFormat("Progress: Status='{0}' Progress='{1}' Token='{2}'", status, percentage, token);
            Progress progress = null;
            // Only with overwrite is an existing row reused, and then its message, percentage
            // and timestamp change. Otherwise a new row is always
            // added.
            if (overwrite) progress = Progress.GetAll().Where(p => p.ProcessId == token).FirstOrDefault();

            // The reused row is the first one with this token, which is not necessarily the
            // newest. If overwrite finds no row, a new row is created here with a new GUID as its
            // ID.
            if (progress == null)
            {
                progress = new Progress();
                progress.ID = System.Guid.NewGuid().ToString();
                progress.ProcessId = token;
                progress.ProgressPercentage = percentage;
                progress.Message = status;
                // GetProgress sorts on this fixed-width format to find the latest row.
                progress.timestamp= DateTime.Now.ToString("yyyyMMddHHmmssffff");
                Progress.Add(progress);
            }
            else
            {
                progress.Message = status;
                progress.ProgressPercentage = percentage;
                progress.timestamp = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                // Progress rows are saved by their own ID, whereas audit rows are saved by process
                // id.
                Progress.Edit(progress,progress.ID);
            }
        }
        public bool DeleteProgress(string processId)
        {
            logger.DebugFormat("Deleting record for processId:'{0}'", processId);
            bool result = false;
            Progress progress = Progress.GetAll().Where(p => p.ProcessId == processId).FirstOrDefault();
            // Only the first matching row is removed, and with no match the result stays false.
            if (progress != null)
                result = Progress.Delete(progress);

            logger.Debug("Successfully deleted record.");
            return result;
        }
    }
}
