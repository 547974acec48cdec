/*
 * Seeds one Department row inside a transaction and logs any exception instead of letting it
 * escape. Down does nothing. Its version is below DefaultEmployeeEntry's, and the seeded employee
 * uses the same DepartmentId.
 */
using System;
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140822123500)]
    public class DefaultDepartmentEntry : Migration
    {
        public override void Down()
        {
          // do nothing
        }

        public override void Up()
        {
          try
          {
            Database.BeginTransaction();
            // Values pair with DepartmentColumns by position: the hex id goes to DepartmentId,
            // "KCS Admin" to Name, and string.Empty to Email.
            Database.Insert(
                          "Department",
                          DepartmentColumns, 
                          new string[] 
        { 
          "6007529E1EA99840B5B410485BC635D0",
          "KCS Admin",
          string.Empty
        });
            Database.Commit();
          }
          catch (Exception ex)
          {
            // The logger is assigned only here, just before the failure is written out with the
            // exception's message.
            Database.Logger = CacheDBLogger.NewCacheDBLogger;
            Database.Logger.Exception(ex.Message, ex);
          }
        }

        /// <summary>
        /// Its three names must stay in the same order and count as the inserted values.
        /// </summary>
        string[] DepartmentColumns = 
        { 
            "DepartmentId", 
            "Name", 
            "Email" 
        };
    }
}
