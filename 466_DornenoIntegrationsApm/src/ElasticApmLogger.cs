/*
 * Adapts the agent's IApmLogger interface onto log4net, passing only Warning, Error and Critical
 * entries and writing each one at log4net's Error level.
 */
using Elastic.Apm.Logging;
using log4net;
using System;

namespace Dorneno.Integrations.Apm
{
    /// <summary>
    /// wrap APM agent's log4net logger for our purposes
    /// </summary>
    class ElasticApmLogger : IApmLogger
    {
        internal static bool Profiling { get { return false; } }

        public bool IsEnabled(LogLevel level)
        {
            return level == LogLevel.Error || level == LogLevel.Critical || level == LogLevel.Warning || Profiling ;
        }

        public void Log<TState>(LogLevel level, TState state, Exception e, Func<TState, Exception, string> formatter)
        {
            try
            {
                if (!IsEnabled(level))
                    return;

                // remove noise in log files
                if (e != null)
                {
                    // An exception carrying exactly this message is dropped along with its
                    // formatted text.
                    if (e.Message == "Insufficient system resources exist to complete the requested service. (Exception from HRESULT: 0x800705AA)")
                        return;

                    logger.Error(e);
                }
                // When an exception is present, it is logged first and the formatter's text
                // follows as a separate entry. A failure here goes to the console rather than back
                // into the agent.
                logger.Error(formatter(state, e));
            }
            catch (Exception x)
            {
                Console.WriteLine(x);
            }
        }

        readonly ILog logger = LogManager.GetLogger(typeof(ElasticApmLogger));
    }
}
