/*
 * Case-specific detail fetch response that adds no members to its FetchDetailResponse base.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class FetchCaseDetailResponse : FetchDetailResponse
    {
        public FetchCaseDetailResponse() { }
    }
}
