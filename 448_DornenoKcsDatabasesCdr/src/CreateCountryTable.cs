/*
 * Migration that creates the Country table, keyed by a 32-character CountryId. It has a nullable
 * name, an integer code, an ISO code string and a validity period from StartDateValidity to
 * EndDateValidity.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// Its version is lower than CreateAddressTable's, so it runs first and Address can reference
    /// CountryId.
    /// </summary>
    [Migration(20110101000006)]
    public class CreateCountryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("Country"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("Country",
                new Column("CountryId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Name", DbType.String, ColumnProperty.Null),
                new Column("Code", DbType.Int32, ColumnProperty.Null),
                new Column("CodeIso", DbType.String, ColumnProperty.Null),
                new Column("EndDateValidity", DbType.DateTime, ColumnProperty.Null),
                new Column("StartDateValidity", DbType.DateTime, ColumnProperty.Null)
                )
            );

            // The constraint is named PKCountry, without the underscore the other tables use, so
            // code that drops it by name must use this spelling.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PKCountry", "Country", "CountryId"));
        }
    }
}
