using System;
using System.Diagnostics;
using System.Collections.Generic;

// carries actual implementation details for the ScheduledBackground jobs
using Dorneno.ML.LogCheck;
using Dorneno.ML.LogCheck.Common;
using Dorneno.ML.LogCheck.DORRITIA;
using Dorneno.EvdaBex;
using Dorneno.BackgroundServices;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    /// <summary>
    /// Class that triggers regular processes of log monitoring.
    /// </summary>
    public class AuditLogMonitor : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Keep between settings in multiple work cycles.
        /// </summary>
        private bool bConfigDone = false;
        private string m_sEmailTemplatesDirectory = null;

        /// <summary>
        /// Returns the constant name of this background task.
        /// </summary>
        public override string GetName()
        {
            return "AUDITLOGMONITOR";
        }

        /// <summary>
        /// Returns a human-friendly name for the service
        /// </summary>
        public override string DisplayName { get { return "Audit Log Monitor"; } }

        /// <summary>
        /// Configures the background process and sets its recurring interval.
        /// </summary>
        public override void Initialize()
        {
            this.CanAddService = this.Application.Config.ALMIsLicensed;
            this.Interval = 15; // minutes
        }

        /// <summary>
        /// Stops the parent class from running, may perform additional cleanup if it is handled here
        /// </summary>
        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }

        /// <summary>
        /// The function is called asynchronously every so often (based on Interval)
        /// so it checks whether there is anything to be done here and acts accordingly
        /// </summary>
        public override void Work()
        {
            if (this.Application.Config.ALMIsLicensed)
            {
                // Setup runs once per process, but on every cycle for a shared online service.
                if (!this.bConfigDone || this.SharedDornenoOnlineService)
                {
                    this.bConfigDone = true;

                    using (Config cfg = new Config(this.Application))
                    {
                        if (!cfg.CreateAggregateTable())
                        {
                            Trace.WriteLine("Failed to create AUDIT_AGGREGATE database table", "WARNING");
                            // Returning leaves bConfigDone true, so on a non-shared service setup
                            // is not retried and collectors run on later cycles.
                            return;
                        }

                        this.m_sEmailTemplatesDirectory = cfg.InstallEmailTemplates();
                        if (this.m_sEmailTemplatesDirectory == null)
                        {
                            Trace.WriteLine("Could not install e-mail templates", "WARNING");
                            return;
                        }
                    }
                }

                using (Scheduler s = new Scheduler(this.Application))
                {
                    DateTime dtLastRun = DateTime.MinValue;

                    // ShouldRun also outputs the last run time; only the long-term collector uses
                    // it.
                    if (s.ShouldRun(Scheduler.ScheduledTask.LongTermDataCollector, out dtLastRun))
                    {
                        this.RunLongTermCollector(s, dtLastRun);
                    }

                    if (s.ShouldRun(Scheduler.ScheduledTask.ShortTermDataCollector, out dtLastRun))
                    {
                        this.RunShortTermCollector(s);
                    }

                    if (s.ShouldRun(Scheduler.ScheduledTask.EmailBuilder, out dtLastRun))
                    {
                        this.RunEmailBuilder(s);
                    }
                }
            }
        }

        private void RunEmailBuilder(Scheduler s)
        {
            // Progress 0 marks start and -1 marks end; an exception in between leaves the task
            // shown as started.
            s.IndicateProgress(Scheduler.ScheduledTask.EmailBuilder, 0);

            //
            // --- Create warning report based on log files ---
            //
            using (EmailBuilderDORRITIA eBuilder = new EmailBuilderDORRITIA(this.Application, s))
            {
                // Generate email body from all combined warnings (if any).
                //
                string stxt = eBuilder.CombineAllWarnings();

                if (!string.IsNullOrEmpty(stxt))
                {
                    // Report combined warnings to the decoscma.log
                    //
                    Trace.WriteLine(stxt);

                    // Report combined warnings to the relevant recipients through email
                    //
                    if (!string.IsNullOrEmpty(eBuilder.Recipients))
                    {
                        eBuilder.SendEmail(stxt);
                    }
                }

                // So when nothing is send we still need to update this value!
                this.Application.Config.ALMEmailSchedule.CompleteScheduledMailing();
            }

            s.IndicateProgress(Scheduler.ScheduledTask.EmailBuilder, -1);
        }

        private void RunLongTermCollector(Scheduler s, DateTime dtLastRun)
        {
            // Extra guard: long-term aggregation runs at most once per seven days, whatever the
            // scheduler says.
            if (dtLastRun < DateTime.Now.AddDays(-7))
            {
                s.IndicateProgress(Scheduler.ScheduledTask.LongTermDataCollector, 0);

                using (LongTermDataCollectorDORRITIA ltdc = new LongTermDataCollectorDORRITIA(this.Application, s))
                {
                    // aggregate audit records into databse table
                    //
                    int nThreshold = ltdc.Threshold;
                    // These aggregates feed the threshold computation, which uses the collector's
                    // own threshold setting.
                    Dictionary<string, Dictionary<string, int[]>> dResults = ltdc.AggregateAuditRecords();

                    // calculate score for each audit status based on the aggregate distribution
                    //
                    List<ThresholdRecord> lThresholds =
                        new DistributionComputer(nThreshold).ComputeThresholds(dResults);

                    // write summary to database
                    //
                    ltdc.WriteAggregateTable(lThresholds);
                }

                s.IndicateProgress(Scheduler.ScheduledTask.LongTermDataCollector, -1);
            }
        }

        private void RunShortTermCollector(Scheduler s)
        {
            s.IndicateProgress(Scheduler.ScheduledTask.ShortTermDataCollector, 0);

            //
            // --- Create error input file based on audit table ---
            //

            using (ShortTermDataCollectorDORRITIA std = new ShortTermDataCollectorDORRITIA(this.Application, s))
            {
                std.GenerateReports();
            }

            s.IndicateProgress(Scheduler.ScheduledTask.ShortTermDataCollector, -1);
        }


        /// <summary>
        /// Cleans up any allocated resources.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // call base class dispose
                base.Dispose();
            }
            catch
            {
                // empty catch
            }
        }

    } // end of class AuditLogMonitor
    
} // end of namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
