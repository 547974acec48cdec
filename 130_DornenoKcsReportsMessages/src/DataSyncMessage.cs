/*
 * Data sync message; CalledFromStartup is false unless a sender sets it.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Reports.Messages
{
    public class DataSyncMessage : Message
    {
        public bool CalledFromStartup { get; set; }
    }
}
