/*
 * Fills the partner-related parts of a PersonDto from a StUF person object. MapPartnerDetails runs
 * its steps in order: it stores the person's own surname as an extra element, builds the Partners
 * list from each partner entry, and derives a partner name when the name-use indicator is not
 * Eigennaam. It then reads the addressing surname and hands that surname and the partner name to
 * ConstructMarriedPersonName. GetValidPartnerObject separately picks one partner relation from an
 * NPSantwoord by dissolution date.
 */
using System;
using System.Collections.Generic;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Integrations.StUF.Extention;
using log4net;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    internal static class PartnerMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PartnerMapper));

        /// <summary>
        /// npsObject must not be null: MapGeslachtsnaam reads it before any null check, and
        /// GetPartnerDetails and GetValue dereference it too.
        /// </summary>
        public static void MapPartnerDetails(ref PersonDto person, NPSNININGbasis npsObject)
        {
            Logger.Debug("Mapping Partner details");

            MapGeslachtsnaam(person, npsObject);
            SetAllPartner(person, npsObject);

            var partner = GetPartnerDetails(npsObject);
            var surnameWhileMarriedUse = GetValue(npsObject);

            person.ConstructMarriedPersonName(partner, surnameWhileMarriedUse);
        }

        private static void MapGeslachtsnaam(PersonDto person, NPSNININGbasis npsObject)
        {
            Logger.Debug("Mapping Geslachtsnaam : Starts");
            if (npsObject.geslachtsnaam != null)
            {
                // Replaces any ExtraElements already on the person with a one-element array, so an
                // earlier array is lost. When geslachtsnaam is null, the array is left as it was.
                person.ExtraElements = new ExtraElementDto[1];

                (person).ExtraElements[0] = new ExtraElementDto()
                {
                    Key = "SurnameBeforeMarriage",
                    Value = npsObject.geslachtsnaam.GetValue(string.Empty)
                };
                Logger.Debug("ExtraElementDto Key : " + (person).ExtraElements[0].Key);
                Logger.Debug("ExtraElementDto Value : " + (person).ExtraElements[0].Value);

            }

            Logger.Debug("Mapping Geslachtsnaam : Ends");
        }

        /// <summary>
        /// Partners is always assigned, to an empty list when the input has no partner entries, so
        /// callers get a list rather than null.
        /// </summary>
        private static void SetAllPartner(PersonDto person, NPSNININGbasis npsObject)
        {
            var partners = new List<PartnerDto>();

            if (npsObject != null && npsObject.inpheeftAlsEchtgenootPartner != null)
            {
                foreach (var prsPrsHuw in npsObject.inpheeftAlsEchtgenootPartner.ToList())
                {
                    // Entries that lack a related person, or whose related person carries only a
                    // no-value marker, are dropped. Each kept entry gets its own PersonDto mapped
                    // through PersonalInformationMapper, with marriage and dissolution dates from
                    // DateMapper.
                    if (prsPrsHuw != null && prsPrsHuw.gerelateerde != null && !prsPrsHuw.gerelateerde.noValueSpecified)
                    {
                        var partner = new PartnerDto
                        {
                            DateDissolution = DateMapper.Getdate(prsPrsHuw.datumOntbinding),
                            DateMarried = DateMapper.Getdate(prsPrsHuw.datumSluiting),
                            Person = new PersonDto()
                        };

                        PersonalInformationMapper.MapDetails(partner.Person, prsPrsHuw.gerelateerde);
                        partners.Add(partner);
                    }
                }
            }
            else
            {
                Logger.DebugFormat("Partner's details not provided");
            }

            person.Partners = partners;
        }

        /// <summary>
        /// Always returns a PartnerDto with a Person. Its Surname and Prefix stay unset unless the
        /// partner surname and a name-use indicator other than Eigennaam are both present.
        /// </summary>
        private static PartnerDto GetPartnerDetails(NPSNININGbasis prsObject)
        {
            Logger.Debug("GetPrsPrsHuw : Starts");
            var partner = new PartnerDto() { Person = new PersonDto() };

            if (prsObject.geslachtsnaamPartner != null
                && prsObject.aanduidingNaamgebruik != null
                && prsObject.aanduidingNaamgebruik.Value != AanduidingNaamgebruik.Eigennaam)
            {
                partner.Person.Surname = prsObject.geslachtsnaamPartner.Value;
                // A missing partner prefix becomes an empty string rather than null.
                partner.Person.Prefix = $"{ (prsObject.voorvoegselGeslachtsnaamPartner != null ? prsObject.voorvoegselGeslachtsnaamPartner.Value : string.Empty)}";
            }

            Logger.DebugFormat("prsPrsHuw.Person.Prefix={0}", partner.Person.Prefix);
            Logger.DebugFormat("prsPrsHuw.Person.Surname = {0}", partner.Person.Surname);
            Logger.Debug("GetPrsPrsHuw : Ends");

            return partner;
        }

        /// <summary>
        /// Returns the one partner relation to treat as current, or null when none can be chosen.
        /// </summary>
        private static NPSNPSHUWbasis GetValidPartnerObject(NPSantwoord prsObject)
        {
            NPSNPSHUWbasis validPartnerObject = default;

            if (prsObject == null || prsObject.inpheeftAlsEchtgenootPartner is null || !prsObject.inpheeftAlsEchtgenootPartner.Any(x => x != null && x.gerelateerde != null))
            {
                Logger.Debug("Person does not have partner objet.");
            }
            else
            {
                var validPartnerObjects = prsObject.inpheeftAlsEchtgenootPartner.Where(x => x != null && x.gerelateerde != null).ToList();
                Logger.DebugFormat("Valid partner nodes= {0}", validPartnerObjects.Count);
                if (validPartnerObjects.Any())
                {
                    // An entry counts as open when it has no datumOntbinding or its value converts
                    // through ToDate to DateTime.MinValue.
                    var emptyDatumOntbindingObjects = validPartnerObjects.Where(x => x.datumOntbinding == null || x.datumOntbinding.Value.ToDate() == System.DateTime.MinValue).ToList();
                    Logger.DebugFormat("Total PRSPRSHUW nodes with empty 'datumOntbinding' = {0}", emptyDatumOntbindingObjects.Count);

                    // The choice depends on the count of open entries. With none, the entry with
                    // the greatest datumOntbinding value wins; for example, dissolved values
                    // 20100101 and 20150601 pick the latter. With one, that entry is returned.
                    // With two, an error is logged and null is returned. With three or more, no
                    // branch applies and the result is null.
                    if (!emptyDatumOntbindingObjects.Any())
                    {
                        Logger.DebugFormat("Searching for PRSPRSHUW nodes having latest 'datumOntbinding'...");
                        validPartnerObject = validPartnerObjects.OrderByDescending(x => x.datumOntbinding.Value).FirstOrDefault();
                    }
                    else if (emptyDatumOntbindingObjects.Count() == 1) // only 1 partner is present
                    {
                        validPartnerObject = emptyDatumOntbindingObjects[0];
                    }
                    else if (emptyDatumOntbindingObjects.Count() == 2)
                    {
                        Logger.ErrorFormat("PRSPRSHUW nodes are not valid, contains multiple nodes without 'datumOntbinding' details.");
                    }
                }
            }

            if (validPartnerObject != null)
            {
                Logger.DebugFormat("Found valid PRSPRSHUW node.");
            }

            return validPartnerObject;
        }

        /// <summary>
        /// Returns the geslachtsnaamAanschrijving value, or null when that element is absent.
        /// </summary>
        private static string GetValue(NPSNININGbasis npsObject)
        {
            string surnameWhileMarriedUse = null;
            if (npsObject.geslachtsnaamAanschrijving != null)
            {
                surnameWhileMarriedUse = npsObject.geslachtsnaamAanschrijving.Value;
            }

            return surnameWhileMarriedUse;
        }
    }
}
