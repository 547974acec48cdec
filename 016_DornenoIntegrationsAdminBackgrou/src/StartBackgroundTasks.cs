/*
 * Finds background task classes by reflection, creates one instance of each, and runs each task
 * inside its own ProcessorThreadHelper. Initialize must run first to fill the task list.
 * StartContinueBackgroundTasks then wraps each task's Interval and DoWork in a helper, records it
 * and starts it. Stop walks the recorded helpers, so only tasks started through this object are
 * stopped. The two lists are the only state shared between these calls.
 */
using Dorneno.Integrations.Admin.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dorneno.Integrations.Admin.Background
{
    public class StartBackgroundTasks
    {
        #region Private

        private IList<ContinuousBackgroundProcess> _continuousTasks = new List<ContinuousBackgroundProcess>();
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StartBackgroundTasks));
        private IList<ProcessorThreadHelper> _runningThreads = new List<ProcessorThreadHelper>();

        #endregion Private

        #region Public

        public void Initialize()
        {
            InitializeContinuousTasks();
        }

        public void StartContinueBackgroundTasks()
        {
            _logger.Debug("Start all continue background tasks");

            if (_continuousTasks.Any())
            {
                foreach (var bgProces in _continuousTasks)
                {
                    // Each call creates fresh helpers, so calling this twice appends a second set
                    // to the list that Stop walks.
                    var thread = new ProcessorThreadHelper(bgProces.Interval, bgProces.DoWork, null);
                    _runningThreads.Add(thread);
                    _logger.DebugFormat("Backgroundtask '{0}' in thread  started", bgProces.GetType().Name);
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Scans only the assembly that defines ContinuousBackgroundProcess and instantiates each
        /// type whose direct base type is that class; classes deriving from it through an
        /// intermediate class are not matched. Returns false if any single activation failed.
        /// </summary>
        private bool InitializeContinuousTasks()
        {
            bool noErrors = true;
            try
            {
                var asm = Assembly.GetAssembly(typeof(ContinuousBackgroundProcess));
                if (asm != null)
                {
                    var types = asm.GetTypes();

                    foreach (var type in types)
                    {
                        if (type.BaseType == typeof(ContinuousBackgroundProcess))
                        {
                            try
                            {
                                // This needs a public parameterless constructor; when it throws,
                                // the type is logged and skipped so the remaining tasks still
                                // load.
                                var backgroundTask = Activator.CreateInstance(type);
                                _logger.InfoFormat("Backgroundtask '{0}' created", type.Name);
                                _continuousTasks.Add(backgroundTask as ContinuousBackgroundProcess);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(string.Format("Error activating backgroundtask. Details: {0}", ex.Message), ex);
                                noErrors = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Error in discovery of backgroundtasks. Details: {0}", ex.Message), ex);
            }

            return noErrors;
        }

        #endregion Public

        #region Internal

        /// <summary>
        /// Stops helpers in the order they were started and leaves the list intact.
        /// </summary>
        internal void Stop()
        {
            foreach (var thread in _runningThreads)
            {
                thread.Stop();
            }
        }

        #endregion Internal
    }
}
