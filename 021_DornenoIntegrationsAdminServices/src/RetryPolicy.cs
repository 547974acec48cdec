using log4net;
using System;
using System.Data.SqlClient;
using System.Threading;

namespace Dorneno.Integrations.Admin.Services
{
    public static class RetryPolicy
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ItemCleanupService));

        public static void ExecuteAction(Action action, int maxRetries, int delayMilliseconds = 1000)
        {
            int retryCount = 0;
            do
            {
                try
                {
                    action.Invoke();
                    break; // Success, break out of the loop
                }
                catch (SqlException ex) when (IsTransientError(ex))
                {
                    retryCount++;
                    if (retryCount >= maxRetries)
                    {
                        logger.Error($"Action failed after {retryCount} retries: {ex.Message}");
                        throw; // Failed after max retries
                    }
                    Thread.Sleep(delayMilliseconds); // Wait before retrying
                }
            }
            while (retryCount < maxRetries);
        }

        private static bool IsTransientError(SqlException ex)
        {
            // Check if the exception is a transient error by inspecting the error number
            // Deadlock victim (1205) and lock request timed out (1222)
            return ex.Number == 1205 || ex.Number == 1222 || ex.Number == -2;
        }
    }
}
