namespace Dorneno.SydaFen
{
  public partial class info
  {
    protected global::System.Web.UI.WebControls.Label lblConfigDllVersion;
    protected global::System.Web.UI.WebControls.Label lblDataConnCurrentDatabaseVersion;
    protected global::System.Web.UI.WebControls.Label lblDataConnDbType;
    protected global::System.Web.UI.WebControls.Label lblDataConnServerVersion;
    protected global::System.Web.UI.WebControls.PlaceHolder FullTextSettings;
    protected global::System.Web.UI.WebControls.Label lblConfigLicenseCompanyName;
    protected global::System.Web.UI.WebControls.PlaceHolder ConfigLicenseModules;
    protected global::System.Web.UI.WebControls.Label lblConfigLicenseUsers;
    protected global::System.Web.UI.WebControls.Label lblConfigLicenseViewClients;
    protected global::System.Web.UI.WebControls.Label lblConfigLicenseDornenoDirectUsers;
    protected global::System.Web.UI.WebControls.Label lblConfigLicenseWorkstationUsers;
    protected global::System.Web.UI.WebControls.PlaceHolder ConnectSystemsAllowed;
    protected global::System.Web.UI.WebControls.PlaceHolder InstalledLinks;
    protected global::System.Web.UI.WebControls.Label lblConfigDocRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigDotRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigScanRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigScanSource;
    protected global::System.Web.UI.WebControls.Label lblConfigTempPath;
    protected global::System.Web.UI.WebControls.Label lblConfigIndexRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigLimIndexRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigIndexAspPath;
    protected global::System.Web.UI.WebControls.Label lblConfigReportRoot;
    protected global::System.Web.UI.WebControls.Label lblConfigMideTecSite;
    protected global::System.Web.UI.WebControls.Label lblConfigDDCServerName;
    protected global::System.Web.UI.WebControls.Label lblConfigReportRootHtml;
    protected global::System.Web.UI.WebControls.PlaceHolder ConnectServiceUrls;
    protected global::System.Web.UI.WebControls.Image imgDocker;
    protected global::System.Web.UI.WebControls.Image imgKuberNetes;
    protected global::System.Web.UI.WebControls.Image imgWindows;
    protected global::System.Web.UI.WebControls.Label lblReplicas;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_LOCAL_ADDR;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_SERVER_PORT;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_SERVER_NAME;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_SERVER_SOFTWARE;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_HTTP_USER_AGENT;
    protected global::System.Web.UI.WebControls.Label lblPageRequest_HTTPS;
    protected global::System.Web.UI.WebControls.Label lblConfigUseSoap;
    protected global::System.Web.UI.WebControls.Label lblConfigIsProfiling;
    protected global::System.Web.UI.WebControls.Label lblConfigErrorLogging;
    protected global::System.Web.UI.WebControls.Label lblConfigUseVersionManagement;
    protected global::System.Web.UI.WebControls.Label lblConfigSingleLogonEnabled;
    protected global::System.Web.UI.WebControls.Label lblConfigAllowEditEmail;
    protected global::System.Web.UI.WebControls.Label lblConfigDefaultRightText;
    protected global::System.Web.UI.WebControls.Label lblConfigLanguages;
    protected global::System.Web.UI.WebControls.PlaceHolder ConnectSystems;
  }
}
