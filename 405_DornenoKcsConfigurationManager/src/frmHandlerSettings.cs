using Dorneno.Kcs.Configuration.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The handler settings of every component (ConfigurationVariable table), by component.
    /// </summary>
    public class frmHandlerSettings : EntityListForm<ConfigurationVariable>
    {
        public frmHandlerSettings()
            : this("Handler Settings", "select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c order by c.NamespaceFqdn, c.DisplayOrder")
        {
        }

        protected frmHandlerSettings(string title, string query)
            : base(title, query, "NamespaceFqdn", "Name", "Value", "ValueType", "IsEncrypted", "IsAdvanced", "DisplayOrder")
        {
        }
    }
}
