/*
 * Drops AgendaItem, Availability and EmployeeAvailability where each exists, each in its own Try
 * so one failure does not stop the rest; Down restores nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
	[Migration(20220721171500)]
	public class DeleteObsoleteTablesForCache : Migration
	{
		public override void Down()
		{
			return;
		}

		public override void Up()
		{
			Database.Logger = CacheDBLogger.NewCacheDBLogger;

			if (Database.TableExists("AgendaItem"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("AgendaItem"); });
			}

			if (Database.TableExists("Availability"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("Availability"); });
			}

			if (Database.TableExists("EmployeeAvailability"))
			{
				ScriptExecuter.Try(delegate() { Database.RemoveTable("EmployeeAvailability"); });
			}
		}
	}
}
