using Elastic.Apm.Api;
using log4net.Appender;
using log4net.Core;

namespace Dorneno.Integrations.Apm
{
    using log4net;

    /// <summary>
    /// log4net custom appender for APM messages (not tested yet) - see log4net AdoNetAppender for components
    /// </summary>
    public class DornenoApmExceptionAppender : AppenderSkeleton
    {
        /// <summary>
        /// Only events carrying an exception are forwarded, into whichever transaction is current
        /// on the logging thread.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            if (loggingEvent.ExceptionObject == null)
                return;

            // Check if a transaction has been configured in the agent.
            if (!Agent.AgentConfigured)
                return;

            // Keeps logging calls from ever failing because of APM.
            try {
                Transaction.RecordExceptionForCurrentOperation(loggingEvent.ExceptionObject);
        } catch {
                // Telemetry tracking should never fail
            }
        }
    }
}
