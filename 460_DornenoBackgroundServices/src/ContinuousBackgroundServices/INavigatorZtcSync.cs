namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using System;
    using System.Diagnostics;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Ztc.D5SyncCore;

    /// <summary>
    /// Synchronizes the case type catalogue with Zaaktypen.nl of Vereniging Nederlandse Gemeenten (VNG).
    /// </summary>
    public class INavigatorZtcSync : DornenoContinuousBackgroundProcess
    {
        public INavigatorZtcSync()
            : base()
        {
        }

        /// <summary>
        /// Returns the unique name of the DornenoContinuousBackgroundProcess subclass
        /// </summary>
        public override string GetName()
        {
            return "INAVSYNC";
        }

        /// <summary>
        /// Optional displayname for the activity of the background process.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "I-Navigator Zaaktypen.nl Synchronisation";
            }
        }

        /// <summary>
        /// Initialize run time variables
        /// </summary>
        public override void Initialize()
        {
            // The sync is added only when a URL is configured. An interval of zero hours gives a
            // zero interval.
            CanAddService = Application.Config.ZtcVhicUrl.Length > 0;
            Interval = Application.Config.ZtcVhicSyncInterval * 60;  // config keeps it in hours
        }

        /// <summary>
        /// Perform the work for the background process
        /// </summary>
        /// <remarks>Overall the work should execute within <a href="#IntervalElapsed">IntervalElapsed</a> seconds.</remarks>
        public override void Work()
        {
            try
            {
                // Get next schedulded run
                DateTime dtNext = GetNextRun(Application);

                // If DateTime.MinValue is returned the interval is 0
                // No next run is scheduled then
                // Also, if the next run has not been scheduled yet, it will also be DateTime.MinValue.
                // If the next run is not DateTime.MinValue and DateTime.Now is later than the next run; execute
                if ((dtNext != DateTime.MinValue) && (DateTime.Now < dtNext))
                {
                    //*** At least one hour to go until the next scheduled run?
                    // Skip this iteration if there is more than one hour to go. 
                    if (dtNext.Subtract(DateTime.Now).TotalHours > 1)
                    {
                        Trace.WriteLine("Next run scheduled for " + dtNext.ToShortTimeString() + "; skip this iteration");

                        return; 
                    }
                }

                INavigatorCaseTypeSync bsz = new INavigatorCaseTypeSync(App);

                // Processes the I-Navigator Case types.
                // This will fetch the case types from Zaaktypen.nl and synchronize them with the Zaak & Zaaktype catalogus.
                bsz.ProcessINavigatorCaseTypes();
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Retrieve next scheduled run
        /// </summary>
        /// <returns>Date of next schedulded run, or DateTime.MinValue if following the interval config setting or when no next run has been scheduled yet.</returns>
        /// <param name="app">Dorneno Dorneno.DornenoApp.App</param>
        private DateTime GetNextRun(App app)
        {
            Int32 iInterval;

            try
            {
                // Retrieve execution interval from configuration
                // This is stated in hours
                iInterval = app.Config.ZtcVhicSyncInterval;

                // Check if url is specified and interval is set to at least one hour.
                if ((iInterval > 0) && (app.Config.ZtcVhicUrl.Length > 0))
                {
                    // Retrieve last run date from globals-table to use as basis for calculation of next run date.
                    DateTime lastRun = DornenoGlobal.TimestampToDate(app.Config.GetGlobalVar("ZtcVhicLastSyncTime", true));

                    // Or return DateTime.MinValue if no run was executed earlier
                    if (lastRun == DateTime.MinValue) { return lastRun; }

                    // Return the last run plus the interval to get the next schedulded run
                    return lastRun.AddHours(iInterval);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            // No next run scheduled.
            return DateTime.MinValue;
        }
    }
}
