/*
 * Translates natural persons between the StUF-ZKN NPSNININGbasis element and PersonDto, handing
 * every address to the injected IAddressConverter. ConvertFrom finds the BSN and the residence
 * address by type in the element's untyped Items and Items1 arrays, and reads the remaining
 * details only when fillAllInformation is true. ConvertToPerson always builds a full element: it
 * pads the BSN to nine digits, always adds an authenticity marker and passes IsAuthentic to each
 * address conversion.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public class PersonConverter : BaseConverter, IPersonConverter
    {
        private readonly ILog logger;
        private readonly IAddressConverter addressConverter;

        public PersonConverter(ILog logger, IAddressConverter addressConverter)
        {            
            this.logger = logger;
            this.addressConverter = addressConverter;
        }

        /// <summary>
        /// Unlike the other converters this method has no null guard, so npsniningBasis must not be
        /// null. The BSN is read even when fillAllInformation is false, and everything else waits
        /// for the flag.
        /// </summary>
        public PersonDto ConvertFrom(NPSNININGbasis npsniningBasis, bool fillAllInformation)
        {
            logger.Debug("Retriving Citizen details...");
            var person = new PersonDto();
            if (npsniningBasis.Items is not null && npsniningBasis.Items.Any())
            {
                // Items mixes element types, so the first BSNe found is taken and any later ones
                // are ignored. If there is no BSNe, BsnNumber stays unset.
                var bsn = npsniningBasis.Items.OfType<BSNe>().FirstOrDefault();
                if (bsn is not null)
                {
                    person.BsnNumber = bsn.Value;
                }
            }
            if (fillAllInformation)
            {
                person.FirstNames = npsniningBasis.voornamen.GetValue(string.Empty);
                logger.DebugFormat("Citizen FirstNames is {0}", person.FirstNames);

                person.FirstLetters = npsniningBasis.voorletters.GetValue(string.Empty);
                logger.DebugFormat("Citizen FirstLetters is {0}", person.FirstLetters);

                person.Surname = npsniningBasis.geslachtsnaam.GetValue(string.Empty);
                logger.DebugFormat("Citizen Surname is {0}", person.Surname);

                person.Prefix = npsniningBasis.voorvoegselGeslachtsnaam.GetValue(string.Empty);
                logger.DebugFormat("Citizen Prefix is {0}", person.Prefix);

                person.BirthDay = npsniningBasis.geboortedatum.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("Citizen BirthDay is {0}", person.BirthDay);

                if (npsniningBasis.geslachtsaanduiding.TryGetValue(out Geslachtsaanduiding gender))
                {
                    person.Sex = gender.ToString();
                }
                logger.DebugFormat("Citizen Sex is {0}", person.Sex);
                if (npsniningBasis.Items1 is not null && npsniningBasis.Items1.Any())
                {
                    // Only the first VerblijfsadresGrpbasis in Items1 becomes AdrVbl, and other
                    // entries in that array are not read.
                    var verblijfsadres = npsniningBasis.Items1.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();
                    if (verblijfsadres is not null)
                    {
                        person.AdrVbl = addressConverter.ConvertFrom(verblijfsadres);
                    }
                }
                if (npsniningBasis.subcorrespondentieAdres is not null)
                {
                    person.AdrCor = addressConverter.ConvertFrom(npsniningBasis.subcorrespondentieAdres);
                }
                person.ExternalId = npsniningBasis.sleutelVerzendend;
                logger.DebugFormat("Citizen ExternalId is {0}", person.ExternalId);
            }            
            return person;
        }

        public NPSNININGbasis ConvertToPerson(PersonDto citizen, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreatePerson: Start");
            var citizenbasis = new NPSNININGbasis();
            if (verwerkingssoort is not null)
            {
                citizenbasis.verwerkingssoort = verwerkingssoort.Value;
                citizenbasis.verwerkingssoortSpecified = true;
            }

            var burgserviceSsn = new BSNe();
            if (!string.IsNullOrWhiteSpace(citizen.BsnNumber))
            {
                // int.Parse accepts surrounding whitespace but throws on other non-digit text or
                // on values beyond the Int32 range. D9 left-pads with zeros, so 12345678 becomes
                // 012345678.
                burgserviceSsn.Value = int.Parse(citizen.BsnNumber).ToString("D9");
            }
            logger.DebugFormat("Citizen Bsn Number is {0}", burgserviceSsn.Value);

            // The BSNe is added even when no BSN was given, with its Value unset. The Authentiek
            // marker is always added with both Specified flags true so the serializer writes it;
            // IsAuthentic true gives J and false gives N.
            var list = new List<object>();
            var authentic = new Authentiek
            {
                metagegeven = true,
                metagegevenSpecified = true,
                Value = citizen.IsAuthentic ? Indicatie.J : Indicatie.N,
                ValueSpecified = true
            };
            list.Add(burgserviceSsn);
            list.Add(authentic);
            citizenbasis.Items = list.ToArray();

            // These wrappers are created unconditionally, unlike in the other converters, so a
            // null DTO value still produces the element object with a null Value.
            citizenbasis.geslachtsnaam = new Geslachtsnaame { Value = citizen.Surname };
            citizenbasis.voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame { Value = citizen.Prefix };
            citizenbasis.voorletters = new Voorletterse { Value = citizen.FirstLetters };
            if (citizen.BirthDay.HasValue)
            {
                citizenbasis.geboortedatum = new DatumMetIndicator { Value = citizen.BirthDay.Value.ToDecimal() };
            }
            if (!string.IsNullOrEmpty(citizen.Sex) && Enum.TryParse(citizen.Sex, out Geslachtsaanduiding sex) && Enum.IsDefined(typeof(Geslachtsaanduiding), sex))
            {
                // The text is parsed back to its Geslachtsaanduiding value; text that names no
                // value is left out of the message.
                citizenbasis.geslachtsaanduiding = new Geslachtsaanduidinge { Value = sex };
            }
            citizenbasis.entiteittype = "NPS";
            citizenbasis.voornamen = new Voornamene { Value = citizen.FirstNames };
            if (citizen.AdrCor is not null)
            {
                citizenbasis.subcorrespondentieAdres = addressConverter.ConvertToCorrespondentieAdresGrpbasis(citizen.AdrCor, citizen.IsAuthentic);
            }
            // The residence address takes precedence. AdrIns is used only when AdrVbl is null, and
            // it goes into Items1 after conversion by the correspondence-address builder. With
            // neither address, Items1 stays unset.
            if (citizen.AdrVbl is not null)
            {
                citizenbasis.Items1 = new object[1];
                citizenbasis.Items1[0] = addressConverter.ConvertToVerblijfsadresGrpbasis(citizen.AdrVbl, citizen.IsAuthentic);
            }
            else if (citizen.AdrIns is not null)
            {
                citizenbasis.Items1 = new object[1];
                citizenbasis.Items1[0] = addressConverter.ConvertToCorrespondentieAdresGrpbasis(citizen.AdrIns, citizen.IsAuthentic);
            }
            logger.Debug("CreatePerson: End");
            return citizenbasis;
        }
    }
}
