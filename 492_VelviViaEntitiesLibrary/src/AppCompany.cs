/*
 * Loads a Company entity for the app layer and fills its split address fields from the item's data
 * row. Both Retrieve overloads fill Entity through the base class and then call ParseFieldMappings
 * with the row. ParseFieldMappings reflects over the public properties declared on the Company
 * type. When a mailing or visiting address property shares its source field with other mappings,
 * it parses that one field into street name, house number, letter and addition.
 */
using System;
using Dorneno.DornenoApp;
using System.Data;

namespace VelviVia.Entities.Library
{
	public class AppCompany: AppEntity
	{
        public AppCompany(App oApp) : base(oApp, null, false)
		{
		}

        public AppCompany(App oApp, Entity oEntity) : base(oApp, oEntity, false)
		{
		}

		private Company CompanyEntity
		{
			get
			{
				return (Company)this.Entity;
			}
		}

		public override Entity Retrieve(bool bAllowDeleted)
		{
			try
			{
				// When the item does not exist, Entity is set to null and no mappings are parsed.
				if (this.ItemExists(bAllowDeleted))
				{
					base.Retrieve(bAllowDeleted);
					this.ParseFieldMappings(this.Item.ItemDataRow);
				}
				else
				{
					this.Entity = null;
				}
			}
			catch(System.Exception oException)
			{
				// The exception is only traced, and Entity is still returned, even if parsing
				// stopped partway.
				System.Diagnostics.Trace.WriteLine(oException);
			}
			return this.Entity;
		}

		override public Entity Retrieve(DataRow drItemDataRow)
		{
			// This overload has no existence check or try/catch, so exceptions reach the caller.
			this.Entity = base.Retrieve(drItemDataRow);
			this.ParseFieldMappings(drItemDataRow);

			return this.Entity;
		}

		private void ParseFieldMappings(DataRow drItemDataRow)
		{
			System.Type oType = null;

			//voorzorgsmaatregel. Om onverklaarbare redenen is Entity soms van het type Company en soms van basistype.
			if (string.Compare(this.Entity.GetType().Name, "Company", true) == 0)
			{
				oType = this.Entity.GetType();
			}
			else
			{
				// DeclaredOnly below skips inherited properties, so the base type is used to reach
				// the properties declared on Company.
				oType = this.Entity.GetType().BaseType;
			}

			foreach (System.Reflection.PropertyInfo oPropertyInfo in oType.GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
			{
				VelviVia.Mapping.FieldMapping oFieldMapping = base.GetFieldMappingByPropertyName(oPropertyInfo.Name);

				// Only a source field referenced by more than one mapping counts, as when one
				// combined address column feeds several properties.
				if ((oFieldMapping != null) && (base.Mapping.FieldMappings.FindAll(delegate(VelviVia.Mapping.FieldMapping oSearch)
															{
																return oSearch.DornenoField == oFieldMapping.DornenoField;
															}).Count > 1))
				{
					// The pipes match whole names only: "MailingHouseNumber" becomes
					// "|MAILINGHOUSENUMBER|" and is found, while a partial name such as
					// "MAILINGHOUSE" is not.
					if ("|MAILINGSTREETNAME|MAILINGHOUSENUMBER|MAILINGHOUSELETTER|MAILINGHOUSENUMBERADDITION|".IndexOf("|" + oPropertyInfo.Name.ToUpper() + "|") > -1)
					{
						if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oFieldMapping.DornenoField).Length > 0)
						{
							Dorneno.EvdaBex.DornenoMacro oDornenoMacro = new Dorneno.EvdaBex.DornenoMacro(base.Application);

							// Each matching mailing property parses the field again and writes all
							// four parts.
							Dorneno.EvdaBex.DornenoMacro.HouseAddress oHouseAddress = Dorneno.EvdaBex.DornenoMacro.ExtractHouseAddress(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItemDataRow[oFieldMapping.DornenoField]));
							this.CompanyEntity.MailingStreetName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.StreetName);
							this.CompanyEntity.MailingHouseNumber = Dorneno.EvdaBex.DornenoGlobal.ConvertNumToStr(oHouseAddress.HouseNumber);
							this.CompanyEntity.MailingHouseLetter = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseLetter);
							this.CompanyEntity.MailingHouseNumberAddition = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseNumberAddition);
						}
					}
					else if ("|VISITINGSTREETNAME|VISITINGHOUSENUMBER|VISITINGHOUSELETTER|VISITINGHOUSENUMBERADDITION|".IndexOf("|" + oPropertyInfo.Name.ToUpper() + "|") > -1)
					{
						if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oFieldMapping.DornenoField).Length > 0)
						{
							Dorneno.EvdaBex.DornenoMacro oDornenoMacro = new Dorneno.EvdaBex.DornenoMacro(base.Application);

							// Visiting-address counterpart of the mailing parse above.
							Dorneno.EvdaBex.DornenoMacro.HouseAddress oHouseAddress = Dorneno.EvdaBex.DornenoMacro.ExtractHouseAddress(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(drItemDataRow[oFieldMapping.DornenoField]));
							this.CompanyEntity.VisitingStreetName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.StreetName);
							this.CompanyEntity.VisitingHouseNumber = Dorneno.EvdaBex.DornenoGlobal.ConvertNumToStr(oHouseAddress.HouseNumber);
							this.CompanyEntity.VisitingHouseLetter = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseLetter);
							this.CompanyEntity.VisitingHouseNumberAddition = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseNumberAddition);
						}
					}
				}
			}
		}
	}
}
