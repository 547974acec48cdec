/*
 * Loads and updates citizens. After each load or update it splits a combined visit address field
 * into street, house number, letter and addition properties. The field mappings of the citizen's
 * own public properties decide when that split happens.
 */
using System;
using System.Data;
using System.Reflection;
using VelviVia.Entities.Government;
using VelviVia.Mapping;
using Dorneno.DornenoApp;

namespace VelviVia.Entities.Library
{
	public class AppCitizen : AppPerson
	{
        public AppCitizen(App oApp) : base(oApp, null) { }

        public AppCitizen(App oApp, Entity oEntity) : base(oApp, oEntity) { }

        private Citizen CitizenEntity
		{
			get
			{
				return (Citizen)this.Entity;
			}
		}

		/// <summary>
		/// A missing item sets Entity to null without calling the base retrieve; exceptions are
		/// traced and rethrown.
		/// </summary>
		public override Entity Retrieve(bool bAllowDeleted)
		{
			try
			{
                if (ItemExists(bAllowDeleted))
                {
                    base.Retrieve(bAllowDeleted);

                    ParseFieldMappings(Item.ItemDataRow);
                }
                else
                {
                    Entity = null;
                }
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
				throw;
			}
			return this.Entity;
		}
		
		public override Entity Update()
		{
            Entity = base.Update();
            ParseFieldMappings(Item.ItemDataRow);
			return this.Entity;
		}

		public override Entity Retrieve(DataRow drItemDataRow)
		{
            Entity = base.Retrieve(drItemDataRow);
			ParseFieldMappings(drItemDataRow);
			return this.Entity;
		}


		/// <summary>
		/// Only properties declared on the entity's own type are checked. Every qualifying address
		/// property runs the same extraction and sets all four values, so the outcome does not
		/// depend on which runs last.
		/// </summary>
		private void ParseFieldMappings(DataRow dr)
		{
            foreach (PropertyInfo oProperty in this.Entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
			var sPropertyName = oProperty.Name;
			// Get mapped DORNENO field
			FieldMapping oFieldMapping = GetFieldMappingByPropertyName(sPropertyName);
			if (oFieldMapping != null)
			{
				if (oFieldMapping.DornenoField.Length > 0)
				{
					// The split applies only when more than one VISIT property maps to the same
					// DORNENO field, meaning that field holds the whole address.
					if (Mapping.FieldMappings.FindAll(oSearch => oSearch.DornenoField == oFieldMapping.DornenoField && oSearch.EntityProperty.ToUpper().StartsWith("VISIT")).Count > 1)
					{
						// The pipes force an exact token match: a property named VisitHouse
						// matches nothing here, though without the pipes it would be found inside
						// VISITHOUSENUMBER.
						if ("|VISITSTREETNAME|VISITHOUSENUMBER|VISITHOUSELETTER|VISITHOUSENUMBERADDITION|".IndexOf("|" + sPropertyName.ToUpper() + "|") > -1)
						{
							Dorneno.EvdaBex.DornenoMacro oDM = new Dorneno.EvdaBex.DornenoMacro(Application);

							Dorneno.EvdaBex.DornenoMacro.HouseAddress oHouseAddress = Dorneno.EvdaBex.DornenoMacro.ExtractHouseAddress(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr[oFieldMapping.DornenoField]));

							CitizenEntity.VisitStreetName = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.StreetName);
							CitizenEntity.VisitHouseNumber = Dorneno.EvdaBex.DornenoGlobal.ConvertNumToStr(oHouseAddress.HouseNumber);
							CitizenEntity.VisitHouseLetter = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseLetter);
							CitizenEntity.VisitHouseNumberAddition = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(oHouseAddress.HouseNumberAddition);
						}
					}
				}
			}
			}
		}
	}
}
