/*
 * Request with no fields of its own, relying wholly on what Message provides.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class FetchStatisticRequest : Message
    {
        public FetchStatisticRequest() : base()
        {
        }
    }
}
