/*
 * Serializable response to a news detail fetch, adding no members to FetchDetailResponse.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class FetchNewsDetailResponse : FetchDetailResponse
    {
    }
}
