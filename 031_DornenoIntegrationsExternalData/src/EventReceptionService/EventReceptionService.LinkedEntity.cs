using VelviVia.Entities;
using VelviVia.Events.Interface;

namespace Dorneno.Integrations.ExternalData.EventReceptionService
{
    public partial class EventReceptionService
    {
        /// <summary>
        /// The entity that a link or unlink event linked or unlinked, when it is of type T; else null.
        /// </summary>
        private static T GetLinkUnlinkedEntity<T>(LinkUnlinkItemEventData itemEventData) where T : Entity
        {
            return itemEventData?.LinkedEntity as T;
        }
    }
}
