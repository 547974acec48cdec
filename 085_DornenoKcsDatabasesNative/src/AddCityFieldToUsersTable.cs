/*
 * Adds a nullable City column of up to 500 characters to Users. Its version ends in 202, so it
 * runs after the ZipCode migration (201), and Down leaves the column in place.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20140710195202)]
    public class AddCityFieldToUsersTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("Users", "City", DbType.String, 500, ColumnProperty.Null);
            });
        }
    }
}
