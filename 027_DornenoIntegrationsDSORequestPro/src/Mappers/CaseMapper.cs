/*
 * Builds a REST API item of type "Folder" from a request (Verzoek). First it records the parent
 * key. It then copies the request number, the explanation and the submission date when they hold
 * values. Last, it adds email, phone and name taken from the contact person, or from the initiator
 * when there is no contact person. Each call starts a new field dictionary, so calls share nothing
 * except the logger.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class CaseMapper : ICaseMapper
    {
        private readonly ILog<CaseMapper> _logger;

        public CaseMapper(ILog<CaseMapper> logger)
        {
            _logger = logger;
        }

        public RestApiItem MapToRestApiItem(Verzoek verzoek, string parentItemKey)
        {
            _logger.Debug("MapTo(Case): Starts");

            RestApiItem caseCreated = new RestApiItem()
            {
                Fields = new Dictionary<string, dynamic>()
            };
            // ParentKey and the Folder item type are always written, even when parentItemKey is
            // null.
            caseCreated.Fields.Add(Case.ParentKey, parentItemKey);
            caseCreated.Fields.Add(Case.ItemtypeKey, "Folder");
            if (!string.IsNullOrEmpty(verzoek.Verzoeknummer))
            {
                caseCreated.Fields.Add(Case.ExternalId, verzoek.Verzoeknummer);
                _logger.Debug($"ExternalId:'{verzoek.Verzoeknummer}'");
            }

            if (!string.IsNullOrEmpty(verzoek.ToelichtingVerzoek))
            {
                caseCreated.Fields.Add(Case.Description, verzoek.ToelichtingVerzoek);
                _logger.Debug($"Description:'{verzoek.ToelichtingVerzoek}'");
            }

            // default(DateTime) equals DateTime.MinValue, so an unset submission date fails this
            // test and RegistrationDate is left out. A set date is stored as a DateTime value, not
            // as text.
            if (verzoek.IndienDatum > DateTime.MinValue && verzoek.IndienDatum < DateTime.MaxValue)
            {
                caseCreated.Fields.Add(Case.RegistrationDate, verzoek.IndienDatum);
                _logger.Debug($"RegistrationDate:'{(verzoek.IndienDatum)}'");
            }

            AddContactInformation(verzoek, caseCreated);

            _logger.Debug("MapTo(Case): Ends");
            return caseCreated;
        }

        /// <summary>
        /// The contact person takes precedence. When Contactpersoon is set, Initiatiefnemer is
        /// ignored even if the contact person has no email or phone. Only the contact person
        /// supplies a name, through Achternaam.
        /// </summary>
        private void AddContactInformation(Verzoek verzoek, RestApiItem caseCreated)
        {
            // Map contactinformation
            if (verzoek.Contactpersoon != null)
            {
                MapContactPersonDetails(caseCreated.Fields, verzoek.Contactpersoon.Emailadres, verzoek.Contactpersoon.Telefoonnummer,
                      verzoek.Contactpersoon.Achternaam);
            }
            else if (verzoek.Initiatiefnemer != null)
            {
                MapContactPersonDetails(caseCreated.Fields, verzoek.Initiatiefnemer.Emailadres, verzoek.Initiatiefnemer.Telefoonnummer, null);
            }
        }

        /// <summary>
        /// Uses IsNullOrWhiteSpace, so a value such as " " is skipped. These three keys differ from
        /// the ones MapToRestApiItem adds before this call, so the Add calls do not collide.
        /// </summary>
        private void MapContactPersonDetails(Dictionary<string, dynamic> fields, string emailAddress, string phoneNumber, string contactPersonName = null)
        {
            _logger.Debug("MapContactPersonDetails: Starts");

            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                fields.Add("EmailAddress", emailAddress);
                _logger.Debug($"EmailAddress:'{emailAddress}'");
            }
            if (!string.IsNullOrWhiteSpace(phoneNumber))
            {
                fields.Add("PhoneNumber", phoneNumber);
                _logger.Debug($"PhoneNumber:'{phoneNumber}'");
            }
            if (!string.IsNullOrWhiteSpace(contactPersonName))
            {
                fields.Add("ContactPersonName", contactPersonName);
                _logger.Debug($"ContactPersonName:'{contactPersonName}'");
            }

            _logger.Debug("MapContactPersonDetails: Ends");
        }
    }
}
