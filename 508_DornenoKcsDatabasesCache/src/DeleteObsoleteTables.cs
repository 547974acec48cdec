/*
 * Drops eight tables, Property through Namespace, where they still exist; Down changes nothing, so
 * they are not restored. Each drop is guarded by TableExists and wrapped in its own Try, so a
 * missing table or a failed drop does not stop the remaining ones.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20170102145500)]
	public class DeleteObsoleteTables : Migration
	{
		public override void Down()
		{
			return;
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			if (Database.TableExists("Property"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("Property"); });
			}

			if (Database.TableExists("PrivilegeSetItem"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("PrivilegeSetItem"); });
			}

			if (Database.TableExists("UserPrivilege"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("UserPrivilege"); });
			}

			if (Database.TableExists("UserPrivilegeSet"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("UserPrivilegeSet"); });
			}

			if (Database.TableExists("PrivilegeSet"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("PrivilegeSet"); });
			}

			if (Database.TableExists("Privilege"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("Privilege"); });
			}

			if (Database.TableExists("Entity"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("Entity"); });
			}

			if (Database.TableExists("Namespace"))
			{
				// Tables are removed one at a time in the order listed, each independent of
				// whether earlier drops succeeded.
				ScriptExecuter.Try(delegate() { Database.RemoveTable("Namespace"); });
			}
		}
	}
}
