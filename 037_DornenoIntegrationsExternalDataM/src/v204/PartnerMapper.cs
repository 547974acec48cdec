/*
 * Fills a PersonDto's partner data from a StUF-BG PRSantwoord answer in two passes.
 * MapPartnerDetails first stores every usable PRSPRSHUW relation as a PartnerDto list. Each
 * partner's person in that list is filled by PersonalInformationMapper.MapDetails. It then picks
 * one relation and passes it to ConstructMarriedPersonName. That relation is the only undated one,
 * or the latest dissolved one when all are dated; failing that, the partner's surname and prefix
 * come from the answer's extra elements. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    internal static class PartnerMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PartnerMapper));
        /// <summary>
        /// Takes person by ref but never reassigns it, so both passes write into the same instance.
        /// ConstructMarriedPersonName always gets a non-null partner, which may carry no names.
        /// </summary>
        public static void MapPartnerDetails(ref PersonDto person, PRSantwoord prsObject)
        {
            Logger.Debug("Mapping Partner details");
            SetAllPartner(person, prsObject);
            var partner = GetPartnerDetails(prsObject);
            person.ConstructMarriedPersonName(partner);
        }

        /// <summary>
        /// Retrives details of all partners from given source.
        /// </summary>
        /// <param name="person">PersonDto instance.</param>
        /// <param name="prsObject">PRSantwoord object.</param>
        private static void SetAllPartner(PersonDto person, PRSantwoord prsObject)
        {
            // The list is assigned even when nothing qualifies, so Partners becomes empty rather
            // than keeping an earlier value; a null prsObject also yields an empty list.
            var partners = new List<PartnerDto>();
            if (prsObject == null || prsObject.PRSPRSHUW == null || prsObject.PRSPRSHUW.Any(x => x != null && !x.noValueSpecified && x.PRS != null) == false)
            {
                Logger.Debug("No PRSPRSHUW found or the node doesn't contain valid PRS nodes.");
            }
            else
            {
                // This filter also drops relations flagged with noValueSpecified, which the
                // selection in GetPrsantwoordPrsPrsHuw does not. A relation can therefore be
                // chosen for the married name without appearing in Partners.
                var prsPrsHuws = prsObject.PRSPRSHUW.Where(x => x != null && !x.noValueSpecified && x.PRS != null).ToList();
                if (prsPrsHuws.Any())
                {
                    foreach (var item in prsPrsHuws)
                    {
                        var partnerDto = new PartnerDto();
                        // Dates are set only when the source has them; otherwise the PartnerDto
                        // keeps its defaults.
                        if (item.datumOntbinding != null)
                        {
                            partnerDto.DateDissolution = item.datumOntbinding.Value.ToDate();
                        }

                        if (item.datumSluiting != null)
                        {
                            partnerDto.DateMarried = item.datumSluiting.Value.ToDate();
                        }

                        partnerDto.Person = new PersonDto();
                        // Each partner gets its own PersonDto filled by the full
                        // personal-information mapping, salutation included.
                        PersonalInformationMapper.MapDetails(partnerDto.Person, item.PRS);
                        partners.Add(partnerDto);
                    }
                }
            }
            person.Partners = partners;
        }

        /// <summary>
        /// Gets the PRSPRSHUW details for the PRS source.
        /// </summary>
        /// <param name="prsObject">PRSantwoord object.</param>
        /// <returns>PartnerDto instance.</returns>
        private static PartnerDto GetPartnerDetails(PRSantwoord prsObject)
        {
            Logger.Debug("GetPrsPrsHuw : Starts");
            // Person is created up front so callers always receive a partner with a non-null
            // Person, even when no name is found.
            var partner = new PartnerDto() { Person = new PersonDto() };
            var prsPrsHuw = GetPrsantwoordPrsPrsHuw(prsObject);

            // Get the details from valid prsPrsHuw node.
            if (prsPrsHuw != null && prsPrsHuw.PRS != null)
            {
                if (prsPrsHuw.PRS.geslachtsnaam != null)
                {
                    partner.Person.Surname = prsPrsHuw.PRS.geslachtsnaam.Value;
                    Logger.DebugFormat("prsPrsHuw.Person.Surname={0}", partner.Person.Surname);
                }

                if (prsPrsHuw.PRS.voorvoegselGeslachtsnaam != null)
                {
                    partner.Person.Prefix = prsPrsHuw.PRS.voorvoegselGeslachtsnaam.Value;
                    Logger.DebugFormat("prsPrsHuw.Person.Prefix={0}", partner.Person.Prefix);
                }
            }
            else if (prsObject != null && prsObject.extraElementen != null && prsObject.extraElementen.extraElement != null)
            {
                if (prsObject.extraElementen.extraElement.Any(x => x != null))
                {
                    Logger.Debug("Valid PRSPRSHUW node not found. Filling details using extraElements...");
                    foreach (var item in prsObject.extraElementen.extraElement.Where(x => x != null))
                    {
                        if (item.naam != null && item.naam.ToUpperInvariant() == "GESLACHTSNAAMECHTGENOOT")
                        {
                            partner.Person.Surname = item.Value;
                            Logger.DebugFormat("Extra element 'GESLACHTSNAAMECHTGENOOT'  = {0}", partner.Person.Surname);
                        }
                        else if (item.naam != null && item.naam.ToUpperInvariant() == "VOORVOEGSELSGESLACHTSNAAMECHTGENOOT")
                        {
                            partner.Person.Prefix = item.Value;
                            Logger.DebugFormat("Extra element 'VOORVOEGSELSGESLACHTSNAAMECHTGENOOT'  = {0}", partner.Person.Prefix);
                        }
                    }
                }
            }

            Logger.Debug("GetPrsPrsHuw : Ends");
            return partner;
        }

        /// <summary>
        /// Gets the valid prsPrsHuw node from the PRS source.
        /// </summary>
        /// <param name="prsObject">PRSantwoord instance.</param>
        /// <returns>PRSantwoordPRSPRSHUW instance.</returns>
        private static PRSantwoordPRSPRSHUW GetPrsantwoordPrsPrsHuw(PRSantwoord prsObject)
        {
            PRSantwoordPRSPRSHUW prsPrsHuw = null;
            // Nodes without PRS are ignored. A node counts as undated when datumOntbinding is null
            // or converts to DateTime.MinValue.
            if (prsObject == null || prsObject.PRSPRSHUW == null || prsObject.PRSPRSHUW.Any(x => x != null && x.PRS != null) == false)
            {
                Logger.Debug("No PRSPRSHUW found or the node doesn't contain valid PRS nodes.");
            }
            else
            {
                var prsPrsHuws = prsObject.PRSPRSHUW.Where(x => x != null && x.PRS != null).ToList();
                Logger.DebugFormat("Valid PRSPRSHUW nodes= {0}", prsPrsHuws.Count);
                if (prsPrsHuws.Any())
                {
                    var nodesWithEmptyBirthDates = prsPrsHuws.Where(x => x.datumOntbinding == null || x.datumOntbinding.Value.ToDate() == DateTime.MinValue).ToList();
                    Logger.DebugFormat("Total PRSPRSHUW nodes with empty 'datumOntbinding' = {0}", nodesWithEmptyBirthDates.Count);
                    // When every node is dated, the one with the greatest raw datumOntbinding
                    // value is taken, so two dissolutions give the later one. When exactly one
                    // node is undated, that node is taken.
                    if (!nodesWithEmptyBirthDates.Any())
                    {
                        Logger.DebugFormat("Searching for PRSPRSHUW nodes having latest 'datumOntbinding'...");
                        prsPrsHuw = prsPrsHuws.OrderByDescending(x => x.datumOntbinding.Value).FirstOrDefault();
                    }
                    else if (nodesWithEmptyBirthDates.Count==1)
                    {
                        prsPrsHuw = nodesWithEmptyBirthDates[0];
                    }
                    else if (nodesWithEmptyBirthDates.Count == 2)
                    {
                        Logger.ErrorFormat("PRSPRSHUW nodes are not valid, contains multiple nodes without 'datumOntbinding' details.");
                    }
                }
            }

            if (prsPrsHuw != null)
            {
                Logger.DebugFormat("Found valid PRSPRSHUW node.");
            }

            // A null result sends GetPartnerDetails to the extra-element fallback.
            return prsPrsHuw;
        }
    }
}
