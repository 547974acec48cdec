/*
 * Pairs an entity fetched from the web service with its search result score.
 */
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;

namespace Dorneno.Kcs.SupportClasses.Jaldetro
{
    public class ALDEVIKEntityTO
    {
        public EntityTO EntityTO { get; set; }

        public int Score { get; set; }
    }
}
