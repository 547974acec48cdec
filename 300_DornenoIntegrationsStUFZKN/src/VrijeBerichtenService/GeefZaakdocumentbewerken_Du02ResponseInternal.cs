/*
 * Groups the stuurgegevens, document and parameter parts of a geefZaakdocumentbewerken Du02 reply
 * as settable properties.
 */
using Dorneno.Integrations.StUF.ZDS;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    internal class GeefZaakdocumentbewerken_Du02ResponseInternal
    {
        public Du02Stuurgegevensgzdb Stuurgegevens { get; set; }
        public AntwoordEDC Document { get; set; }
        public BaseParameterszsdms Parameter { get; set; }
    }
}
