/*
 * Wraps a Person entity and, after each retrieve or update, splits a combined address column into
 * street name, house number, house letter and addition. Retrieve(bool) sets Entity to null when
 * the item does not exist. The other overrides call the base class first and then run the same
 * address parsing.
 */
using System;
using System.Data;
using System.Diagnostics;
using VelviVia.Exceptions;
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace VelviVia.Entities.Library
{
    public class AppPerson : AppEntity
    {
        public AppPerson(App oApp) : base(oApp, null, false) { }

        public AppPerson(App oApp, Entity oEntity)
            : base(oApp, oEntity) { }

        Person PersonEntity
        {
            get { return (Person)Entity; }
        }

        public override Entity Retrieve(bool bAllowDeleted)
        {
            try
            {
                if (ItemExists(bAllowDeleted))
                {
                    InitEntityDTOFromGaltaNia();
                    ParseFieldMappings();
                }
                else
                {
                    Entity = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
            return Entity;
        }
        public override Entity Update()
        {
            Entity = base.Update();
            ParseFieldMappings();
            return Entity;
        }
        public override Entity Retrieve(DataRow drItemDataRow)
        {
            Entity = base.Retrieve(drItemDataRow);
            ParseFieldMappings();
            return Entity;
        }


        /// <summary>
        /// Looks at the public properties declared on Person itself, or one level up when Entity is
        /// a subclass. Parsing runs only for the four address properties, and only when their
        /// mapped column is shared by more than one mapping. StreetName and HouseNumber both mapped
        /// to one column give a count of 2, so that column is split; a street with its own column
        /// is left alone.
        /// </summary>
        private void ParseFieldMappings()
        {
            Type t = null;
            if (String.Compare(Entity.GetType().Name, "Person", true) == 0)
            {
                t = Entity.GetType();
            }
            else
            {
                t = Entity.GetType().BaseType;
            }
            foreach (System.Reflection.PropertyInfo pi in t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
            {
                FieldMapping oFieldMapping = GetFieldMappingByPropertyName(pi.Name);
                if (oFieldMapping != null && Mapping.FieldMappings.FindAll(oSearch => oSearch.DornenoField == oFieldMapping.DornenoField).Count > 1 && "|STREETNAME|HOUSENUMBER|HOUSELETTER|HOUSENUMBERADDITION|".IndexOf("|" + pi.Name.ToUpper() + "|") > -1)
                {
                    if (!String.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(oFieldMapping.DornenoField)))
                    {
                        DornenoMacro oDornenoMacro = new DornenoMacro(Application);
                        // Each matching property parses the column again and sets all four address
                        // parts from the result.
                        DornenoMacro.HouseAddress houseAddressRecord = DornenoMacro.ExtractHouseAddress(DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow[oFieldMapping.DornenoField]));
                        PersonEntity.StreetName = DornenoGlobal.ConvertNullAndTrim(houseAddressRecord.StreetName) ;
                        PersonEntity.HouseNumber = DornenoGlobal.ConvertNumToStr(houseAddressRecord.HouseNumber);
                        PersonEntity.HouseLetter = DornenoGlobal.ConvertNullAndTrim(houseAddressRecord.HouseLetter);
                        PersonEntity.HouseNumberAddition = DornenoGlobal.ConvertNullAndTrim(houseAddressRecord.HouseNumberAddition);
                    }
                }
            }
        }

    }
}
