using System;
using System.Diagnostics;

namespace Dorneno.Shared
{
    /// <summary>
    /// Permet de mesurer le temps d'exécution d'un bloc de code
    /// </summary>
    public class StopwatchTracer : IDisposable
    {
        private readonly string _name;
        private readonly ITracer _tracer;
        /// <summary>
        /// Also measures only between Start and Stop; Dispose does nothing if Start was never
        /// called.
        /// </summary>
        private Stopwatch _stopwatch = new Stopwatch();

        public StopwatchTracer(string name, ITracer tracer)
        {
            _name = name;
            _tracer = tracer;
        }

        /// <summary>
        /// Initialise une instance et démarre la mesure
        /// </summary>
        public static StopwatchTracer StartNew(string name, ITracer tracer)
        {
            StopwatchTracer tracerStopwatch = new StopwatchTracer(name, tracer);
            tracerStopwatch.Start();
            return tracerStopwatch;
        }
        
        /// <summary>
        /// Démarre la mesure du code.
        /// </summary>
        public virtual void Start()
        {
            _tracer.Start(String.Concat(_name, "..."));
            _stopwatch.Start();
        }

        /// <summary>
        /// Arrête la mesure et produit la trace de temps passé, si la mesure est en cours.
        /// </summary>
        public virtual void Stop()
        {
            // Stopping twice, or disposing after Stop, writes only one trace.
            if (!_stopwatch.IsRunning)
                return;
            _stopwatch.Stop();
            _tracer.Stop("{0} completed in {1} ms", _name, _stopwatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Arrête la mesure et produit la trace de temps passé, si la mesure est en cours.
        /// </summary>
        public void Dispose()
        {
            this.Stop();
        }
    }
}
