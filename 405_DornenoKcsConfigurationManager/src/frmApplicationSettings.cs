using Dorneno.Kcs.Configuration.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The application settings of the Native database (ApplicationSettings table).
    /// </summary>
    public class frmApplicationSettings : EntityListForm<ApplicationSetting>
    {
        public frmApplicationSettings()
            : base("Application Settings", "select a from Dorneno.Kcs.Configuration.Entities.ApplicationSetting a order by a.DisplayOrder",
                   "Key", "Value", "ValueType", "NameKey", "IsSettingVisible", "IsAdvanced", "DisplayOrder")
        {
        }
    }
}
