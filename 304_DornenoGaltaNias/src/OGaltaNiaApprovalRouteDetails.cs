/*
 * Declares an approval-route-details item type that adds no members of its own.
 */
using Dorneno.DornenoApp;

namespace Dorneno.GaltaNias
{
    internal class OGaltaNiaApprovalRouteDetails : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaApprovalRouteDetails
    {
        public OGaltaNiaApprovalRouteDetails()
        { 

        }
    }

}
