/*
 * Builds the CallerId table with its primary key, Oracle column retypes and PhoneNumber index, but
 * only when the table does not already exist. An existing CallerId is left exactly as it is. Down
 * drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20160601010101)]
    public class CreateCallerIdTableIfNotExists : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("CallerId"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // The guard covers every step, including the index, so on an existing table none of
            // them runs.
            if (!Database.TableExists("CallerId"))
            {
                ScriptExecuter.Try((() =>
                    Database.AddTable("CallerId",
                    new Column("CallerIdId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("PhoneNumber", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("ObjectId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("ObjectType", DbType.String, ColumnProperty.NotNull),
                    new Column("ObjectSource", DbType.String, ColumnProperty.Null)))
                );
                // The key on CallerIdId can only be added after AddTable has created the table.
                ScriptExecuter.Try((() =>
                    Database.AddPrimaryKey("PK_CallerId", "CallerId", "CallerIdId"))
                );
                // These two run only on Oracle. They set ObjectType to NVARCHAR2(255) and ObjectId
                // to NVARCHAR2(128), the same 128 width as the Column definition above.
                ScriptExecuter.Try((() =>
                    Database["Oracle"].ExecuteNonQuery("ALTER TABLE CallerId MODIFY ObjectType NVARCHAR2(255)"))
                );
                ScriptExecuter.Try((() =>
                    Database["Oracle"].ExecuteNonQuery("ALTER TABLE CallerId MODIFY ObjectId NVARCHAR2(128)"))
                );
                // Uses the same name and statement as AddIndexOnPhoneNumberToCallerIdTable, so a
                // newly built table ends up with the same PhoneNumber index.
                ScriptExecuter.Try((() =>
                    Database.ExecuteNonQuery("Create Index IDX_PhNum_Caller_PhoneNumber On CallerId(PhoneNumber)"))
                );
            }
        }
    }
}
