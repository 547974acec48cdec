/*
 * Starts the Connect worker, blocks on a named manual-reset event called 'ConnectWorker-' plus the
 * default ini section until that event is signalled, and then stops the worker.
 */
using VelviVia.WCF.Service;
using System;
using System.Diagnostics;
using System.Threading;

namespace VelviVia.Worker
{
    class Program
    {
        [MTAThread]
        static void Main(string[] args)
        {
            try
            {
                ConnectWorker service = new ConnectWorker(args);

                new EventWaitHandle(false, EventResetMode.ManualReset, "ConnectWorker-" + service.DefaultIniSection).WaitOne();

                Trace.WriteLine("VelviVia.Worker is stopping ...");
                service.Stop();
            }
            catch(Exception ex) { Trace.Write(ex); }
        }
    }
}
