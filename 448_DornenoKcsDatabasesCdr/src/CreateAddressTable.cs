/*
 * Migration that creates the Address table with a 32-character AddressId and nullable columns for
 * street, zipcode, house number and addition, city, state and CountryId. It then adds the primary
 * key and a foreign key to Country. Down drops the whole table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Version 20110101000009 sorts after CreateCountryTable's 20110101000006, so Country already
    /// exists when the foreign key below is added.
    /// </summary>
    [Migration(20110101000009)]
    public class CreateAddressTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("Address"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("Address",
                new Column("AddressId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("StreetName", DbType.String, ColumnProperty.Null),
                new Column("Zipcode", DbType.String, 20, ColumnProperty.Null),
                new Column("HouseNumber", DbType.Int32, ColumnProperty.Null),
                new Column("HouseNumberAddition", DbType.String, ColumnProperty.Null),
                new Column("City", DbType.String, ColumnProperty.Null),
                new Column("State", DbType.String, ColumnProperty.Null),
                new Column("CountryId", DbType.String, 32, ColumnProperty.Null)
                )
            );
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Address", "Address", "AddressId"));
            // With NoAction, a Country row that an Address still references cannot be deleted.
            // CountryId is nullable, so an address without a country is accepted.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_Address_CountryId", "Address", "CountryId", "Country", "CountryId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
