using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20110101000021)]
    public class CreatePersonAddressableNameTable : Migration
    {
        /// <summary>
        /// Change Database to Old Version
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("PersonAddressableName"));
        }

        /// <summary>
        /// Change Database to New Version
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // This earliest version runs first; all columns except the ID are nullable, so a
            // partial name is allowed.
            ScriptExecuter.Try(() => Database.AddTable("PersonAddressableName",
                new Column("PersonAddressableNameId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Initials", DbType.String, 50, ColumnProperty.Null),
                new Column("Salutation", DbType.String, 50, ColumnProperty.Null),
                new Column("Gender", DbType.Int32, ColumnProperty.Null),
                new Column("Prefix", DbType.String, 50, ColumnProperty.Null),
                new Column("Surname", DbType.String, 50, ColumnProperty.Null)));

            // The key is a string of up to 32 characters supplied by the application, since the
            // database does not generate it.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_PersonAddressableName", "PersonAddressableName", new string[] { "PersonAddressableNameId" }));
        }
    }
}
