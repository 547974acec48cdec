/*
 * Serializable news messages request that carries no data beyond what Message has.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class GetNewsMessagesRequest : Message
    {
    }
}
