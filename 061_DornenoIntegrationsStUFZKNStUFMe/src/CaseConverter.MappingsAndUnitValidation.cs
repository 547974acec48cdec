/*
 * Registers three AutoMapper maps once per process and checks whether a dynamic
 * organisational-unit object carries a usable name or identification. The maps turn a ZDS case
 * notice and a request message into ZKN message types, guarded by a lock and a shared flag so
 * repeated calls add nothing.
 */
using AutoMapper;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using System;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        #region Mapper configuration
        internal class MapperConfiguration
        {
            /// <summary>
            /// Set only after all three maps exist.
            /// </summary>
            internal static bool mappingsInitialized = false;
            private static readonly object mappingsLock = new object();

            /// <summary>
            /// Private so no instance can be made; every member is static.
            /// </summary>
            private MapperConfiguration()
            {
                // NOP
            }

            /// <summary>
            /// Maps go into AutoMapper's static configuration, so they must exist before any
            /// Mapper.Map call between these types.
            /// </summary>
            internal static void InitializeMappings()
            {
                // The flag is checked under a lock, so a second call waits for the first to
                // finish and then skips the maps.
                lock (mappingsLock)
                if (!mappingsInitialized)
                {
                    // Mapping for CreeerZAK
                    Mapper.CreateMap<Dorneno.Integrations.StUF.ZDS.v0120.CreeerZaakZAKkennisgeving, Dorneno.Integrations.StUF.ZKN.v0310.ZAKkennisgeving>();
                    // Mapping for CreeerZAKLk02
                    Mapper.CreateMap<Messages.ZAKLKRequest, Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk02>();
                    // Mapping for CreeerZAKLk01
                    Mapper.CreateMap<Messages.ZAKLKRequest, Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01>();
                    // Mark mapping initialized.

                    mappingsInitialized = true;
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Members are bound at run time. Example: naam.Value "  " with identificatie.Value "12"
        /// gives true; both blank or null gives false.
        /// </summary>
        private bool ValidateOEH(dynamic oehbasis)
        {
            logger.Debug("ValidateOEH: Starts");
            bool result = (oehbasis != null &&
               ((oehbasis.naam != null && !String.IsNullOrWhiteSpace(oehbasis.naam.Value)) ||
                (oehbasis.identificatie != null && !String.IsNullOrWhiteSpace(oehbasis.identificatie.Value))));

            logger.DebugFormat("Result={0}", result);
            logger.Debug("ValidateOEH: Ends");

            return result;
        }
        #endregion
    }
}
