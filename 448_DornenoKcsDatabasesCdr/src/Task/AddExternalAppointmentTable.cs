/*
 * Creates the ExternalAppointment table and its primary key on Up and drops the table on Down.
 * Each schema step runs through ScriptExecuter.Try, so an exception is discarded instead of
 * stopping the migration.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Task
{
    [Migration(20161204122800)]
    public class AddExternalAppointmentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("ExternalAppointment");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.AddTable(
                   "ExternalAppointment",
                   new Column("Id", DbType.String, 32, ColumnProperty.NotNull),
                   new Column("ExternalAppointmentId", DbType.String, 128, ColumnProperty.NotNull),
                   new Column("PersonId", DbType.String, 64, ColumnProperty.Null),
                   new Column("ReferenceId", DbType.String, 128, ColumnProperty.Null),
                   new Column("CreatedBy", DbType.String, ColumnProperty.Null),
                   new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null),
                   new Column("ObjectSource", DbType.String, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                // The key column is Id, a 32-character NotNull string, while ExternalAppointmentId
                // is an ordinary NotNull column of up to 128 characters. The constraint is named
                // PK_ExternalAppointmentId but covers Id.
                Database.AddPrimaryKey("PK_ExternalAppointmentId", "ExternalAppointment", "Id");
            });
        }
    }
}
