/*
 * Migration that creates ConfigurationVariable, keyed by a 32-character id. Each row holds a
 * required Name and Fqdn, an 8500-size Value, a HelpContextKey, an IsEncrypted flag defaulting to
 * "0", a required ValueType and a nullable LastChangedDate. Up then adds, in order, the primary
 * key, a unique constraint and an index, each needing the table. Down drops the table, which takes
 * the key, constraint and index with it.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110101000007)]
    public class CreateConfigurationVariableTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("ConfigurationVariable"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("ConfigurationVariable",
                                                       new Column("ConfigurationVariableId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("Name", DbType.String, ColumnProperty.NotNull),
                                                       new Column("Value", DbType.String, 8500),
                                                       new Column("Fqdn", DbType.String, ColumnProperty.NotNull),
                                                       new Column("HelpContextKey", DbType.String),
                                                       new Column("IsEncrypted", DbType.Boolean, "0"),
                                                       new Column("ValueType", DbType.Int16, ColumnProperty.NotNull),
                                                       new Column("LastChangedDate", DbType.DateTime,
                                                                  ColumnProperty.Null)));
            // Makes ConfigurationVariableId the primary key.
            ScriptExecuter.Try(
                () =>Database.AddPrimaryKey("PK_ConfigurationVariable", "ConfigurationVariable",
                                                        new string[] {"ConfigurationVariableId"}));
            // The uniqueness covers the pair, so one Name may appear under several Fqdn values,
            // but a second row with the same Name and the same Fqdn is rejected. Both columns are
            // NotNull, so no null case arises.
            ScriptExecuter.Try(
                () =>Database.AddUniqueConstraint("UK_ConfigurationVariable", "ConfigurationVariable",
                                                              "Name", "Fqdn"));
            // This is raw SQL rather than a framework call, so its syntax must suit the target
            // database. It indexes Fqdn alone for lookups that filter on Fqdn without Name.
            ScriptExecuter.Try(
                () =>Database.ExecuteNonQuery(
                    "Create Index IDX_ConfVariableId_Fqdn On ConfigurationVariable(Fqdn)"));
        }
    }
}
