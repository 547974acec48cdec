namespace Dorneno.Kcs.Configuration.Manager.UI.Tools
{
    /// <summary>
    /// The social media tool: the handler settings of the Facebook components.
    /// </summary>
    public class frmFacebookTool : frmHandlerSettings
    {
        public frmFacebookTool()
            : base("Social Media Tool", "select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where upper(c.NamespaceFqdn) like '%FACEBOOK%' order by c.NamespaceFqdn, c.DisplayOrder")
        {
        }
    }
}
