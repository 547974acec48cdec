/*
 * Serializable request for a news detail fetch, adding no members to FetchDetailRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class FetchNewsDetailRequest : FetchDetailRequest
    {
    }
}
