/*
 * Contract for a worker that can be started and later stopped.
 */
using log4net;

namespace Dorneno.Integrations.Admin.Background
{
    public interface IProcessorThread
    {
        void Start();
        void Stop();
    }
}
