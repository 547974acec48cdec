/*
 * Widens ProductEForm.ObjectId to 800 characters on all three providers. MySql and SqlServer use
 * ChangeColumn, and Oracle uses raw NVARCHAR2 SQL. Down is empty.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20211115134500)]
    public class ModifyObjectIdInProductEFormTable : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Each provider-indexed call does work only on its own provider, so one of the three
            // statements applies on any given database.
            ScriptExecuter.Try((() =>
                Database["MySql"].ChangeColumn("ProductEForm", new Column("ObjectId", DbType.String, 800)))
            );
            ScriptExecuter.Try((() =>
                Database["SqlServer"].ChangeColumn("ProductEForm", new Column("ObjectId", DbType.String, 800)))
            );
            ScriptExecuter.Try((() =>
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE ProductEForm MODIFY ObjectId NVARCHAR2(800)"))
            );
        }
    }
}
