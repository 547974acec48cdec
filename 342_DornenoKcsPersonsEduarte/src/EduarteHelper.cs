/*
 * Converts student (Deelnemer) and relative (Persoon) records returned by the Eduarte service into
 * PersonDto objects for the handlers in this namespace. The single-student conversion fills name,
 * gender, birth date, a physical address, contact data from code-keyed entries, nationality and a
 * deeplink. Values that have no dedicated DTO property are stored as named entries in
 * AdditionalInfoFields. The array overloads return null, not an empty list, for null or empty
 * input. ToAddressDto and ToAddressString serve only the student conversion, so relatives get no
 * address or contact data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;

namespace Dorneno.Kcs.Persons.Eduarte
{
	class EduarteHelper
	{
		#region Convert to Dto
		
		/// <summary>
		/// Delegates each element to the single-student overload, which returns null for a null
		/// element, so null entries are skipped instead of added.
		/// </summary>
		internal static List<PersonDto> ToPersonDto(Deelnemer[] students)
		{
			List<PersonDto> personDtoList = null;
			if (students != null && students.Length > 0)
			{
				personDtoList = new List<PersonDto>();
				foreach (Deelnemer p in students)
				{
					PersonDto personDto = ToPersonDto(p);
					if (personDto != null)
					{
						personDtoList.Add(personDto);
					}
				}
			}
							
			return personDtoList;
		}

		internal static PersonDto ToPersonDto(Deelnemer student)
		{
			PersonDto studentDto = null;
			if (student != null)
			{
				studentDto = new PersonDto();
								
				// Id holds the student number as text; the handlers convert it back with
				// Convert.ToInt32 when they call the service.
				studentDto.Id = student.deelnemernummer.ToString();
				studentDto.Identification = studentDto.Id;
				studentDto.Details = new PersonDetailsDto();
				
				DateTime dateOfborn;
				// Only the exact "dd-MM-yyyy" form parses, for example "10-05-2008"; a value such
				// as "2008-05-10" fails and leaves both DateOfBirth and IsAdult unset.
				if (DateTime.TryParseExact(student.geboortedatum, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateOfborn))
				{
					studentDto.Details.DateOfBirth = dateOfborn;
					// Adult from the 18th birthday onwards: a birth on 10-05-2008 counts as
					// adult from 10-05-2026.
					studentDto.Details.IsAdult = dateOfborn.AddYears(18) <= DateTime.Now;
				}
				
				studentDto.Details.FormalName = new PersonNameDto();
				studentDto.Details.FormalName.FirstNames = new List<string>();
				// Only the call name goes into FirstNames; the full first names are kept
				// separately in the "Voornamen" field below.
				if (!string.IsNullOrEmpty(student.roepnaam))
				{
					studentDto.Details.FormalName.FirstNames.Add(student.roepnaam);
				}
				studentDto.Details.FormalName.Surname = student.achternaam;
				studentDto.Details.FormalName.Prefix = student.voorvoegsel;
				// M, V and O map to Male, Female and Unknown; any other value leaves Gender at its
				// default.
				if (student.geslacht == geslacht.M)
				{
					studentDto.Details.FormalName.Gender = Gender.Male;
				}
				else if (student.geslacht == geslacht.V)
				{
					studentDto.Details.FormalName.Gender = Gender.Female;
				}
				else if (student.geslacht == geslacht.O)
				{
					studentDto.Details.FormalName.Gender = Gender.Unknown;
				}
				
				studentDto.Details.AddressName = new PersonAddressableNameDto();
				studentDto.Details.AddressName.Initials = student.voorletters;
				
				PersonFieldDto voornamenDto = new PersonFieldDto();
				voornamenDto.Name = "Voornamen";
				voornamenDto.Value = student.voornamen;
				voornamenDto.ValueType = FieldDataType.String;
				studentDto.AdditionalInfoFields.Add(voornamenDto);
				
				PersonFieldDto geboortenaamDto = new PersonFieldDto();
				geboortenaamDto.Name = "Geboortenaam";
				geboortenaamDto.Value = student.geboorteNaam;
				geboortenaamDto.ValueType = FieldDataType.String;
				studentDto.AdditionalInfoFields.Add(geboortenaamDto);
				
				if (student.adressen != null && student.adressen.Length > 0)
				{
					// Find Fysiek adres
					adres fysicalAddress = student.adressen.FirstOrDefault(a => a.fysiekadres);
					// Only the first address flagged fysiekadres becomes ResidentialAddress; any
					// further physical addresses are ignored.
					if (fysicalAddress != null)
					{
						studentDto.ResidentialAddress = ToAddressDto(fysicalAddress);
						
						DateTime geldigVan;
						// The start date is parsed with the current culture's rules rather than a
						// fixed format; if parsing fails, StartDate stays unset.
						if (DateTime.TryParse(fysicalAddress.geldigVan, out geldigVan))
						{
							studentDto.ResidentialAddress.StartDate = geldigVan;
						}
					}
					
					// Find GBA adres
					adres gbaAddress = student.adressen.FirstOrDefault(a => !a.fysiekadres);
					
					// Add GBA Address as additional info
					PersonFieldDto gbaAddressDto = new PersonFieldDto();
					// Both GBA fields are added whenever the address array is non-empty, even if
					// no non-physical address exists; in that case the values are empty strings.
					gbaAddressDto.Name = "GBA adres";
					gbaAddressDto.Value = ToAddressString(gbaAddress);
					gbaAddressDto.ValueType = FieldDataType.String;
					studentDto.AdditionalInfoFields.Add(gbaAddressDto);
					
					PersonFieldDto gbaAddressStartDateDto = new PersonFieldDto();
					gbaAddressStartDateDto.Name = "GBA adres van";
					gbaAddressStartDateDto.Value = gbaAddress != null ? gbaAddress.geldigVan : string.Empty;
					// The raw geldigVan text is stored unparsed, although the field is typed as
					// DateTime.
					gbaAddressStartDateDto.ValueType = FieldDataType.DateTime;
					studentDto.AdditionalInfoFields.Add(gbaAddressStartDateDto);
				}
				
				// Privé e-mailadres.
				PersonFieldDto privateEmailDto = new PersonFieldDto();
				// This field is added before the contact loop, so it is always present; its Value
				// stays unset unless a contact with code "E" fills it in.
				privateEmailDto.Name = "Privé e-mail adres";
				privateEmailDto.ValueType = FieldDataType.Email;
				privateEmailDto.IsEditable = true;
				studentDto.AdditionalInfoFields.Add(privateEmailDto);
				
				if (student.contactgegevens != null && student.contactgegevens.Length > 0)
				{
					foreach (contactgegeven cg in student.contactgegevens)
					{
						// Codes are compared after ToUpperInvariant, so "ge" matches "GE". Unknown
						// codes are ignored, and a later entry with the same code overwrites an
						// earlier one: with two "T" entries, the last one wins.
						switch(cg.soort.code.ToUpperInvariant())
						{
							case "T":
								// Telefoon
								studentDto.PhoneNumber = cg.contactgegeven1;
								break;
							
							case "G":
								// Tel. gsm
								studentDto.MobileNumber = cg.contactgegeven1;
								break;
							
							case "GE":
								// Email relatie
								studentDto.EmailAddress = cg.contactgegeven1;
								break;
							
							case "E":
								// Privé e-mailadres.
								privateEmailDto.Value = cg.contactgegeven1;
								break;
						}
					}
				}
				
				studentDto.AdministeredPersonDto = new AdministeredPersonDto();
				studentDto.AdministeredPersonDto.ServiceNumber = student.bsn;
				// nationaliteit1 takes precedence and nationaliteit2 is used only when the first
				// is null; only the name is copied, into two places.
				nationaliteit nationalities = student.nationaliteit1 ?? student.nationaliteit2;
				if (nationalities != null)
				{
					studentDto.AdministeredPersonDto.Nationality = new NationalityDto();
					studentDto.AdministeredPersonDto.Nationality.CountryId = nationalities.naam;
					studentDto.Nationality = new NationalityDto();
					studentDto.Nationality.CountryId = nationalities.naam;
				}
				
				//set deeplink in the format.app/deelnemer/Deelnemerkaart/{deelnemerNr}
				studentDto.SourceApplicationDeeplink = HandlerSettings.ApiUrl.Replace("services/api","app/deelnemer/Deelnemerkaart/"+studentDto.Id);
				// FetchDetailHandler compares a request's ObjectSource with this same namespace,
				// so only DTOs produced here are fetched in detail by it.
				studentDto.ObjectSource = typeof(EduarteHelper).Namespace;
			}
			
			return studentDto;
		}

		/// <summary>
		/// Returns null for a null or empty array. Relatives get only id, birth date, names, gender
		/// and initials.
		/// </summary>
		internal static List<PersonDto> ToPersonDto(Persoon[] relatives)
		{
			List<PersonDto> personDtoList = null;
			if (relatives != null && relatives.Length > 0)
			{
				personDtoList = new List<PersonDto>();
				foreach (Persoon r in relatives)
				{
					PersonDto personDto = new PersonDto();
					personDto.Id = r.id.ToString();
					personDto.Details = new PersonDetailsDto();
					DateTime dateOfborn;
					// The parse result is ignored; on failure TryParse sets dateOfborn to
					// DateTime.MinValue, and that value is stored as the birth date.
					DateTime.TryParse(r.geboortedatum, out dateOfborn);
					personDto.Details.DateOfBirth = dateOfborn;
					personDto.Details.FormalName = new PersonNameDto();
					personDto.Details.FormalName.FirstNames = new List<string>();
					if (!string.IsNullOrEmpty(r.voornamen))
					{
						// All first names go in as a single list entry, not split into separate
						// names.
						personDto.Details.FormalName.FirstNames.Add(r.voornamen);
					}
					personDto.Details.FormalName.Surname = r.achternaam;
					// The gender strings must match exactly, including case; any other text leaves
					// Gender at its default.
					if (r.geslacht == "Man")
					{
						personDto.Details.FormalName.Gender = Gender.Male;
					}
					else if (r.geslacht == "Vrouw")
					{
						personDto.Details.FormalName.Gender = Gender.Female;
					}
					else if (r.geslacht == "Onbekend")
					{
						personDto.Details.FormalName.Gender = Gender.Unknown;
					}
					personDto.Details.AddressName = new PersonAddressableNameDto();
					personDto.Details.AddressName.Initials = r.voorletters;
					
					personDto.ObjectSource = typeof(EduarteHelper).Namespace;
					
					personDtoList.Add(personDto);
				}
			}
			
			return personDtoList;
		}
		
		/// <summary>
		/// Returns null for a null address. The country Id and Name both receive the country name,
		/// or an empty string when land is null.
		/// </summary>
		private static PersonAddressDto ToAddressDto(adres address)
		{
			PersonAddressDto personAddress = null;
			
			if (address != null)
			{
				personAddress = new PersonAddressDto();
				personAddress.Address = new AddressDto();
				personAddress.Address.City = address.plaats;
				personAddress.Address.StreetName = address.straat;
				personAddress.Address.ZipCode = address.postcode;
				if (!string.IsNullOrEmpty(address.huisnummer))
				{
					// A non-numeric house number such as "12a" leaves HouseNumber unset.
					int houseNumber;
					if (int.TryParse(address.huisnummer, out houseNumber))
					{
						personAddress.Address.HouseNumber = houseNumber;
					}
				}
				personAddress.Address.HouseNumberAddition = address.huisnummerToevoeging;
				
				personAddress.Address.Country = new CountryDto();
				personAddress.Address.Country.Id = address.land != null ? address.land.naam : string.Empty;
				personAddress.Address.Country.Name = personAddress.Address.Country.Id;
			}
			
			return personAddress;
		} 
		
		/// <summary>
		/// Joins the parts with single spaces and trims after each step, so missing parts add no
		/// extra spaces. For example, "Kerkstraat", "12", null, "1234AB", "Utrecht" gives
		/// "Kerkstraat 12 1234AB Utrecht". A null address yields an empty string.
		/// </summary>
		private static string ToAddressString(adres address)
		{
			string addressString = string.Empty;
			
			if (address != null)
			{
				addressString = address.straat != null ? address.straat : string.Empty;
				addressString = addressString.Trim() + " " + address.huisnummer;
				addressString = addressString.Trim() + " " + address.huisnummerToevoeging;
				addressString = addressString.Trim() + " " + address.postcode;
				addressString = addressString.Trim() + " " + address.plaats;
			}
			
			return addressString.Trim();
		} 
		
		#endregion
	}
}
