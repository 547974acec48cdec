/*
 * Migration 20180621120000 cuts Person's links to PersonNationality and PersonDetails and adds
 * name, birth, contact and organization columns directly to Person. Database.Logger is left as it
 * is, and Down is empty, so rolling back keeps every change.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20180621120000)]
  public class ModifyPersonTable : Migration
  {
    public override void Down()
    {
    }

    public override void Up()
    {
      // The dropped columns' values are not copied into the new ones, so existing rows lose those
      // links and start with NULL in each added column.
      ScriptExecuter.Try(() => Database.RemoveColumn("Person", "PersonNationalityId"));
      ScriptExecuter.Try(() => Database.RemoveForeignKey("Person", "FK_Person_PersonNationalityId"));
      ScriptExecuter.Try(() => Database.RemoveColumn("Person", "PersonDetailsId"));
      ScriptExecuter.Try(() => Database.RemoveForeignKey("Person", "FK_Person_PersonDetailsId"));
      // These name fields mirror PersonName's Prefix and Surname at 50 characters. Gender here is
      // Int16, whereas PersonName used Int32.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "PlaceOfBirth", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Initials", DbType.String, 50, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Salutation", DbType.String, 50, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Gender", DbType.Int16, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Prefix", DbType.String, 50, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "FirstName", DbType.String, 50, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Surname", DbType.String, 50, ColumnProperty.Null));
      // The same two dates that PersonDetails held, now stored on Person itself.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "DateOfBirth", DbType.DateTime, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "DateOfExpiration", DbType.DateTime, ColumnProperty.Null));
      // A plain 32-character string with no foreign key. It takes the place of the removed
      // PersonNationalityId link.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Nationality", DbType.String, 32, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "RoyalTitle", DbType.Int16, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "NameUsage", DbType.Int16, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "FaxNumber", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "Website", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "OrganizationId", DbType.String, 32, ColumnProperty.Null));
    }
  }
}
