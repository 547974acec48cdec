using Rebus.Bus;

namespace Dorneno.Kcs.Core.ITOps
{
    /// <summary>
    /// The bus of this process, for handlers that are not handed one.
    /// </summary>
    public static class BusHelper
    {
        public static IBus Bus { get; set; }
    }
}
