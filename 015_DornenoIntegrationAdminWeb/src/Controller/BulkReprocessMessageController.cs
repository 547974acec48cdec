/*
 * Starts bulk reprocessing of failed messages and publishes its progress. A client first fetches a
 * token from GetToken, then posts a ReprocessFailureMessage carrying that token. A
 * BulkReprocessMessageService is built for the token, its progress event is wired to
 * ProgressChanged, and the run is started. ProgressChanged turns each event into elapsed and
 * estimated remaining time, serializes that to JSON and stores it through ProgressService under
 * the same token, so the token links a run to its progress.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;
using Dorneno.Integrations.Admin.Services;
using log4net;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class BulkReprocessMessageController: BaseController
    {
        private static ILog logger = LogManager.GetLogger(typeof(BulkReprocessMessageController));
        private ConfigurationService configurationService;
        private ProgressService progressService;

        public BulkReprocessMessageController() : base()
        {
            configurationService = new ConfigurationService(this.Context);
            progressService = new ProgressService(this.Context);
        }

        [HttpGet,Route("api/bulkreprocessmessage/token")]
        public string GetToken()
        {
            var token = string.Empty;
            try
            {
                // Format "N" gives 32 hex digits without hyphens, and each call produces a fresh
                // value.
                token = Guid.NewGuid().ToString("N");
                
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return token;
        }

        private BulkReprocessMessageService InitializeBulkReprocessMessageService(string token)
        {
            var bulkReprocessMessageService = new BulkReprocessMessageService(this.Context, token);
            return bulkReprocessMessageService;
        }

        [HttpPost, Route("api/bulkreprocessmessage/ReprocessFailureMessage/")]
        public IHttpActionResult ReprocessFailureMessage(ReprocessFailureMessage reprocessFailure)
        {
            try
            {
                // A blank InstanceId, a null body or a null FailSessionIds list all end in the
                // catch block and a 500.
                if(string.IsNullOrEmpty(reprocessFailure.InstanceId))
                    throw new Exception("InstanceId is blank.");

                BulkReprocessMessageService bulkReprocessMessageService;
                bulkReprocessMessageService = InitializeBulkReprocessMessageService(reprocessFailure.Token);


                // An empty session list returns 500 without starting any reprocessing.
                if (reprocessFailure.FailSessionIds.Count > 0)
                {
                    //Add event handler to subscribe to the progress
                    bulkReprocessMessageService.OnBulkReprocessMessageProgressChanged += args => { ProgressChanged(reprocessFailure.Token,args); };

                    //Start the reprocessing of the failed messages
                    bulkReprocessMessageService.ExecuteReprocessFailureMessage(reprocessFailure);
                }
                else return InternalServerError();

                return Ok();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        private void ProgressChanged(string token, ProgressEventArgs args)
        {
            var timeSpan = System.DateTime.Now.Subtract(args.StartTime);
            var estimatedTimeRemaining = new TimeSpan(0);
            var percentageProgressed = 0;
            // Failed records count toward progress, so the rate below covers every record handled
            // so far.
            var processedRecords = args.RecordsProcessed + args.FailedRecords;
            if (processedRecords != 0)
            {

                // The estimate assumes a constant rate. With 100 s elapsed, 40 processed plus 10
                // failed and 200 total, each record took 2 s and 150 remain, so 300 s are left.
                // Integer division of ticks drops any remainder, and with zero records done the
                // division is skipped and the estimate stays zero.
                var ticksNeededPerRecord = timeSpan.Ticks / processedRecords;
                var remainingRecords = args.TotalRecords - processedRecords;
                estimatedTimeRemaining = TimeSpan.FromTicks(remainingRecords * ticksNeededPerRecord);
            }

            // TimeRunning and TimeLeft are rebuilt from days, hours, minutes and seconds, which
            // drops fractions of a second before serialization.
            var eventArgs = new CleanUpProgressEventArgs()
            {
                ActionType = args.ActionType,
                RecordsProcessed = args.RecordsProcessed,
                TotalRecords = args.TotalRecords,
                FailedRecords = args.FailedRecords,
                TimeRunning = new TimeSpan(timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds),
                TimeLeft = new TimeSpan(estimatedTimeRemaining.Days, estimatedTimeRemaining.Hours, estimatedTimeRemaining.Minutes, estimatedTimeRemaining.Seconds),
                Message = args.Message,
                Status = args.Status,
                ErrorOccurred = args.ErrorOccurred,
                ActualRecordsCount = args.ActualRecordsCount
            };

            var progress = JsonConvert.SerializeObject(eventArgs);
            if (!string.IsNullOrEmpty(progress))
                progressService.SetProgress(progress, percentageProgressed, token, true);
        }
    }
}
