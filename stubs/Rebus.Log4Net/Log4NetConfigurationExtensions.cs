// Stand-in for Rebus.Log4Net, which is not served here: Rebus's log lines go through log4net.
using System;
using Rebus.Log4Net;

namespace Rebus.Config
{
    public static class Log4NetConfigurationExtensions
    {
        public static void Log4Net(this RebusLoggingConfigurer configurer)
        {
            configurer.Use(new Log4NetLoggerFactory());
        }
    }
}

namespace Rebus.Log4Net
{
    public class Log4NetLoggerFactory : Rebus.Logging.AbstractRebusLoggerFactory
    {
        protected override Rebus.Logging.ILog GetLogger(Type type)
        {
            return new Log4NetLogger(this, log4net.LogManager.GetLogger(type));
        }

        class Log4NetLogger : Rebus.Logging.ILog
        {
            readonly Log4NetLoggerFactory _factory;
            readonly log4net.ILog _log;

            public Log4NetLogger(Log4NetLoggerFactory factory, log4net.ILog log)
            {
                _factory = factory;
                _log = log;
            }

            public void Debug(string message, params object[] objs)
            {
                if (_log.IsDebugEnabled) _log.Debug(_factory.RenderString(message, objs));
            }

            public void Info(string message, params object[] objs)
            {
                if (_log.IsInfoEnabled) _log.Info(_factory.RenderString(message, objs));
            }

            public void Warn(string message, params object[] objs)
            {
                _log.Warn(_factory.RenderString(message, objs));
            }

            public void Warn(Exception exception, string message, params object[] objs)
            {
                _log.Warn(_factory.RenderString(message, objs), exception);
            }

            public void Error(string message, params object[] objs)
            {
                _log.Error(_factory.RenderString(message, objs));
            }

            public void Error(Exception exception, string message, params object[] objs)
            {
                _log.Error(_factory.RenderString(message, objs), exception);
            }
        }
    }
}
