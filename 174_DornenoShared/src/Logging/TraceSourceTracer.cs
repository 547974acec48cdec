/*
 * Adapts ITracer onto a System.Diagnostics TraceSource. Debug maps to Verbose, Info to
 * Information, Warn to Warning, Error to Error and Fatal to Critical. Start and Stop map to the
 * matching activity types, and Trace maps to Transfer. The source is built on the first read of
 * BaseSource, which also subscribes to Tracer.ConfigurationChanged so the source is rebuilt when
 * the configuration changes. Building the source replaces its "Default" listener with the global
 * Trace listeners and raises an unconfigured switch to Information. Configuration failures are
 * reported through Tracer.Log and stored in Tracer.Exception rather than thrown.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Configuration;
using System;

namespace Dorneno.Shared.Logging
{
    public class TraceSourceTracer : ITracer
    {
        /// <summary>
        /// Source name used when no name, or an empty name, is given.
        /// </summary>
        private const string _defaultSource = "Dorneno";
        private readonly string _name;
        // Lazily initialized trace source
        private TraceSource _traceSource = null;

        public TraceSourceTracer()
            : this(_defaultSource)
        {
        }

        public TraceSourceTracer(string name)
        {
            _name = name;
            // A null or empty name falls back to "Dorneno".
            if (String.IsNullOrEmpty(_name))
                _name = _defaultSource;
        }

        /// <summary>
        /// Wraps an existing source unchanged. When it is non-null, BaseSource never runs
        /// InitializeTraceSource and never subscribes to ConfigurationChanged, so this source is
        /// not rebuilt on a configuration change.
        /// </summary>
        public TraceSourceTracer(TraceSource traceSource)
        {
            _traceSource = traceSource;
        }

        public TraceSource BaseSource
        {
            get
            {
                // The subscription happens only here, on the first build. Later rebuilds in
                // Tracer_ConfigurationChanged assign _traceSource without subscribing again, so
                // the handler is attached once per instance.
                if (_traceSource == null)
                {
                    _traceSource = InitializeTraceSource();
                    Tracer.ConfigurationChanged += this.Tracer_ConfigurationChanged;
                }
                return _traceSource;
            }
        }

        /// <summary>
        /// Each logging method below uses event id 0 and forwards strings to TraceEvent and objects
        /// to TraceData. The source switch then filters by level: with the Information default set
        /// in ConfigureSwitch, a Debug call (Verbose) is dropped while Info and above pass.
        /// </summary>
        public void Debug(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Verbose, 0, message);
        }

        public void Debug(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Verbose, 0, data);
        }

        public void Debug(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Verbose, 0, format, args);
        }

        public void Info(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Information, 0, message);
        }

        public void Info(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Information, 0, data);
        }

        public void Info(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Information, 0, format, args);
        }

        public void Warn(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Warning, 0, message);
        }

        public void Warn(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Warning, 0, data);
        }

        public void Warn(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Warning, 0, format, args);
        }

        public void Error(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Error, 0, message);
        }

        public void Error(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Error, 0, data);
        }

        public void Error(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Error, 0, format, args);
        }

        public void Fatal(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Critical, 0, message);
        }

        public void Fatal(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Critical, 0, data);
        }

        public void Fatal(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Critical, 0, format, args);
        }

        /// <summary>
        /// Start, Stop and Trace emit activity event types, which the Information default level
        /// does not include, so they reach listeners only if the configured switch enables activity
        /// tracing.
        /// </summary>
        public void Start(string message = null)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Start, 0, message);
        }

        public void Start(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Start, 0, format, args);
        }

        public void Start(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Start, 0, data);
        }

        public void Stop(string message = null)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Stop, 0, message);
        }

        public void Stop(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Stop, 0, format, args);
        }

        public void Stop(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Stop, 0, data);
        }

        public void Trace(string message)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Transfer, 0, message);
        }

        public void Trace(string format, params object[] args)
        {
            if (BaseSource != null)
                BaseSource.TraceEvent(TraceEventType.Transfer, 0, format, args);
        }

        public void Trace(object data)
        {
            if (BaseSource != null)
                BaseSource.TraceData(TraceEventType.Transfer, 0, data);
        }

        /// <summary>
        /// Timing is delegated to StopwatchTracer.StartNew, with this tracer receiving its output.
        /// </summary>
        public StopwatchTracer Time(string name = null)
        {
            return StopwatchTracer.StartNew(name, this);
        }

        public StopwatchTracer Time(string format, params object[] args)
        {
            // The name is formatted eagerly, so a malformed format string throws FormatException
            // here whether or not anything is traced.
            return Time(string.Format(format, args));
        }

        public void Flush()
        {
            if (BaseSource != null)
                BaseSource.Flush();
        }

        #region Private

        /// <summary>
        /// Only a switch that SwitchUtility reports as unconfigured is changed, so a level set in
        /// the config file is kept. Information lets Critical, Error, Warning and Information
        /// through, but not Verbose or activity events.
        /// </summary>
        private static void ConfigureSwitch(SourceSwitch sourceSwitch)
        {
            if (sourceSwitch != null && !SwitchUtility.IsConfigured(sourceSwitch))
            {
                sourceSwitch.Level = SourceLevels.Information;
            }
        }

        private TraceSource InitializeTraceSource()
        {
            TraceSource source = new TraceSource(_name);
            try
            {
                // Touching Listeners makes the source load its configuration, which is where a
                // ConfigurationErrorsException can surface. The source's own "Default" listener is
                // removed, then every listener in the global Trace.Listeners collection is added,
                // so this source writes to the same sinks as System.Diagnostics.Trace.
                source.Listeners.Remove("Default");
                source.Listeners.AddRange(System.Diagnostics.Trace.Listeners);
                ConfigureSwitch(source.Switch);
            }
            catch (ConfigurationErrorsException e)
            {
                Tracer.Log("WARNING: There are configuration errors that prevent tracing from working correctly! Details: {0}",e);
                Tracer.Exception = e;
            }
            catch (Exception ex)
            {
                Tracer.Log("WARNING: Unable to initialize trace source '{0}'. Tracing may not work correctly. Details: {1}", _name, ex);
                Tracer.Exception = ex;
            }
            // The source is returned even after a caught failure, so callers get a usable object,
            // possibly with incomplete listeners or the switch left at its default level.
            return source;
        }

        /// <summary>
        /// Rebuilds the source under the same name to pick up new listeners and switch levels; the
        /// old source is replaced without being flushed or closed.
        /// </summary>
        private void Tracer_ConfigurationChanged(object sender, EventArgs e)
        {
            _traceSource = InitializeTraceSource();
        }


        #endregion
    }
}
