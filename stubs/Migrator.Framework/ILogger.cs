// Stand-in for Migrator.Framework (Migrator.NET), which is not served here: the provider traces each statement and warns on each failure through this logger.
using System;

namespace Migrator.Framework
{
    public interface ILogger
    {
        /// <summary>Called with each statement before it runs.</summary>
        void Trace(string format, params object[] args);

        /// <summary>Called with the error when a statement fails.</summary>
        void Warn(string format, params object[] args);

        void Exception(string message, Exception ex);
    }
}
