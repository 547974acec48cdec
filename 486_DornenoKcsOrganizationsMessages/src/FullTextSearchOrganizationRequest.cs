/*
 * Organization full-text search request with no members beyond FullTextSearchRequest.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
	public class FullTextSearchOrganizationRequest : FullTextSearchRequest
    {
    }
}
