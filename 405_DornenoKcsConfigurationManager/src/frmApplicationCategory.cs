using Dorneno.Kcs.Configuration.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The categories of the application settings (ApplicationSettingsCategory table).
    /// </summary>
    public class frmApplicationCategory : EntityListForm<ApplicationSettingCategory>
    {
        public frmApplicationCategory()
            : base("Application Category", "select a from Dorneno.Kcs.Configuration.Entities.ApplicationSettingCategory a order by a.Category",
                   "Category", "SettingsNameKey", "SettingsDescriptionKey")
        {
        }
    }
}
