/*
 * Case-specific detail fetch request that adds no members to FetchDetailRequest.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class FetchCaseDetailRequest : FetchDetailRequest
    {
        public FetchCaseDetailRequest()  { }
    }
}
