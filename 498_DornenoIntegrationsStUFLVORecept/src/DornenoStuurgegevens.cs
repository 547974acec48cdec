/*
 * Copies the sender application, sender organisation and reference number from incoming StUF
 * stuurgegevens into a read-only holder. When the incoming reference number is blank, a new one is
 * generated and also written back into the incoming stuurgegevens, so the message and the holder
 * carry the same number.
 */
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using System;

namespace Dorneno.Integrations.StUFLVO.ReceptionService
{
    public class DornenoStuurgegevens
    {
        private string _zenderApplicatie;
        private string _zenderOrganisatie;
        private string _referentienummer;
        public string ZenderApplicatie { get { return _zenderApplicatie; } }
        public string ZenderOrganisatie { get { return _zenderOrganisatie; } }
        public string Referentienummer { get { return _referentienummer; } }

        /// <summary>
        /// The argument must not be null; if its zender is null, both sender properties stay null.
        /// </summary>
        public static DornenoStuurgegevens GetCommonStuurgegevens(Stuurgegevens stuurgegevensDi01AanvragenVooroverleg)
        {
            DornenoStuurgegevens result = new DornenoStuurgegevens();

            if (stuurgegevensDi01AanvragenVooroverleg.zender != null)
            {
                result._zenderApplicatie = stuurgegevensDi01AanvragenVooroverleg.zender.applicatie;
                result._zenderOrganisatie = stuurgegevensDi01AanvragenVooroverleg.zender.organisatie;
            }
            if (string.IsNullOrWhiteSpace(stuurgegevensDi01AanvragenVooroverleg.referentienummer))
            {
                // A GUID string has 36 characters including four hyphens, so upper-casing it and
                // removing the hyphens leaves 32 upper-case hex characters.
                result._referentienummer = Guid.NewGuid().ToString().ToUpper().Replace("-", string.Empty);
                // This changes the caller's object, so later processing of the same stuurgegevens
                // sees the generated number.
                stuurgegevensDi01AanvragenVooroverleg.referentienummer = result._referentienummer;
            }
            else
            {
                result._referentienummer = stuurgegevensDi01AanvragenVooroverleg.referentienummer;
            }
            return result;
        }
    }
}
