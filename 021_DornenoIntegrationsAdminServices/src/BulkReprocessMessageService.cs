/*
 * Reprocesses a batch of failed message sessions one at a time and raises a progress event after
 * each attempt. Aborting works through a static event that every instance joins in its
 * constructor: Stop(token) raises it, and only an instance whose token matches sets its abort
 * flag. After that flag is set, the loop stops before the next session, and every later progress
 * report is marked Aborted, including the final one. Dispose leaves the static event, which
 * otherwise keeps the instance referenced.
 */
using Dorneno.Integrations.Admin.Dtos.Events;
using Dorneno.Integrations.Admin.Models;
using System;
using System.Linq;
using log4net;
using Newtonsoft.Json;
using Dorneno.Integrations.Admin.Dtos;

namespace Dorneno.Integrations.Admin.Services
{
    public class BulkReprocessMessageService : ServiceBase, IBulkReprocessMessageService, IDisposable
    {
        #region Delegates

        private delegate void AbortHandler(string token);

        /// <summary>
        /// Static, so a single Stop call reaches every subscribed instance whichever object started
        /// the batch.
        /// </summary>
        private static event AbortHandler OnAbort;

        #endregion

        #region Events

        public event BulkReprocessMessageProgressHandler OnBulkReprocessMessageProgressChanged;

        #endregion

        #region Fields

        private string serviceToken;

        /// <summary>
        /// Set only by StopExecution; read before each session and each time progress is raised.
        /// </summary>
        private bool abortRequest;

        private IResponseHandler responseHandler;

        #region Logging

        static readonly ILog logger = LogManager.GetLogger(typeof(BulkReprocessMessageService));

        #endregion

        #endregion

        #region Properties

        internal IResponseHandler ResponseHandler
        {
            get
            {
                // Created on first access unless a handler was assigned earlier.
                return this.responseHandler ?? (this.responseHandler = new ResponseHandler());
            }
            set
            {
                this.responseHandler = value;
            }
        }

        #endregion

        #region Constructors

        public BulkReprocessMessageService(ServiceContext context, string token) : this(new CleanUpBusProvider(), context, token) { }

        public BulkReprocessMessageService(ICleanUpBusProvider busProvider, ServiceContext context, string token) : base(context)
        {
            this.serviceToken = token;

            OnAbort += StopExecution;
        }

        #endregion

        #region Events Methods
        public static void Stop(string token)
        {
            try
            {
                // With no instance subscribed the call does nothing.
                OnAbort?.Invoke(token);
            }
            catch (Exception wsException)
            {
                logger.ErrorFormat("Could not stop execution. {0}", wsException);
            }
        }
        private void StopExecution(string token)
        {
            if (this.serviceToken.Equals(token))
                this.abortRequest = true;
        }

        private void ProgressChanged(ProgressEventArgs e)
        {
            // An abort overrides the status the caller passed, so a Completed report sent after an
            // abort arrives as Aborted.
            if (abortRequest)
                e.Status = ProgressStatus.Aborted.ToString();

            this.OnBulkReprocessMessageProgressChanged?.Invoke(e);
        }

        #endregion

        public void ExecuteReprocessFailureMessage(ReprocessFailureMessage reprocessFailure)
        {
            var startTime = DateTime.Now;
            var count = 0;
            var countFailed = 0;
            var isAnyError = false;

            var instance = GetIntegration(reprocessFailure.InstanceId, false, true);
            // The first report has zero processed, so listeners learn the total before any work
            // starts.
            ProgressChanged(new ProgressEventArgs(count, reprocessFailure.FailSessionIds.Count, ProgressAction.ReprocessFailure, startTime, ProgressStatus.InProgress, countFailed, null, isAnyError, 0));
            // The batch uses its own ServiceContext for the message manager, disposed when the
            // loop ends.
            using (ServiceContext dbContext = new ServiceContext())
            {
                MessageManagerService messageManager = new MessageManagerService(dbContext);
                foreach (var sessionId in reprocessFailure.FailSessionIds)
                {
                    // Checked before each session, so a session already being reprocessed finishes
                    // before the abort takes effect.
                    if (abortRequest)
                    {
                        break;
                    }
                    var isSuccess = messageManager.ReprocessMessage(sessionId.ToString());
                    if (isSuccess)
                    {
                        count++;
                        ProgressChanged(new ProgressEventArgs(count, reprocessFailure.FailSessionIds.Count, ProgressAction.ReprocessFailure, startTime, ProgressStatus.InProgress, countFailed, null, isAnyError, 0));
                    }
                    else
                    {
                        // A false result counts as a failure and marks the batch as having errors,
                        // but the loop continues with the next session.
                        countFailed++;
                        isAnyError = true;
                        ProgressChanged(new ProgressEventArgs(count, reprocessFailure.FailSessionIds.Count, ProgressAction.ReprocessFailure, startTime, ProgressStatus.InProgress, countFailed, null, isAnyError, 0));
                    }
                }
            }
            // Sent whether the loop finished or was aborted; for example, 10 sessions with 7
            // successes and 2 failures before an abort report count 7, failed 2 and status
            // Aborted.
            ProgressChanged(new ProgressEventArgs(count, reprocessFailure.FailSessionIds.Count, ProgressAction.ReprocessFailure, startTime, ProgressStatus.Completed, countFailed, null, isAnyError, 0));


        }

        public void Dispose()
        {
            OnAbort -= StopExecution;
        }
    }
}
