/*
 * Seeds one Employee row inside a transaction, catching any exception and logging it through
 * CacheDBLogger. Down does nothing. The row's DepartmentId is the same id that
 * DefaultDepartmentEntry inserts under a lower version, so the department row is seeded first.
 */
using System;
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20140822124500)]
    public class DefaultEmployeeEntry : Migration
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
            // Values pair with EmployeeColumns by position, so both arrays must stay 25 long and
            // in step. Position 2 gives DepartmentId, positions 5 and 6 set LogonUserName and
            // FirstName to Administrator, position 21 fills RelatedEntityFqdn and position 25
            // fills ObjectSource. Every other column gets string.Empty.
            Database.Insert(
                          "Employee",
                          EmployeeColumns,
                          new string[] 
        { 
          "ac47b52f48d749168362245833f47307", 
          "6007529E1EA99840B5B410485BC635D0", 
          string.Empty,
          string.Empty, 
          "Administrator",
          "Administrator", 
          string.Empty, 
          string.Empty, 
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty, 
          string.Empty, 
          string.Empty, 
          string.Empty,
          string.Empty,
          string.Empty, 
          string.Empty, 
          string.Empty,
          "Dorneno_Kcs_Employees_Entities_Employee", 
          string.Empty,
          string.Empty,
          string.Empty,
          "Dorneno.Kcs.Employees.Native"
        });
            Database.Commit();
          }
          catch (Exception ex)
          {
            // A failure is only logged, so the migration still completes without the seeded
            // employee.
            Database.Logger = CacheDBLogger.NewCacheDBLogger;
            Database.Logger.Exception(ex.Message, ex);
          }
        }

        /// <summary>
        /// These use the PhoneNumbers and MobileNumbers names.
        /// RenamePhoneNumberFieldToEmployeeTable has a higher version, so that rename happens after
        /// this insert.
        /// </summary>
        string[] EmployeeColumns = 
        { 
            "EmployeeId", 
            "DepartmentId", 
            "PersonId", 
            "LogonUserId",
            "LogonUserName", 
            "FirstName", 
            "Surname", 
            "Prefix", 
            "Initials",
            "RoomNumber", 
            "WorkingHours", 
            "PictureData", 
            "FunctionData", 
            "ExtensionNumber",
            "DepartmentAddr", 
            "ClusterAbbr", 
            "ClusterName", 
            "Note",
            "Place", 
            "Province", 
            "RelatedEntityFqdn", 
            "EmailAddress",
            "PhoneNumbers", 
            "MobileNumbers", 
            "ObjectSource"
        };
    }
}
