using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The culture strings of the Native database (CultureString table): one text per string id
    /// and language.
    /// </summary>
    public class frmCultureString : EntityListForm<CultureString>
    {
        public frmCultureString()
            : base("Culture Strings", "select c from Dorneno.Kcs.Core.Entities.CultureString c order by c.StringId, c.LanguageId",
                   "StringId", "LanguageId", "Description")
        {
        }
    }
}
