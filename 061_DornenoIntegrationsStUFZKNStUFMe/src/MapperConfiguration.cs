using AutoMapper;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    internal class MapperConfiguration
    {
        /// <summary>
        /// Set only after all three maps are registered; the check-then-set runs under a lock, so
        /// concurrent first calls register the maps once.
        /// </summary>
        internal static bool mappingsInitialized = false;
        private static readonly object mappingsLock = new object();
        private MapperConfiguration() { }
        internal static void InitializeMappings()
        {
            lock (mappingsLock)
            if (!mappingsInitialized)
            {
                // Maps are registered on AutoMapper's static Mapper, so every caller in the
                // process shares them.
                Mapper.CreateMap<Dorneno.Integrations.StUF.ZDS.v0120.CreeerZaakZAKkennisgeving, Dorneno.Integrations.StUF.ZKN.v0310.ZAKkennisgeving>();
                Mapper.CreateMap<ZAKLKRequest, Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk02>();
                Mapper.CreateMap<ZAKLKRequest, Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01>();

                mappingsInitialized = true;
            }
        }
    }
}
