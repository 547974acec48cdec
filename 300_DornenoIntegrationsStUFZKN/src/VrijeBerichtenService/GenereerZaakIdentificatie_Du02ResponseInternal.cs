/*
 * Groups the stuurgegevens and case parts of a genereerZaakIdentificatie Du02 reply as settable
 * properties.
 */
using Dorneno.Integrations.StUF.ZDS;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    internal class GenereerZaakIdentificatie_Du02ResponseInternal
    {
        public Du02Stuurgegevensgzi Stuurgegevens { get; set; }
        public ZAKgzie Case { get; set; }
    }
}
