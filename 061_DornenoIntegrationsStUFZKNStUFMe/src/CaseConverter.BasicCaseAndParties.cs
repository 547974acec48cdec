/*
 * Converts between StUF ZKN case notifications (ZAKbasis) and CaseDto in both directions. Reading
 * a notification, private helpers fill CaseDto fields: a location string from the first related
 * object that yields an address, initiator email and phone, a BAG identifier built by
 * ConverterFactory.BAGConverter, and handler and responsible-person display strings. Writing a
 * message, ConvertToStUFCase builds a new ZAKbasis subtype, calls SetBasicCase for identifier and
 * description, then adds explanation, payment indication, extra elements and dates. SetCaseHandler
 * and SetCaseResponsiblePerson pass the DTO to CreateZAKBTRObjectFromXml, with a boolean that
 * tells the handler role from the responsible role.
 */
using AutoMapper;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
	public partial class CaseConverter : BaseConverter, ICaseConverter
	{
		/// <summary>
		/// Walks heeftBetrekkingOp in order and returns the first non-blank location, or null when
		/// no related object yields one. Within one related object an AOAzknbasis address is
		/// preferred over an OPRzknbasis one.
		/// </summary>
		private string ExtractCaseLocation(ZAKbasis zakkennisgeving)
		{
			string result = null;
			if ((zakkennisgeving.heeftBetrekkingOp != null) && (zakkennisgeving.heeftBetrekkingOp.Any()))
			{
				foreach (var relatedObject in zakkennisgeving.heeftBetrekkingOp)
				{
					if ((relatedObject.gerelateerde != null) &&
						 (relatedObject.gerelateerde.Items != null) &&
						(relatedObject.gerelateerde.Items.Any()))
					{
						var aoaZkn = relatedObject.gerelateerde.Items.OfType<AOAzknbasis>().FirstOrDefault(x => x != null);
						var oprZkn = relatedObject.gerelateerde.Items.OfType<OPRzknbasis>().FirstOrDefault(x => x != null);
						// A formatted AOA string is never null, so once an AOA node passes
						// ValidateAOA the OPR node is not consulted, even when every AOA part is
						// empty. The whitespace check below then discards that result and the loop
						// moves on.
						result = CreateAoaZknbasis(aoaZkn) ?? CreateOprZknbasis(oprZkn);
						if (string.IsNullOrWhiteSpace(result))
						{
							result = null;
						}
					}
					if (result != null)
					{
						// Collapses the space runs left by empty parts without trimming, e.g.
						// street "Markt", number "1", no letter or addition, postcode "1234AB",
						// place "Delft" gives "Markt 1   1234AB Delft", which becomes "Markt 1
						// 1234AB Delft".
						var regexBuilder = new Regex(@"[ ]{2,}", RegexOptions.None);
						result = regexBuilder.Replace(result, " ");
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Joins street name and place name with one space, or returns null for a null node. When
		/// both values are empty the result is a single space, which the caller treats as blank.
		/// </summary>
		private string CreateOprZknbasis(OPRzknbasis opRzknbasis)
		{
			string location = null;
			if (opRzknbasis != null)
			{
				logger.Debug("Using OPRzknbasis node to create Location");
				location = string.Format("{0} {1}",
					opRzknbasis.goropenbareRuimteNaam.GetValue<string>(string.Empty) ?? string.Empty,
					opRzknbasis.wplwoonplaatsNaam.GetValue<string>(string.Empty) ?? string.Empty);
			}
			return location;
		}
		/// <summary>
		/// Returns null unless the node passes ValidateAOA. Parts are ordered street, house number,
		/// house letter, addition, postcode, place.
		/// </summary>
		private string CreateAoaZknbasis(AOAzknbasis aoAzknbasis)
		{
			string location = null;
			if ((aoAzknbasis != null) && ValidateAOA(aoAzknbasis))
			{
				logger.Debug("Using AOAzknbasis node to create Location");
				location = string.Format("{0} {1} {2} {3} {4} {5}",
					aoAzknbasis.goropenbareRuimteNaam.GetValue<string>(string.Empty) ?? string.Empty,
					aoAzknbasis.huisnummer.GetValue<string>(string.Empty) ?? string.Empty,
					aoAzknbasis.huisletter.GetValue<string>(string.Empty) ?? string.Empty,
					aoAzknbasis.huisnummertoevoeging.GetValue<string>(string.Empty) ?? string.Empty,
					aoAzknbasis.postcode.GetValue<string>(string.Empty) ?? string.Empty,
					aoAzknbasis.wplwoonplaatsNaam.GetValue<string>(string.Empty) ?? string.Empty);
			}

			return location;
		}

		/// <summary>
		/// Reads the first non-null initiator. The "emailadres" and "telefoonnummer" extra elements
		/// win. The contact point is read only when neither is present, so an email extra element
		/// alone stops the phone from being taken from the contact point. Fields not found keep
		/// their existing caseDto values.
		/// </summary>
		private void SetInitiatorDetails(ZAKbasis zaKkennisgeving, CaseDto caseDto)
		{
			logger.Debug("SetInitiatorDetails: Start");
			var zakBtrInitBasis = (zaKkennisgeving?.heeftAlsInitiator)?.FirstOrDefault(x => x != null);
			if (zakBtrInitBasis == null)
			{
				logger.Debug("'heeftAlsInitiator' is not specified.");
				return;
			}

			// Set when either an email or a phone extra element is found, not only an address.
			var receivedAddress = false;

			if (zakBtrInitBasis.extraElementen != null)
			{
				var emailAddressExtraElement = zakBtrInitBasis.extraElementen.FirstOrDefault(x => x?.naam == "emailadres");

				if (emailAddressExtraElement != null)
				{
					caseDto.EmailAddress = emailAddressExtraElement.Value;
					logger.DebugFormat("ExtraElementen.EmailAddress='{0}'", caseDto.EmailAddress);
					receivedAddress = true;
				}

				var phoneNumberExtraElement = zakBtrInitBasis.extraElementen.FirstOrDefault(x => x?.naam == "telefoonnummer");

				if (phoneNumberExtraElement != null)
				{
					caseDto.PhoneNumber = phoneNumberExtraElement.Value;
					logger.DebugFormat("ExtraElementen.PhoneNumber='{0}'", caseDto.PhoneNumber);
					receivedAddress = true;
				}
			}

			if (!receivedAddress)
			{
				if (zakBtrInitBasis.heeftAlsAanspreekpunt?.gerelateerde != null)
				{
					var cpt = zakBtrInitBasis.heeftAlsAanspreekpunt.gerelateerde;

					if (cpt.emailadres != null)
					{
						caseDto.EmailAddress = cpt.emailadres.Value;
						logger.DebugFormat("heeftAlsAanspreekpunt.EmailAddress={0}", caseDto.EmailAddress);
					}

					if (cpt.telefoonnummer != null)
					{
						caseDto.PhoneNumber = cpt.telefoonnummer.Value;
						logger.DebugFormat("heeftAlsAanspreekpunt.PhoneNumber={0}", caseDto.PhoneNumber);
					}
				}
			}

			logger.Debug("SetInitiatorDetails: End");
		}

		/// <summary>
		/// Mappings are initialized on every call so they exist before the static AutoMapper Mapper
		/// is used.
		/// </summary>
		private static T MapZakRequest<T>(ZAKLKRequest request) where T : new()
		{
			MapperConfiguration.InitializeMappings();
			return Mapper.Map<ZAKLKRequest, T>(request);
		}

		/// <summary>
		/// Uses the first related object that holds an AOAzknbasis and stops there, whether or not
		/// an identifier results, so later related objects are never tried. Any exception is logged
		/// and swallowed, leaving caseDto.BAGObject as it was.
		/// </summary>
		private void SetBAGObject(ZAKbasis zakkennisgeving, CaseDto caseDto)
		{
			try
			{
				logger.Debug("SetBAGObject:Start");
				if (zakkennisgeving != null && zakkennisgeving.heeftBetrekkingOp?.Any() == true)
				{
					var BAGConverter = ConverterFactory.BAGConverter;
					foreach (var obj in zakkennisgeving.heeftBetrekkingOp)
					{
						if (obj.gerelateerde != null && obj.gerelateerde.Items != null)
						{
							var aoaZkn = obj.gerelateerde.Items.OfType<AOAzknbasis>().FirstOrDefault(x => x != null);
							if (aoaZkn != null)
							{
								logger.Debug("AOAzknbasis object received.");
								var uniqueId = BAGConverter.CreateBAGIdentifier(aoaZkn);
								if (string.IsNullOrWhiteSpace(uniqueId))
								{
									logger.Error("Generated BAGObject.UniqueId is null. Can't create BAGObject.");
									break;
								}
								caseDto.BAGObject = new BAGDto { UniqueId = uniqueId };
								break;
							}
						}
					}
				}
				logger.Debug("SetBAGObject:End");
			}
			catch (Exception ex)
			{
				logger.Error("Failed to retrieve BAGObject details from the message.");
				logger.Error(ex, ex);
			}
		}
		/// <summary>
		/// Picks the first heeftAlsUitvoerende entry whose validity period has no end value. If
		/// every entry has ended, ExtractCasePerson gets null, logs a warning and returns null, so
		/// Handler is set to null. zakkennisgeving must not be null.
		/// </summary>
		private void AssignCaseHandler(CaseDto caseDto, ZAKbasis zakkennisgeving)
		{
			if (zakkennisgeving.heeftAlsUitvoerende != null && zakkennisgeving.heeftAlsUitvoerende.Any())
			{
				logger.Debug("Extracting CaseHandler...");

				var zakHandler = zakkennisgeving.heeftAlsUitvoerende.FirstOrDefault(x => x.tijdvakGeldigheid?.eindGeldigheid?.Value == null);
				var handler = ExtractCasePerson(zakHandler);
				caseDto.Handler = string.IsNullOrWhiteSpace(handler) ? null : handler;
				logger.DebugFormat("CaseHandler='{0}'", caseDto.Handler);
			}
			else
			{
				logger.Debug("CaseHandler details are not provided in message.");
			}
		}
		/// <summary>
		/// Same selection as AssignCaseHandler, applied to heeftAlsVerantwoordelijke. An existing
		/// ResponsiblePerson is overwritten with null when no current entry yields a name.
		/// </summary>
		private void AssignCaseResponsiblePerson(CaseDto caseDto, ZAKbasis zakkennisgeving)
		{
			if (zakkennisgeving.heeftAlsVerantwoordelijke != null && zakkennisgeving.heeftAlsVerantwoordelijke.Any())
			{
				logger.Debug("Extracting Case ResponsiblePerson...");

				var zakResponsiblePerson = zakkennisgeving.heeftAlsVerantwoordelijke.FirstOrDefault(x => x.tijdvakGeldigheid?.eindGeldigheid?.Value == null);
				var responsiblePerson = ExtractCasePerson(zakResponsiblePerson);
				caseDto.ResponsiblePerson = string.IsNullOrWhiteSpace(responsiblePerson) ? null : responsiblePerson;
				logger.DebugFormat("Case ResponsiblePerson='{0}'", caseDto.ResponsiblePerson);
			}
			else
			{
				logger.Debug("Case ResponsiblePerson details are not provided in message.");
			}
		}
		/// <summary>
		/// Formats an MDWbasis as "initials prefix surname [identificatie]". Only when no MDWbasis
		/// item exists does it fall back to an OEHbasis as "name [identificatie]". A related object
		/// holding neither item returns null without a warning.
		/// </summary>
		private string ExtractCasePerson(ZAKBTRbasis zakBtrBasis)
		{
			string result = null;

			if (zakBtrBasis != null && zakBtrBasis.gerelateerde != null && zakBtrBasis.gerelateerde.Items != null && zakBtrBasis.gerelateerde.Items.Any())
			{
				var gerelateerde = zakBtrBasis.gerelateerde.Items.OfType<MDWbasis>().FirstOrDefault();
				if (gerelateerde != null)
				{
					result = string.Format("{0} {1} {2} [{3}]",
					gerelateerde.voorletters.GetValue<string>(string.Empty).ConstructFirstLetters() ?? string.Empty,
					gerelateerde.voorvoegselAchternaam.GetValue<string>(string.Empty) ?? string.Empty,
					gerelateerde.achternaam.GetValue<string>(string.Empty) ?? string.Empty,
					gerelateerde.identificatie.GetValue<string>(string.Empty) ?? string.Empty);
				}
				else
				{
					var gerelateerde1 = zakBtrBasis.gerelateerde.Items.OfType<OEHbasis>().FirstOrDefault();
					if (gerelateerde1 != null)
					{
						result = string.Format("{0} [{1}]",
							gerelateerde1.naam.GetValue<string>(string.Empty) ?? string.Empty,
							gerelateerde1.identificatie.GetValue<string>(string.Empty) ?? string.Empty);
					}
				}
			}
			else
			{
				logger.Warn("Provided 'ZAKBTRbasis' node doesn't contain person deails.");
			}

			// Cleans gaps from empty parts, e.g. initials "J", no prefix, surname "Jansen", no id:
			// "J  Jansen []" becomes "J Jansen []", then "J Jansen".
			if (result != null)
			{
				var regexBuilder = new Regex(@"[ ]{2,}", RegexOptions.None);
				result = regexBuilder.Replace(result, " ").Trim();
				result = result.Replace("[]", "").Trim();
				// Handles an identificatie of a single space, which formats as "[ ]" and survives
				// the collapse above.
				result = result.Replace("[ ]", "").Trim();
			}
			return result;
		}

		/// <summary>
		/// The DTO's ItemKey becomes the sending key and its Sleutelverzendend the receiving key.
		/// SetBasicCase fills identifier, entity type and description on the new object before the
		/// remaining fields are set. Explanation is truncated to 1000 characters.
		/// </summary>
		public T ConvertToStUFCase<T>(CaseDto stUFCaseDto, bool UseMarkAsCaseId) where T : ZAKbasis, new()
		{
			logger.Debug("ConvertToStUFCase : Start");
			var caseObject = new T
			{
				sleutelVerzendend = stUFCaseDto.ItemKey,
				sleutelOntvangend = stUFCaseDto.Sleutelverzendend
			};

			SetBasicCase(caseObject, stUFCaseDto, UseMarkAsCaseId);

			caseObject.toelichting = new Toelichtinge();
			caseObject.toelichting.Value = stUFCaseDto.Explanation.Truncate(1000);
			logger.DebugFormat("Case Explanation= {0}", caseObject.toelichting.Value);

            // Parsed case-insensitively. A null or unknown PaymentStatus leaves betalingsIndicatie
            // unset, while a numeric string parses as Enum.TryParse allows.
            BetalingsIndicatie paymentStatus;
            if (Enum.TryParse(stUFCaseDto.PaymentStatus, true, out paymentStatus))
			{
				caseObject.betalingsIndicatie = new BetalingsIndicatiee();                       
                caseObject.toelichting.exactSpecified = true;
                caseObject.betalingsIndicatie.Value = paymentStatus;
                logger.DebugFormat("Case PaymentStatus= {0}", caseObject.betalingsIndicatie.Value);
            }

			// Element order is betalingsIdentificatie, globaleLocatie, then each extended property
			// in enumeration order. A blank extended value is sent as noValue geenWaarde with its
			// Specified flag, not as an empty string.
			var extraElements = new System.Collections.Generic.List<ExtraElementenExtraElement>();
			if (!string.IsNullOrWhiteSpace(stUFCaseDto.PaymentID))
			{
				var paymentId = new ExtraElementenExtraElement { naam = "betalingsIdentificatie", Value = stUFCaseDto.PaymentID };
				extraElements.Add(paymentId);
				logger.DebugFormat("Case PaymentId {0}", stUFCaseDto.PaymentID);
			}
			if (!string.IsNullOrWhiteSpace(stUFCaseDto.Location))
			{
				var location = new ExtraElementenExtraElement { naam = "globaleLocatie", Value = stUFCaseDto.Location };
				extraElements.Add(location);
				logger.DebugFormat("ExtraElement Location '{0}'", stUFCaseDto.Location);
			}
			if (stUFCaseDto.ExtendedProperties != null && stUFCaseDto.ExtendedProperties.Any())
			{
				logger.Debug("mapping dynamic extra elements");
				foreach (var extendedProperty in stUFCaseDto.ExtendedProperties)
				{
					var dynamicElement = new ExtraElementenExtraElement();
					dynamicElement.naam = extendedProperty.Key;
					if (string.IsNullOrWhiteSpace(extendedProperty.Value))
					{
						dynamicElement.noValue = NoValue.geenWaarde;
						dynamicElement.noValueSpecified = true;
						logger.DebugFormat("mapped empty value for element:'{0}'", dynamicElement.naam);
					}
					else
					{
						dynamicElement.Value = extendedProperty.Value;
						logger.DebugFormat("mapped '{0}' value for element:'{1}'", dynamicElement.Value, dynamicElement.naam);
					}

					extraElements.Add(dynamicElement);
				}
				logger.Debug("finished mapping dynamic extra elements");
			}
			else
			{
				logger.Debug("no dynamic extra elements found.");
			}

			// An empty list leaves extraElementen as the new object left it, instead of sending an
			// empty array.
			if (extraElements.Any())
			{
				caseObject.extraElementen = extraElements.ToArray();
			}

			// A missing StartDate falls back to the current local time. registratiedatum below is
			// always set to the current time.
			if (stUFCaseDto.StartDate != null)
			{
				caseObject.startdatum = new Datume { Value = stUFCaseDto.StartDate.ToDecimal() };
			}
			else
			{
				caseObject.startdatum = new Datume { Value = DateTime.Now.ToDecimal() };
			}

			// PlannedEndDate, ActualEndDate and MaximumEndDate map to null elements when absent,
			// so no empty date node is sent.
			if (stUFCaseDto.PlannedEndDate != null)
			{
				caseObject.einddatumGepland = new Datume { Value = stUFCaseDto.PlannedEndDate.ToDecimal() };
			}
			else
			{
				caseObject.einddatumGepland = null;
			}

			caseObject.einddatum = new Datume();
			if (stUFCaseDto.ActualEndDate != null)
			{
				caseObject.einddatum = new Datume { Value = stUFCaseDto.ActualEndDate.ToDecimal() };
			}
			else
			{
				caseObject.einddatum = null;
			}

			caseObject.uiterlijkeEinddatum = stUFCaseDto.MaximumEndDate == null ? null : new Datume { Value = stUFCaseDto.MaximumEndDate.ToDecimal() };

			caseObject.registratiedatum = new Datume { Value = DateTime.Now.ToDecimal() };

			logger.Debug("CreateCase : End");
			return caseObject;
		}

		/// <summary>
		/// Sets entiteittype "ZAK". identificatie comes from UniqueId when UseMarkAsCaseId is true
		/// and from ExternalId otherwise. Description is truncated to 80 characters.
		/// </summary>
		public void SetBasicCase(ZAKbasis caseObject, CaseDto stUFCaseDto, bool UseMarkAsCaseId)
		{
			logger.Debug("Set basic case details: Start");
			if (caseObject == null)
			{
				caseObject = new ZAKbasis();
			}

			logger.DebugFormat("Case UseMarkAsCaseId={0}", UseMarkAsCaseId);
			caseObject.identificatie = new ZaakIdentificatiee();
			caseObject.entiteittype = "ZAK";
			if (UseMarkAsCaseId)
			{
				caseObject.identificatie.Value = stUFCaseDto.UniqueId;
			}
			else
			{
				caseObject.identificatie.Value = stUFCaseDto.ExternalId;
			}
			logger.DebugFormat("Case Identificatie= {0}", caseObject.identificatie.Value);

			caseObject.omschrijving = new Omschrijvinge();
			caseObject.omschrijving.Value = stUFCaseDto.Description.Truncate(80);

			logger.Debug("Set basic case details: End");
		}

		/// <summary>
		/// Does nothing but log when Handler is blank. Otherwise it forwards T and verwerkingssoort
		/// to CreateZAKBTRObjectFromXml with true, where SetCaseResponsiblePerson passes false.
		/// </summary>
		public void SetCaseHandler<T>(ZAKbasis caseObject, CaseDto caseDto, Verwerkingssoort? verwerkingssoort) where T : class
		{
			if (caseObject == null)
			{
				caseObject = new ZAKbasis();
			}

			if (!string.IsNullOrWhiteSpace(caseDto.Handler))
			{
				logger.Debug("Assigning Case Handler...");
				CreateZAKBTRObjectFromXml<T>(caseDto, caseObject, verwerkingssoort, true);
				logger.DebugFormat("Case Handler is {0}", caseDto.Handler);
			}
			else
			{
				logger.Debug("Case Handler is not assigned to the Case.");
			}
		}

		/// <summary>
		/// Mirrors SetCaseHandler for ResponsiblePerson and passes false as the role flag.
		/// </summary>
		public void SetCaseResponsiblePerson<T>(ZAKbasis caseObject, CaseDto caseDto, Verwerkingssoort? verwerkingssoort) where T : class
		{
			if (caseObject == null)
			{
				caseObject = new ZAKbasis();
			}

			if (!string.IsNullOrWhiteSpace(caseDto.ResponsiblePerson))
			{
				logger.Debug("Assigning Case ResponsiblePerson...");

				CreateZAKBTRObjectFromXml<T>(caseDto, caseObject, verwerkingssoort, false);
				logger.DebugFormat("Case ResponsiblePerson is {0}", caseDto.ResponsiblePerson);
			}
			else
			{
				logger.Debug("Case ResponsiblePerson is not assigned to the Case.");
			}

		}
	}
}
