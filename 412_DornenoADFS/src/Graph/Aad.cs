using System;

namespace Dorneno.ADFS.Graph
{
    /// <summary>
    /// The Azure AD (Microsoft Graph) reader of a federation configuration, handed to the group resolvers
    /// (<see cref="AadResolveGroupId"/>). Its Graph calls are made by the parts that use it (310, 004).
    /// </summary>
    public class Aad : IDisposable
    {
        public Aad(AdfsConfig ac)
        {
            Config = ac;
        }

        public AdfsConfig Config { get; private set; }

        /// <summary>Stand-in for the Azure AD (Microsoft Graph) group look-up, a sign-in service that is not reachable
        /// here: no group is found.</summary>
        public UserGroup GetGroup(string sGroupId, bool bCheckSecurityGroup)
        {
            return null;
        }

        public void Dispose()
        {
            Config = null;
        }
    }
}
