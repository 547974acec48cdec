/*
 * Holds two groups of configuration values: a pair of address book keys, and one code for each of
 * seven request types. AddressBookConfiguration.Validate needs both keys set.
 * CaseTypeConfiguration.Validate passes once any single request type has a code. GetCaseTypeCode
 * then finds the code for a request by switching on its type, so it can be called on a
 * configuration that is only partly filled.
 */
using System;

namespace Dorneno.Integrations.DSO.Configurations
{
    public class AddressBookConfiguration
    {
        public String CitizenBookKey { get; set; }
        public String CompanyBookKey { get; set; }



        /// <summary>
        /// Returns true only when both keys are non-null and non-empty. A key made only of spaces
        /// still passes, because IsNullOrEmpty does not trim.
        /// </summary>
        public bool Validate()
        {
            bool isValid = false;
            if(!string.IsNullOrEmpty(this.CitizenBookKey) && !string.IsNullOrEmpty(this.CompanyBookKey))
            {
                isValid = true;
            }

            return isValid;
        }
    }

    /// <summary>
    /// Wraps a single code, so a request type can be absent entirely (a null RequestType) or
    /// present with or without a code.
    /// </summary>
    public class RequestType
    {
        public String Code { get; set; }

    }

    public class CaseTypeConfiguration
    {
        public RequestType AanvraagVergunning { get; set; }
        public RequestType Melding { get; set; }
        public RequestType Informatie { get; set; }
        public RequestType InformatieOngewoonVoorval { get; set; }
        public RequestType AanvraagMaatwerkvoorschrift { get; set; }
        public RequestType MeldingGelijkwaardigeMaatregel { get; set; }
        public RequestType AanvraagToestemmingGelijkwaardigeMaatregel { get; set; }


        /// <summary>
        /// Passes when at least one of the seven codes is non-empty. The null-conditional reads
        /// treat a missing RequestType the same as an empty code, so a configuration with all seven
        /// entries absent or blank returns false.
        /// </summary>
        public bool Validate()
        {
            bool isValid = false;
            if(!string.IsNullOrEmpty(this.AanvraagVergunning?.Code) ||
                !string.IsNullOrEmpty(this.Melding?.Code) ||
                !string.IsNullOrEmpty(this.Informatie?.Code) ||
                !string.IsNullOrEmpty(this.InformatieOngewoonVoorval?.Code) ||
                !string.IsNullOrEmpty(this.AanvraagMaatwerkvoorschrift?.Code) ||
                !string.IsNullOrEmpty(this.MeldingGelijkwaardigeMaatregel?.Code) ||
                !string.IsNullOrEmpty(this.AanvraagToestemmingGelijkwaardigeMaatregel?.Code)
                )
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Maps the request's type to the property of the same name and returns its code. The
        /// verzoek argument must not be null, because its Type is read directly. A type outside the
        /// seven listed cases matches no branch and returns the initial empty string.
        /// </summary>
        public string GetCaseTypeCode(Entities.Verzoek verzoek)
        {
            String caseTypeCode = string.Empty;
            switch (verzoek.Type)
            {
                case Entities.TypeVerzoek.AanvraagVergunning:
                    // Yields an empty string if this request type has no configured entry,
                    // even though Validate accepted the configuration.
                    caseTypeCode = this.AanvraagVergunning?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.Melding:
                    // Every case follows the same pattern: a null entry or a null code falls back
                    // to an empty string, so this method never returns null.
                    caseTypeCode = this.Melding?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.Informatie:
                    caseTypeCode = this.Informatie?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.InformatieOngewoonVoorval:
                    caseTypeCode = this.InformatieOngewoonVoorval?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.AanvraagMaatwerkvoorschrift:
                    caseTypeCode = this.AanvraagMaatwerkvoorschrift?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.MeldingGelijkwaardigeMaatregel:
                    caseTypeCode = this.MeldingGelijkwaardigeMaatregel?.Code ?? string.Empty;
                    break;
                case Entities.TypeVerzoek.AanvraagToestemmingGelijkwaardigeMaatregel:
                    caseTypeCode = this.AanvraagToestemmingGelijkwaardigeMaatregel?.Code ?? string.Empty;
                    break;

            }

            return caseTypeCode;
        }
    }


}
