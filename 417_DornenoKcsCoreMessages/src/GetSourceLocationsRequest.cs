/*
 * Request with no fields of its own; its type and the base Message properties carry everything.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class GetSourceLocationsRequest : Message
    {
        public GetSourceLocationsRequest()
        {
        }
    }
}
