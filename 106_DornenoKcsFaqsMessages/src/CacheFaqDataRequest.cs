/*
 * A serializable message with one boolean, CalledFromStartup, which stays false unless it is set.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Messages
{
    [Serializable()]
    [Schema(ClassType.Message)]
    public class CacheFaqDataRequest
    {
        public CacheFaqDataRequest()
        {
        }
        public bool CalledFromStartup { get; set; }
    }
}
