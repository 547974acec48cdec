/*
 * Uses FetchDetailResponse, not ActionResponse, as its base and adds no fields.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public class SaveExternalAppointmentResponse : FetchDetailResponse
    {
        public SaveExternalAppointmentResponse()
        {
        }
    }
}
