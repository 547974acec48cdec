/*
 * Groups the stuurgegevens and document parts of a genereerDocumentIdentificatie Du02 reply as
 * settable properties.
 */
using Dorneno.Integrations.StUF.ZDS;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    internal class GenereerDocumentIdentificatie_Du02ResponseInternal
    {
        public Du02Stuurgegevensgdi Stuurgegevens { get; set; }
        public EDCgdie Document { get; set; }
    }
}
