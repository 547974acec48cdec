/*
 * Declares callback signatures for a config event, a config test that returns an
 * AdfsConfigTestResult, adding group claims, resolving a group id against an AdfsConfig or
 * Graph.Aad, and filling a list of claims.
 */
using System.Collections.Generic;

namespace Dorneno.ADFS
{
    public delegate void AdfsConfigEvent(object sender, AdfsConfigEventArgs e);

    public delegate AdfsConfigTestResult AdfsConfigTest(object sender);

    public delegate void AddGroupClaimsToUserIdentity(IList<UserGroup> groups);

    public delegate UserGroup AdfsResolveGroupId(AdfsConfig config, string groupId, object context);

    public delegate UserGroup AadResolveGroupId(Graph.Aad aad, string groupId, object context);

    /// <summary>
    /// Returns nothing, so the callee adds its pairs to the caller's list in place.
    /// </summary>
    public delegate void FillUserClaimsList(List<KeyValuePair<string, string>> list);
}
