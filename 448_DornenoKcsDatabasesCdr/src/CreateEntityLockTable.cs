/*
 * Migration that creates EntityLock, keyed by a 32-character EntityLockId, with nullable columns
 * EntityId (up to 800 characters), EntityType, LockedBy and LockedOn. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20210101180041)]
    public class CreateEntityLockTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("EntityLock"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("EntityLock",
                new Column("EntityLockId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EntityId", DbType.String, 800, ColumnProperty.Null),
                new Column("EntityType", DbType.String, 64, ColumnProperty.Null),
                new Column("LockedBy", DbType.String, 64, ColumnProperty.Null),
                new Column("LockedOn", DbType.DateTime, ColumnProperty.Null)
                )
            );
            // Only EntityLockId is unique, so nothing in this schema stops two rows from naming
            // the same EntityId and EntityType.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_EntityLock", "EntityLock", "EntityLockId"));
        }
    }
}
