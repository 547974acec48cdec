/*
 * Converts addresses both ways between a flat AddressDto and two StUF ZKN 0310 address groups:
 * VerblijfsadresGrpbasis, which holds each part in its own named field, and
 * CorrespondentieAdresGrpbasis, which holds most parts in a typed choice list (Items paired with
 * ItemsElementName). Both ConvertFrom methods return null for null input and otherwise build a new
 * AddressDto field by field. Both ConvertTo methods always return a new group, left empty when the
 * DTO is null. Each step logs its value at debug level, and the logger is the only state the class
 * keeps.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
	/// <inheritdoc />
	public class AddressConverter : IAddressConverter
	{
		/// <summary>
		/// Every method calls this before anything else, so it must be non-null; the constructor
		/// does not check it.
		/// </summary>
		private readonly ILog logger;

		/// <summary>
		/// Initializes a new instance of the <see cref="AddressConverter"/> class.
		/// </summary>
		/// <param name="logger">The logger.</param>
		public AddressConverter(ILog logger)
		{
			this.logger = logger;
		}

		/// <inheritdoc />
		public AddressDto ConvertFrom(VerblijfsadresGrpbasis addressVerblijfsadresGrpbasis)
		{
			this.logger.Debug("Convert To Visiting Address: Starts");
			// Stays null when the input group is null, so callers must handle a null result rather
			// than an empty address.
			AddressDto visitingAddress = null;
			if(addressVerblijfsadresGrpbasis != null)
			{
				visitingAddress = new AddressDto();
				//City
				visitingAddress.City = StufUtil.GetValue(addressVerblijfsadresGrpbasis.wplwoonplaatsNaam, string.Empty);
				this.logger.DebugFormat("City is {0}", visitingAddress.City);

				//Street
				if(addressVerblijfsadresGrpbasis.goropenbareRuimteNaam != null && !string.IsNullOrWhiteSpace(addressVerblijfsadresGrpbasis.goropenbareRuimteNaam.Value))
				{
					visitingAddress.Street = StufUtil.GetValue(addressVerblijfsadresGrpbasis.goropenbareRuimteNaam, string.Empty);
				}
				else if(addressVerblijfsadresGrpbasis.gorstraatnaam != null && !string.IsNullOrWhiteSpace(addressVerblijfsadresGrpbasis.gorstraatnaam.Value))
				{
					visitingAddress.Street = StufUtil.GetValue(addressVerblijfsadresGrpbasis.gorstraatnaam, string.Empty);
				}

				this.logger.DebugFormat("Street is {0}", visitingAddress.Street);

				//HouseLetter
				visitingAddress.HouseLetter = StufUtil.GetValue(addressVerblijfsadresGrpbasis.aoahuisletter, string.Empty);
				this.logger.DebugFormat("HouseLetter is {0}", visitingAddress.HouseLetter);

				//HouseNumber
				visitingAddress.HouseNumber = StufUtil.GetValue(addressVerblijfsadresGrpbasis.aoahuisnummer, string.Empty);
				this.logger.DebugFormat("HouseNumber is {0}", visitingAddress.HouseNumber);

				//HouseNumberAddon
				visitingAddress.HouseNumberAddon = StufUtil.GetValue(addressVerblijfsadresGrpbasis.aoahuisnummertoevoeging, string.Empty);
				this.logger.DebugFormat("HouseNumberAddon is {0}", visitingAddress.HouseNumberAddon);

				//PostCode
				visitingAddress.PostCode = StufUtil.GetValue(addressVerblijfsadresGrpbasis.aoapostcode, string.Empty);
				this.logger.DebugFormat("PostCode is {0}", visitingAddress.PostCode);
			}
			this.logger.Debug("Convert To Visiting Address: Ends");
			return visitingAddress;
		}

		/// <inheritdoc />
		public AddressDto ConvertFrom(CorrespondentieAdresGrpbasis subcorrespondentieAdres)
		{
			this.logger.Debug("Convert To Correspondence Address: Starts");
			AddressDto correspondenceAddress = null;
			if(subcorrespondentieAdres != null)
			{
				correspondenceAddress = new AddressDto();
				//City
				correspondenceAddress.City = StufUtil.GetValue(subcorrespondentieAdres.wplwoonplaatsNaam, string.Empty);
				this.logger.DebugFormat("City is {0}", correspondenceAddress.City);

				//PostCode
				correspondenceAddress.PostCode = StufUtil.GetValue(subcorrespondentieAdres.postcode, string.Empty);
				this.logger.DebugFormat("PostCode is {0}", correspondenceAddress.PostCode);

				// In the correspondence group, house letter, addon, post number, street and house
				// number sit in the Items choice array. Without Items, only City and PostCode are
				// filled.
				if(subcorrespondentieAdres.Items != null && subcorrespondentieAdres.Items.Any())
				{
					//HouseLetter
					Huisletteringe huisangowijzHuisletter = subcorrespondentieAdres.Items.OfType<Huisletteringe>().FirstOrDefault();
					if(huisangowijzHuisletter != null && !string.IsNullOrWhiteSpace(huisangowijzHuisletter.Value))
					{
						correspondenceAddress.HouseLetter = StufUtil.GetValue(huisangowijzHuisletter, string.Empty);
					}

					this.logger.DebugFormat("HouseLetter is {0}", correspondenceAddress.HouseLetter);

					//HouseNumberAddon
					Huisnummertoevoeginge huisnummertoevoeginge = subcorrespondentieAdres.Items.OfType<Huisnummertoevoeginge>().FirstOrDefault();
					if(huisnummertoevoeginge != null && !string.IsNullOrWhiteSpace(huisnummertoevoeginge.Value))
					{
						correspondenceAddress.HouseNumberAddon = StufUtil.GetValue(huisnummertoevoeginge, string.Empty);
					}

					this.logger.DebugFormat("HouseNumberAddon is {0}", correspondenceAddress.HouseNumberAddon);

					//FreePostNumber
					PostadresNummere postadresNummere = subcorrespondentieAdres.Items.OfType<PostadresNummere>().FirstOrDefault();
					if(postadresNummere != null)
					{
						// The post number goes into both FreePostNumber and POBox, whether or not
						// a postadresType is present, and even when its Value is null.
						correspondenceAddress.FreePostNumber = correspondenceAddress.POBox = postadresNummere.Value;
					}

					this.logger.DebugFormat("FreePostNumber = {0}", correspondenceAddress.FreePostNumber);

					//Street
					PostadresTypee postadresType = subcorrespondentieAdres.Items.OfType<PostadresTypee>().FirstOrDefault();
					// A postadresType with a specified value marks a post address: Street becomes
					// a fixed word and HouseNumber becomes the post number. Otherwise the street
					// and house number come from the regular elements. For example, Postbus with
					// number 1234 gives Street "Postbus", HouseNumber "1234" and MailAddress
					// "Postbus 1234". A type other than Postbus or Antwoordnummer leaves Street
					// unset.
					if(postadresType != null && !postadresType.noValueSpecified)
					{
						PostadresType outPostadesType = postadresType.Value;
						this.logger.DebugFormat("PostadresTypee = {0}", outPostadesType);
						if(outPostadesType == PostadresType.Postbus)
						{
							correspondenceAddress.Street = "Postbus";
						}
						else if(outPostadesType == PostadresType.Antwoordnummer)
						{
							correspondenceAddress.Street = "Antwoordnummer";
						}

						this.logger.DebugFormat("Street = {0}", correspondenceAddress.Street);

						if(postadresNummere != null)
						{
							correspondenceAddress.HouseNumber = postadresNummere.Value;
							this.logger.DebugFormat("HouseNumber = {0}", correspondenceAddress.HouseNumber);
						}

						// Trim removes the separating space when either part is missing, so Street
						// "Antwoordnummer" with no number gives "Antwoordnummer".
						correspondenceAddress.MailAddress = $"{correspondenceAddress.Street} {correspondenceAddress.HouseNumber}"
							.Trim();

						this.logger.DebugFormat("MailAddress = {0}", correspondenceAddress.MailAddress);
					}
					else
					{
						// NaamgevingObjecte is preferred over Straatnaame. Unlike the other
						// fields, only null is checked here, so an empty string is accepted as the
						// street.
						NaamgevingObjecte naamgevingObjecte = subcorrespondentieAdres.Items.OfType<NaamgevingObjecte>().FirstOrDefault();
						if(naamgevingObjecte != null && naamgevingObjecte.Value != null)
						{
							correspondenceAddress.Street = naamgevingObjecte.Value;
						}
						else
						{
							Straatnaame straat = subcorrespondentieAdres.Items.OfType<Straatnaame>().FirstOrDefault();
							if(straat != null && straat.Value != null)
							{
								correspondenceAddress.Street = straat.Value;
							}
						}

						this.logger.DebugFormat("Street is = {0}", correspondenceAddress.Street);

						Huisnummeringe huisnummeringe = subcorrespondentieAdres.Items.OfType<Huisnummeringe>().FirstOrDefault();
						if(huisnummeringe != null && !string.IsNullOrWhiteSpace(huisnummeringe.Value))
						{
							correspondenceAddress.HouseNumber = StufUtil.GetValue(huisnummeringe, string.Empty);
						}

						this.logger.DebugFormat("HouseNumber is {0}", correspondenceAddress.HouseNumber);
					}
				}
			}
			this.logger.Debug("Convert To Correspondence Address: Ends");
			return correspondenceAddress;
		}

		/// <inheritdoc />
		public VerblijfsadresGrpbasis ConvertToVerblijfsadresGrpbasis(AddressDto addressDto, bool isAuthentic)
		{
			this.logger.Debug("CreateAddress: Start");
			// Created even for a null DTO, so the caller always receives a non-null group, which
			// then has no authentiek element.
			var verblijfsadresGrpbasis = new VerblijfsadresGrpbasis();
			if(addressDto != null)
			{
				// Item0 is used for authentic and Item1 otherwise. The Specified flags are set to
				// true so the XML serializer emits Value and metagegeven.
				verblijfsadresGrpbasis.authentiek = new Authentiek
				{
					Value = isAuthentic ? Indicatie.Item0 : Indicatie.Item1,
					ValueSpecified = true
				};
				verblijfsadresGrpbasis.authentiek.metagegeven = true;
				verblijfsadresGrpbasis.authentiek.metagegevenSpecified = true;

				// Each field is copied only when non-blank, so a whitespace value leaves the
				// element absent rather than empty.
				if(!string.IsNullOrWhiteSpace(addressDto.City))
				{
					verblijfsadresGrpbasis.wplwoonplaatsNaam = new WoonplaatsNaame
					{
						Value = addressDto.City
					};
					this.logger.DebugFormat("City is : {0}", verblijfsadresGrpbasis.wplwoonplaatsNaam.Value);
				}

				if(!string.IsNullOrWhiteSpace(addressDto.Street))
				{
					// The street is always written to gorstraatnaam, never to
					// goropenbareRuimteNaam, and is limited with Truncate(24). Reading the result
					// back with ConvertFrom therefore takes the gorstraatnaam branch and yields
					// the shortened name.
					verblijfsadresGrpbasis.gorstraatnaam = new Straatnaame
					{
						Value = addressDto.Street.Truncate(24)
					};
					this.logger.DebugFormat("Street is : {0}", verblijfsadresGrpbasis.gorstraatnaam.Value);
				}

				if(!string.IsNullOrWhiteSpace(addressDto.PostCode))
				{
					verblijfsadresGrpbasis.aoapostcode = new Postcodee
					{
						Value = addressDto.PostCode
					};
					this.logger.DebugFormat("PostCode is : {0}", verblijfsadresGrpbasis.aoapostcode.Value);
				}

				if(!string.IsNullOrWhiteSpace(addressDto.HouseNumber))
				{
					verblijfsadresGrpbasis.aoahuisnummer = new Huisnummeringe
					{
						Value = addressDto.HouseNumber
					};
					this.logger.DebugFormat("HouseNumber is : {0}", verblijfsadresGrpbasis.aoahuisnummer.Value);
				}

				if(!string.IsNullOrWhiteSpace(addressDto.HouseLetter))
				{
					verblijfsadresGrpbasis.aoahuisletter = new Huisletteringe
					{
						Value = addressDto.HouseLetter
					};
					this.logger.DebugFormat("HouseLetter is : {0}", verblijfsadresGrpbasis.aoahuisletter.Value);
				}

				if(!string.IsNullOrWhiteSpace(addressDto.HouseNumberAddon))
				{
					verblijfsadresGrpbasis.aoahuisnummertoevoeging = new Huisnummertoevoeginge
					{
						Value = addressDto.HouseNumberAddon
					};
					this.logger.DebugFormat("HouseNumberAddon is : {0}", verblijfsadresGrpbasis.aoahuisnummertoevoeging.Value);
				}
			}
			this.logger.Debug("CreateAddress: End");
			return verblijfsadresGrpbasis;
		}

		/// <inheritdoc/>
		public CorrespondentieAdresGrpbasis ConvertToCorrespondentieAdresGrpbasis(AddressDto addressDto, bool isAuthentic)
		{
			this.logger.Debug("Mapping correspondenceAddress...");
			var correspondentieAdresGrpbasis = new CorrespondentieAdresGrpbasis();
			// Stays null unless Street is non-blank, and it gates whether authentiek and
			// straatnaam are added below.
			Straatnaame straatnaame = null;

			// A null DTO yields an empty group whose Items and ItemsElementName are both left
			// null.
			if(addressDto == null)
			{
				this.logger.Debug("CorrespondenceAddress mapped successfully.");
				return correspondentieAdresGrpbasis;
			}

			// Parallel lists whose indexes must match: the serializer names Items[i] by
			// ItemsElementName[i], so every items.Add must be followed by the matching
			// ItemsChoiceType add.
			var items = new List<object>();
			var itemsElementNames = new List<ItemsChoiceType>();

			// Here City is stored as a NaamgevingObjecte, whereas the residence group stores it as
			// a WoonplaatsNaame.
			if(!string.IsNullOrWhiteSpace(addressDto.City))
			{
				correspondentieAdresGrpbasis.wplwoonplaatsNaam = new NaamgevingObjecte
				{
					Value = addressDto.City
				};
				this.logger.DebugFormat("City is : {0}", correspondentieAdresGrpbasis.wplwoonplaatsNaam.Value);
			}

			if(!string.IsNullOrWhiteSpace(addressDto.Street))
			{
				// The comparison ignores case, because the third argument is true. A Postbus or
				// Antwoordnummer street also emits postadresType and postadresNummer and still
				// gets a straatnaam below. For example, Street "POSTBUS" with HouseNumber "12"
				// produces postadresType, postadresNummer 12, authentiek, straatnaam "POSTBUS" and
				// huisnummer 12, which ConvertFrom reads back as Street "Postbus", HouseNumber
				// "12".
				if(string.Compare(addressDto.Street, "postbus", true) == 0 || string.Compare(addressDto.Street, "antwoordnummer", true) == 0)
				{
					var postadresType = new PostadresTypee();
					postadresType.Value = string.Compare(addressDto.Street, "postbus", true) == 0
						? PostadresType.Postbus
						: PostadresType.Antwoordnummer;

					items.Add(postadresType);
					itemsElementNames.Add(ItemsChoiceType.postadresType);

					var postadresNummere = new PostadresNummere();
					// Without a house number, postadresNummer is still sent, with noValue
					// Gemarkeerdalsonbekend and noValueSpecified true instead of a value.
					if(string.IsNullOrWhiteSpace(addressDto.HouseNumber))
					{
						postadresNummere.noValue = NoValue.Gemarkeerdalsonbekend;
						postadresNummere.noValueSpecified = true;
					}
					else
					{
						postadresNummere.Value = addressDto.HouseNumber;
					}

					this.logger.DebugFormat("HouseNumber is : {0}", addressDto.HouseNumber);

					items.Add(postadresNummere);
					itemsElementNames.Add(ItemsChoiceType.postadresNummer);
				}

				straatnaame = new Straatnaame
				{
					Value = addressDto.Street.Truncate(24)
				};
			}

			if(straatnaame != null)
			{
				// authentiek is added only when there is a street, and it is placed just before
				// straatnaam. Unlike ConvertToVerblijfsadresGrpbasis, no authentic flag is written
				// for an address without a street.
				var authentiek = new Authentiek
				{
					metagegeven = true,
					metagegevenSpecified = true,
					Value = isAuthentic ? Indicatie.Item0 : Indicatie.Item1,
					ValueSpecified = true
				};
				items.Add(authentiek);
				itemsElementNames.Add(ItemsChoiceType.authentiek);
				this.logger.DebugFormat("authentiek is : {0}", authentiek.Value);

				items.Add(straatnaame);
				itemsElementNames.Add(ItemsChoiceType.straatnaam);
				this.logger.DebugFormat("Street is : {0}", straatnaame.Value);
			}
			// PostCode, like City, is a named property of the group rather than an entry in the
			// choice list.
			if(!string.IsNullOrWhiteSpace(addressDto.PostCode))
			{
				correspondentieAdresGrpbasis.postcode = new Postcodee
				{
					Value = addressDto.PostCode
				};
				this.logger.DebugFormat("PostCode is : {0}", correspondentieAdresGrpbasis.postcode.Value);
			}

			if(!string.IsNullOrWhiteSpace(addressDto.HouseNumber))
			{
				var huisnummeringe = new Huisnummeringe
				{
					Value = addressDto.HouseNumber
				};
				items.Add(huisnummeringe);
				itemsElementNames.Add(ItemsChoiceType.huisnummer);
				this.logger.DebugFormat("HouseNumber is : {0}", huisnummeringe.Value);
			}

			if(!string.IsNullOrWhiteSpace(addressDto.HouseLetter))
			{
				var huisletteringe = new Huisletteringe
				{
					Value = addressDto.HouseLetter
				};
				items.Add(huisletteringe);
				itemsElementNames.Add(ItemsChoiceType.huisletter);
				this.logger.DebugFormat("HouseLetter is : {0}", huisletteringe.Value);
			}

			if(!string.IsNullOrWhiteSpace(addressDto.HouseNumberAddon))
			{
				var huisnummertoevoeginge = new Huisnummertoevoeginge
				{
					Value = addressDto.HouseNumberAddon
				};
				items.Add(huisnummertoevoeginge);
				itemsElementNames.Add(ItemsChoiceType.huisnummertoevoeging);
				this.logger.DebugFormat("HouseNumberAddon is : {0}", huisnummertoevoeginge.Value);
			}

			// Both arrays are assigned even when empty, so a non-null DTO always yields non-null,
			// possibly empty, arrays of equal length.
			correspondentieAdresGrpbasis.Items = items.ToArray();
			correspondentieAdresGrpbasis.ItemsElementName = itemsElementNames.ToArray();

			this.logger.Debug("CorrespondenceAddress mapped successfully.");
			return correspondentieAdresGrpbasis;
		}
	}
}
