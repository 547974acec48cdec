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

        public void Dispose()
        {
            Config = null;
        }
    }
}
