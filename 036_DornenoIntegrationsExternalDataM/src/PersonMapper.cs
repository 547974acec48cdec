/*
 * Turns a Key2GBAV person-list response into PersonDto objects, one for each non-null person list,
 * each flagged as coming from the national source. For each list, MapPerson walks every category
 * stack and occurrence in order and dispatches on the category number: 1 gives the person's own
 * details, 5 a partner used for the married surname, 8 the address, 7 the secrecy indicator and 6
 * the date of death. Within an occurrence, the element number chooses which field gets the
 * element's value. Place codes are resolved through CityCodeMapper, and yyyyMMdd dates through
 * HandleDateExceptions, which also accepts a zero month or day.
 */
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.Key2GBAV;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.Key2GBAV
{
    public static class PersonMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonMapper));
        /// <summary>
        /// A null response, a null list or an empty list only logs an error and returns an empty
        /// list, so callers get an empty list rather than null.
        /// </summary>
        public static List<PersonDto> ToPerson(this Antwoord stufResponse)
        {
            var people = new List<PersonDto>();
            if (stufResponse == null || stufResponse.persoonslijsten == null)
            {
                Logger.Error("Response is not valid or empty.");
            }
            else if (!stufResponse.persoonslijsten.Any())
            {
                Logger.Error("No person details found in Key2GBAV response.");
            }
            else
            {
                Logger.DebugFormat("Mapping Key2GBAV response details to person... Count='{0}'", stufResponse.persoonslijsten.Length);
                foreach (var pl in stufResponse.persoonslijsten)
                {
                    if (pl != null)
                    {
                        var person = MapPerson(pl);
                        person.IsFromNationalSource = true;
                        people.Add(person);
                    }
                }
                Logger.Debug("Mapped Key2GBAV response details sucessfully.");
            }
            return people;
        }

        /// <summary>
        /// The result depends on the order of stacks and occurrences, because later occurrences
        /// replace objects and overwrite fields that earlier ones set.
        /// </summary>
        private static PersonDto MapPerson(PL pl)
        {
            Logger.Debug("Mapping PersonDetails....");
            PersonDto personDto = new PersonDto();
            foreach (Categoriestapel categoriestapel in pl.categoriestapels)
            {
                foreach (Categorievoorkomen catOccurance in categoriestapel.categorievoorkomens)
                {
                    if (catOccurance.categorienummer == 1)
                    {
                        // This replaces personDto with a new object built from all category 1
                        // occurrences in the stack, so an address, secrecy flag, death date or
                        // married surname mapped earlier is lost; those values survive only when
                        // they are mapped after category 1.
                        personDto = MapPerson(categoriestapel, 1);
                    }
                    else if (catOccurance.categorienummer == 5)
                    {
                        /* categorie 5 can have multiple occurences, an occurence without a 710 element defines the marital Surname */
                        if (catOccurance.elementen == null || !catOccurance.elementen.Any(x => x.nummer == 710))
                            PersonExtension.ConstructMarriedPersonName(personDto, MapPerson(categoriestapel, 5));
                        // The partner passed to ConstructMarriedPersonName is built from every
                        // category 5 occurrence in the stack, including those with a 710 element,
                        // because MapPerson(categoriestapel, 5) reads them all.
                        Logger.DebugFormat("Surname with considering partner {0}", personDto.Surname);
                    }
                    else if (catOccurance.categorienummer == 8)
                    {
                        // Each category 8 occurrence starts a fresh address, so the last such
                        // occurrence decides the whole address.
                        personDto.AdrVbl = new AddressDto();
                        if (catOccurance.elementen != null)
                        {
                            foreach (Element element in catOccurance.elementen)
                            {
                                Logger.DebugFormat("ElementNumber[categorienummer:8]={0}", element.nummer);
                                // MunicipalityCode is set before the city precedence check below,
                                // so it is kept even when element 1170 supplies the city.
                                if (element.nummer == 910)
                                { 
                                    personDto.AdrVbl.MunicipalityCode = element.waarde;
                                    Logger.DebugFormat("Key2GBAV MunicipalityCode :{0}", personDto.AdrVbl.MunicipalityCode);
                                }
                                if (element.nummer == 1160)
                                {
                                    personDto.AdrVbl.PostCode = element.waarde;
                                }
                                // If the occurrence has any 1170, that element alone sets City and
                                // 1020 or 910 skip to the next element; otherwise the later of
                                // 1020 (used as is) and 910 (looked up as a code) wins, e.g.
                                // 910="0363" alone gives the name found for "363", or an empty
                                // string.
                                if (element.nummer == 1170 || element.nummer == 1020 || element.nummer == 910)
                                {
                                    if (catOccurance.elementen.Any(x => x.nummer == 1170)  && element.nummer != 1170)
                                    {
                                        continue;
                                    }
                                    personDto.AdrVbl.City = GetCityNameByCode(element);
                                }
                                if (element.nummer == 1110)
                                {
                                    
                                    personDto.AdrVbl.Street = element.waarde;
                                }
                                if (element.nummer == 1120)
                                {
                                    personDto.AdrVbl.HouseNumber = element.waarde;
                                }
                                if (element.nummer == 1130)
                                {
                                    
                                    personDto.AdrVbl.HouseLetter = element.waarde;
                                }
                                if (element.nummer == 1140)
                                {
                                    
                                    personDto.AdrVbl.HouseNumberAddon = element.waarde;
                                }
                                if (element.nummer == 1150)
                                {
                                    
                                    personDto.AdrVbl.HouseNumberIndication = element.waarde;
                                }
                                if (element.nummer == 1310)
                                {
                                    personDto.AdrVbl.CountryName = element.waarde;
                                }
                                Logger.DebugFormat("Key2GBAV CountryName :{0}", personDto.AdrVbl.CountryName);
                                if (element.nummer == 1330)
                                {
                                    
                                    personDto.AdrVbl.ForeignAddress1 = element.waarde;
                                }
                                Logger.DebugFormat("Key2GBAV ForeignAddress1 :{0}", personDto.AdrVbl.ForeignAddress1);
                                if (element.nummer == 1340)
                                {
                                    
                                    personDto.AdrVbl.ForeignAddress2 = element.waarde;
                                }
                                Logger.DebugFormat("Key2GBAV ForeignAddress2 :{0}", personDto.AdrVbl.ForeignAddress2);
                                if (element.nummer == 1350)
                                {
                                    
                                    personDto.AdrVbl.ForeignAddress3 = element.waarde;
                                }
                                Logger.DebugFormat("Key2GBAV ForeignAddress3 :{0}", personDto.AdrVbl.ForeignAddress3);
                                // This is rebuilt after each element, so the final value includes
                                // all three lines, each followed by a newline; a missing line
                                // becomes an empty one, e.g. only 1330="A" gives "A", newline,
                                // newline, newline.
                                personDto.AdrVbl.ForeignAddress = $"{personDto.AdrVbl.ForeignAddress1}{Environment.NewLine}{personDto.AdrVbl.ForeignAddress2}{Environment.NewLine}{personDto.AdrVbl.ForeignAddress3}{Environment.NewLine}";
                                Logger.DebugFormat("ForeignAddress = {0}", personDto.AdrVbl.ForeignAddress);
                            }
                        }
                        // This runs even when the occurrence has no elements, on the empty address
                        // created above.
                        AddressExtension.ConstructMailAddress(personDto.AdrVbl);
                    }
                    else if (catOccurance.categorienummer == 7)
                    {
                        personDto.AdrVbl = new AddressDto();
                        if (catOccurance.elementen != null)
                        {
                            foreach (Element element in catOccurance.elementen)
                            {
                                Logger.DebugFormat("ElementNumber (7)" + element.nummer.ToString());
                                if (element.nummer == 7010)
                                {
                                    // int.Parse throws a FormatException when the value is empty
                                    // or not numeric.
                                    personDto.IndicateSecret = int.Parse(element.waarde);
                                }
                            }
                        }
                    }
                    else if (catOccurance.categorienummer == 6 && catOccurance.elementen != null)
                    {
                        foreach (var element in catOccurance.elementen)
                        {
                            if (element.nummer == 810 && !string.IsNullOrEmpty(element.waarde))
                            {
                                // The empty check keeps HandleDateExceptions, which needs eight
                                // characters, from seeing a blank value.
                                personDto.DateOfDeath = HandleDateExceptions(element.waarde);
                                Logger.DebugFormat("Date Of Death : {0}", personDto.DateOfDeath);
                            }
                        }
                    }
                }
            }
            Logger.Debug("Mapped PersonDetails successfully.");
            return personDto;
        }

        /// <summary>
        /// Builds a new PersonDto from every occurrence in the stack whose number equals category,
        /// so for repeated element numbers the last occurrence wins.
        /// </summary>
        private static PersonDto MapPerson(Categoriestapel categoriestapel, int category)
        {
            Logger.DebugFormat("Mapping details for Category = {0}", category);
            var personDto = new PersonDto();
            foreach (var occurance in categoriestapel.categorievoorkomens)
            {
                if (occurance.categorienummer == category && occurance.elementen != null)
                {
                    // Occurrences whose elementen is null are skipped, like the checks in the caller.
                    foreach (var element in occurance.elementen)
                    {
                        Logger.DebugFormat("element.nummer  {0}", element.nummer);
                        if (element.nummer == 110)
                        {
                            personDto.AdministrativeNumber = element.waarde;
                        }
                        if (element.nummer == 120)
                        {
                            personDto.BsnNumber = element.waarde;
                            Logger.DebugFormat("BsnNumber {0}", personDto.BsnNumber);
                        }
                        if (element.nummer == 210)
                        {
                            personDto.FirstNames = element.waarde;
                            Logger.DebugFormat("FirstName {0}", personDto.FirstNames);
                        }
                        if (element.nummer == 240)
                        {
                            personDto.Surname = element.waarde;
                            // One element 240 sets all three name fields to the same value.
                            personDto.FamilyName = personDto.FullName = personDto.Surname;
                            Logger.DebugFormat("Surname/FamilyName/FullName {0}", personDto.Surname);
                        }
                        if (element.nummer == 220)
                        {
                            personDto.NobleTitlePredicate = element.waarde;
                        }
                        if (element.nummer == 310 && !string.IsNullOrEmpty(element.waarde))
                        {
                            personDto.BirthDay = HandleDateExceptions(element.waarde);
                            Logger.DebugFormat("Birth day : {0}", personDto.BirthDay);
                        }
                        if (element.nummer == 6110)
                        {
                            personDto.IndicationNameUse = element.waarde;
                        }
                        if (element.nummer == 410)
                        {
                            personDto.Sex = element.waarde.ParseGender();
                        }
                        // This is called after every element, not once, so the salutation is
                        // recomputed each time a sex or name field changes.
                        personDto.ConstructPersonSalutation();
                        if (element.nummer == 320)
                        {
                            var cityName = CityCodeMapper.GetCityName(element.waarde);
                            // When the code has no name in the table, the raw code is kept as the
                            // birthplace.
                            personDto.BirthPlace = string.IsNullOrWhiteSpace(cityName) ? element.waarde : cityName;
                        }
                        if (element.nummer == 230)
                        {
                            personDto.Prefix = element.waarde;
                        }

                    }
                }
            }
            // This runs once after all elements, so first letters come from the final FirstNames.
            personDto.ConstructFirstLetters();
            Logger.DebugFormat("Successfully mapped details for Category = {0}", category);
            return personDto;
        }
        /// <summary>
        /// The date must have at least eight characters in yyyyMMdd form. Zero parts are mapped to
        /// the first day of the year or month, with a marker second: 1 when month and day are both
        /// zero, 59 when only the day is zero.
        /// </summary>
        public static DateTime HandleDateExceptions(string date)
        {
            DateTime result;
            // Reformats as yyyy-MM-dd before parsing, e.g. "19800315" becomes "1980-03-15".
            if (DateTime.TryParse(string.Format("{0}-{1}-{2}", date.Substring(0, 4), date.Substring(4, 2), date.Substring(6, 2)), out result))
            { 
                {
                Logger.DebugFormat("DateTime.TryParse condition sucessful. Date : {0}", result); 
                }
            }
            else
                {
                    // Reached only when parsing fails; Convert.ToInt32 throws a FormatException if
                    // these parts are not numeric.
                    int iYear = Convert.ToInt32(date.Substring(0, 4));
                    int iMonth = Convert.ToInt32(date.Substring(4, 2));
                    int iDay = Convert.ToInt32(date.Substring(6, 2));
                    Logger.DebugFormat("Date before processing : {0}", date);
                    // E.g. "19800000" gives 1 January 1980 at 00:00:01 and "19800300" gives 1
                    // March 1980 at 00:00:59. A month above 12 with a zero day makes the DateTime
                    // constructor throw.
                    if (iYear >= 1753 && iYear <= 9999)
                    {
                        Logger.DebugFormat("Year : {0}", iYear);
                        if (iMonth == 0 && iDay == 0)
                        {
                            Logger.DebugFormat("Month : {0} , Day : {1}", iMonth, iDay);
                            result = new DateTime(iYear, 1, 1, 0, 0, 1);
                        }
                        else if (iDay == 0)
                        {
                            Logger.DebugFormat("Day : {0}", iDay);
                            result = new DateTime(iYear, iMonth, 1, 0, 0, 59);
                        }
                    }
                }
            // A year outside 1753 to 9999, or a zero month with a non-zero day, matches no branch,
            // so the value TryParse left on failure, DateTime.MinValue, is returned.
            Logger.DebugFormat("Processed date : {0}", result);
            return result;
        }

        /// <summary>
        /// Values of 1170 and 1020 are used directly as the city name; a 910 value is treated as a
        /// code and looked up. Any other element number yields an empty string.
        /// </summary>
        private static string GetCityNameByCode(Element element)
        {
            string municipalityName = string.Empty;
            if (element.nummer == 1170)
            {
                municipalityName = element.waarde;
            }
            else if (element.nummer == 1020)
            {
                municipalityName = element.waarde;
            }
            else if (element.nummer == 910)
            {
                municipalityName = CityCodeMapper.GetCityName(element.waarde);
            }
            
            return municipalityName;
        }
    }
}
