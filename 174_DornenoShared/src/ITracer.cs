/*
 * Defines a leveled tracing contract. Every severity (Debug, Info, Warn, Error, Fatal) and every
 * activity kind (Start, Stop, Trace) takes a plain message, a composite format string with
 * arguments, or an arbitrary object. Time returns a StopwatchTracer for timing a block of work,
 * and Flush pushes out buffered output.
 */
using System.Diagnostics;

namespace Dorneno.Shared
{
    public interface ITracer
    {
        void Debug(string message);

        void Debug(string format, params object[] args);

        void Debug(object data);

        void Info(string message);

        void Info(string format, params object[] args);

        void Info(object data);

        void Warn(string message);

        void Warn(string format, params object[] args);

        void Warn(object data);

        void Error(string message);

        void Error(string format, params object[] args);

        void Error(object data);

        void Fatal(string message);

        void Fatal(string format, params object[] args);

        void Fatal(object data);

        void Start(string message = null);

        void Start(string format, params object[] args);

        void Start(object data);

        void Stop(string message = null);

        void Stop(string format, params object[] args);

        void Stop(object data);

        void Trace(string message);

        void Trace(string format, params object[] args);

        void Trace(object data);

        /// <summary>
        /// In TraceSourceTracer, the returned StopwatchTracer is started at once by
        /// StopwatchTracer.StartNew, with that tracer as its output.
        /// </summary>
        StopwatchTracer Time(string name = null);

        StopwatchTracer Time(string format, params object[] args);

        void Flush();
    }
}
