using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Update the entity table Fqdn from the file document to the file entity
    /// </summary>
    [Migration(20160721141500)]
    public class UpdateEntityFromFileDocumentToFileEntity : Migration
    {
        public override void Down()
        {

        }

        /// <summary>
        /// Renames stored type names so existing Entity rows point to the new FileEntity type.
        /// </summary>
        public override void Up()
        {
            try
            {
                //SQLServer, MySql
                Database.BeginTransaction();

                // Only rows whose Fqdn matches the old name exactly are changed. Running it twice
                // changes nothing.
                Database.ExecuteNonQuery(string.Format("Update Entity set Fqdn ='{0}' Where Fqdn='{1}'", "Dorneno.Kcs.Files.Entities.FileEntity", "Dorneno.Kcs.Documents.Entities.FileDocument"));

                Database.Commit();


            }
            catch
            {
                Database.Rollback();
                throw;
            }
        }
    }
}
