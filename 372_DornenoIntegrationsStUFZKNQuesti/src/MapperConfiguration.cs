/*
 * Registers, once per process, the AutoMapper maps on the static Mapper that turn ZAKantwoord and
 * EDCantwoord objects into the answer types of the individual question messages, reached only
 * through the static InitializeMappings.
 */
using AutoMapper;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    internal class MapperConfiguration
    {
        #region Constructors

        /// <summary>
        /// Private, so the class is never instantiated and is used only through its static members.
        /// </summary>
        private MapperConfiguration()
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Checked and set under a lock, so two threads entering together run the CreateMap calls once.
        /// </summary>
        internal static bool mappingsInitialized = false;
        private static readonly object mappingsLock = new object();

        internal static void InitializeMappings()
        {
            lock (mappingsLock)
            if (!mappingsInitialized)
            {
                Mapper.CreateMap<ZAKantwoord, GeefLijstZaakDocumentenZAKantwoord>();
                Mapper.CreateMap<ZAKantwoord, GeefZaakDetailsZAKantwoord>();
                Mapper.CreateMap<ZAKantwoord, GeefZaakStatusZAKantwoord>();
                Mapper.CreateMap<EDCantwoord, GeefZaakdocumentLezenEDCantwoord>();
                Mapper.CreateMap<ZAKantwoord, GeefLijstBesluitenZAKantwoord>();
                Mapper.AllowNullDestinationValues = true;
                // Set only after every map is registered: if a CreateMap call throws, the flag
                // stays false and the next call runs the whole block again.
                mappingsInitialized = true;
            }
        }

        #endregion
    }
}
