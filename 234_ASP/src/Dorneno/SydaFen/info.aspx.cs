using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
  /// <summary>
  /// Informations about the server.
  /// </summary>
  public partial class info : Page
  {

    /// <summary>
    /// Page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
      lblConfigDllVersion.Text = JoinVersion.CurrentVersion.EDIVersion;// EDIVersion is shown so the client shows the current version.
      lblDataConnCurrentDatabaseVersion.Text = System.Configuration.ConfigurationManager.AppSettings["requiredDatabaseVersion"];
      lblDataConnDbType.Text = DocConfiguration.GetSetting("DatabaseType");
      lblDataConnServerVersion.Text = documentFolders.DatabaseVersion;
      SettingsTable settingsTable = new SettingsTable();
      try
      {
        settingsTable.ReadTable();
        lblConfigTempPath.Text = settingsTable.getValue("TempDirectory");
        double scanId;
        if (!String.IsNullOrWhiteSpace(settingsTable.getValue("ScanDirectory")) && Double.TryParse(settingsTable.getValue("ScanDirectory"), out scanId) && !DocumentScanDirectories.IsNull(scanId))
        {
          lblConfigScanSource.Text = DocumentScanDirectories.GetDisplayName(scanId);
        }
      }
      catch (NullReferenceException)
      {
      }
      lblDataConnCurrentDatabaseVersion.Text = System.Configuration.ConfigurationManager.AppSettings["requiredDatabaseVersion"];
      lblDataConnDbType.Text = DocConfiguration.GetSetting("DatabaseType");
      lblDataConnServerVersion.Text = documentFolders.DatabaseVersion;

#if PORTUSEGG
      documentFolders.Document _document = new documentFolders.Document();
#else
      documentFolders.EvdaBex _document = new documentFolders.EvdaBex();
#endif
      string strFTSConfig = _document.getDatastoreValue(DataStores.Synchronization, "FTSConfig");
      string strFTSStatus = _document.getDatastoreValue(DataStores.Synchronization, "FTSStatus");
      string strFTSRebuildStatus = _document.getDatastoreValue(DataStores.Synchronization, "RebuildFTSDB_Status");
      string strFTSChangeStatus = _document.getDatastoreValue(DataStores.Synchronization, "ChangeFTSDB_Status");
      if (String.IsNullOrEmpty(strFTSStatus))
        strFTSStatus = Resources.info.strFTSStoped;
      string strFTSConfigName = _document.getDatastoreItemName(DataStores.Synchronization, "FTSConfig", strFTSConfig);
      string strFTSRebuildStatusName = _document.getDatastoreItemName(DataStores.Synchronization, "RebuildFTSDB_Status", strFTSRebuildStatus);
      string strFTSChangeStatusName = _document.getDatastoreItemName(DataStores.Synchronization, "ChangeFTSDB_Status", strFTSChangeStatus);

      System.Collections.Specialized.ListDictionary _ldFT = new System.Collections.Specialized.ListDictionary();
      _ldFT.Add(Resources.info.strFullTextSearchSetting, strFTSConfigName);
      _ldFT.Add(Resources.info.strFullTextIndexingStatus, strFTSStatus);
      _ldFT.Add(Resources.info.strFTS_RebuildStatus, strFTSRebuildStatusName);
      _ldFT.Add(Resources.info.strFTS_ChangeStatus, strFTSChangeStatusName);

      foreach (System.Collections.DictionaryEntry var in _ldFT)
      {
        TableRow _tr = new TableRow();
        _tr.CssClass = "settingrow";

        TableCell _td = new TableCell();
        _td.CssClass = "settingheader";
        _td.Text = Convert.ToString(var.Key) + ":";
        _tr.Cells.Add(_td);

        _td = new TableCell();
        _td.CssClass = "settingvalue";
        _td.Text = Convert.ToString(var.Value);
        _tr.Cells.Add(_td);

        FullTextSettings.Controls.Add(_tr);
      }


      lblConfigLicenseCompanyName.Text = documentFolders.LicenseInfo.CompanyName;
      ConfigLicenseModules.Controls.Clear();
      foreach (string value in documentFolders.LicenseInfo.Modules)
      {
        bool lastItem = (documentFolders.LicenseInfo.Modules[documentFolders.LicenseInfo.Modules.Length - 1] == value);
        Label moduleLine = new Label();
        moduleLine.ApplyStyleSheetSkin(this);

        moduleLine.Text = (lastItem) ? value : value + ",";
        ConfigLicenseModules.Controls.Add(moduleLine);
        if (!lastItem)
          ConfigLicenseModules.Controls.Add(new LiteralControl("<br />"));
      }
      lblConfigLicenseUsers.Text = documentFolders.LicenseInfo.MaxUsers;
      lblConfigLicenseViewClients.Text = documentFolders.LicenseInfo.MaxViewClients;
      lblConfigLicenseDornenoDirectUsers.Text = documentFolders.LicenseInfo.MaxDirectUsers;
      lblConfigLicenseWorkstationUsers.Text = documentFolders.LicenseInfo.MaxWorkstations;
      ConnectSystemsAllowed.Controls.Clear();
      foreach (string value in documentFolders.LicenseInfo.ConnectSystemsAllowed)
      {
        bool lastItem = (documentFolders.LicenseInfo.ConnectSystemsAllowed[documentFolders.LicenseInfo.ConnectSystemsAllowed.Length - 1] == value);
        // the webserver version on winserv. In this case there is no connectsystem included.
        if (string.Equals(value,"none",StringComparison.OrdinalIgnoreCase))
        {
            Label moduleLine = new Label();
            moduleLine.ApplyStyleSheetSkin(this);
            moduleLine.Text = (lastItem) ? value : value + ";";
            ConnectSystemsAllowed.Controls.Add(moduleLine);
            if (!lastItem)
            {              
              ConnectSystemsAllowed.Controls.Add(new LiteralControl("<br />"));
           }
           continue;
        }
        string[] arrayValue = value.Split(',');
        bool isConnectSystemEnabled = !String.IsNullOrWhiteSpace(arrayValue[0]);
        // Workflow engine scripting is shown instead of StartStopWorkflowEngine.
        string connectSystemMap = (arrayValue[0].ToString().ToUpper() == "STARTSTOPWORKFLOWENGINE") ? "DornenoWorkflowEngineScripting" : arrayValue[0];

        string connectSystem = MapConnectSystemName(connectSystemMap);

        if (connectSystem != string.Empty && isConnectSystemEnabled)
        {
          Label moduleLine1 = new Label();
          moduleLine1.ApplyStyleSheetSkin(this);

          moduleLine1.Text = (lastItem) ? connectSystem : connectSystem + ";";
          ConnectSystemsAllowed.Controls.Add(moduleLine1);
          if (!lastItem)
          {
            ConnectSystemsAllowed.Controls.Add(new LiteralControl("<br />"));
          }
          continue;
        }
      }
      lblConfigDocRoot.Text = UploadManager.JoinRoot.Trim('\\');
      lblConfigDotRoot.Text = settingsTable.getValue("DotRoot");
      lblConfigScanRoot.Text = settingsTable.getValue("ScanRoot");
      lblConfigIndexRoot.Text = settingsTable.getValue("IndexRoot");
      lblConfigLimIndexRoot.Text = settingsTable.getValue("LimitedIndexRoot");
      lblConfigIndexAspPath.Text = settingsTable.getValue("IndexAspPath");
      lblConfigReportRoot.Text = settingsTable.getValue("ReportRootDOS");
      lblConfigMideTecSite.Text = settingsTable.getValue("ServerHtmlName");
      lblConfigDDCServerName.Text = settingsTable.getValue("DDCServerName");
      lblConfigReportRootHtml.Text = settingsTable.getValue("ReportRoot") + ":" + settingsTable.getValue("ReportPort");

      #region Connect systems
      //To show configured systems in directconnect
      ConnectSystems.Controls.Clear();
      string[] connectSystems = DocConfiguration.DataEntryConnectableSystems;
      foreach (string value in connectSystems)
      {
        string _connectSystem = value.Trim();
        if (documentFolders.IsConnectSystemEnableOnInstall(_connectSystem))
        {
            // Shows whether the connect system is turned on or off.
            Label moduleLine1 = new Label();
            moduleLine1.ApplyStyleSheetSkin(this);
            string[] detectedConnectSystemDetails = documentFolders.GetConnectSystemDetails(_connectSystem);
            bool isConnectSystemTurnedOn = false;
            bool.TryParse(detectedConnectSystemDetails[0], out isConnectSystemTurnedOn);
            string status = "on";
            if (!isConnectSystemTurnedOn) status = "off";
            moduleLine1.Text = " " + _connectSystem +  " (" + status + ")" + " version: " + detectedConnectSystemDetails[1];
            ConnectSystems.Controls.Add(moduleLine1);
        }
      }

      //To show configured systems in reddot
      ConnectServiceUrls.Controls.Clear();
      string[] connectServices = DocConfiguration.InformationServices;
      foreach (string value in connectServices)
      {
        string _connectSystem = value.Trim();

        if (documentFolders.IsConnectSystemEnableOnInstall(_connectSystem))
        {
          lblConfigMideTecSite.Text = settingsTable.getValue("ServerHtmlName");
          Label moduleLine1 = new Label();
          moduleLine1.ApplyStyleSheetSkin(this);
          string[] detectedConnectSystemDetails = documentFolders.GetConnectSystemDetails(_connectSystem);
          bool isConnectSystemTurnedOn = false;
          bool.TryParse(detectedConnectSystemDetails[0], out isConnectSystemTurnedOn);
          string status = "on";
          if (!isConnectSystemTurnedOn) status = "off";
          moduleLine1.Text = " " + _connectSystem + " (" + status + ")" + " version: " + detectedConnectSystemDetails[1];
          ConnectServiceUrls.Controls.Add(moduleLine1);
        }
      }
      #endregion

      #region Kubernetes
      lblReplicas.Text = documentFolders.SystemWorkInfo.ReplicasCount;
      if (documentFolders.SystemWorkInfo.HostedOnKuberNetes)
      {
          imgDocker.Visible = true;
          imgKuberNetes.Visible = true;
          imgWindows.Visible = false;
          lblReplicas.Visible = true;
      }
      else
      {
          imgDocker.Visible = false;
          imgKuberNetes.Visible = false;
          imgWindows.Visible = true;
          lblReplicas.Visible = false;
      }      
      #endregion Kubernetes

      lblPageRequest_LOCAL_ADDR.Text = Request.ServerVariables["LOCAL_ADDR"];
      lblPageRequest_SERVER_PORT.Text = Request.ServerVariables["SERVER_PORT"];
      lblPageRequest_SERVER_NAME.Text = Server.HtmlEncode(Request.ServerVariables["SERVER_NAME"]);
      lblPageRequest_SERVER_SOFTWARE.Text = Request.ServerVariables["SERVER_SOFTWARE"];
      lblPageRequest_HTTP_USER_AGENT.Text = Server.HtmlEncode(Request.ServerVariables["HTTP_USER_AGENT"]);
      lblPageRequest_HTTPS.Text = Request.ServerVariables["HTTPS"];
      lblConfigUseSoap.Text = (Convert.ToBoolean(settingsTable.getValue("UseSoap")) == true) ? Resources.settings.IDS_YES : Resources.settings.IDS_NO;
      lblConfigIsProfiling.Text = (Convert.ToBoolean(settingsTable.getValue("IsProfiling")) == true) ? Resources.settings.IDS_ON : Resources.settings.IDS_OFF;
      lblConfigErrorLogging.Text = (Convert.ToBoolean(settingsTable.getValue("ErrorLogging")) == true) ? Resources.settings.IDS_ON : Resources.settings.IDS_OFF;
      lblConfigUseVersionManagement.Text = (Convert.ToBoolean(settingsTable.getValue("UseVersionManage")) == true) ? Resources.settings.IDS_YES : Resources.settings.IDS_NO;
      lblConfigSingleLogonEnabled.Text = (Convert.ToBoolean(settingsTable.getValue("SingleLogonEnabled")) == true) ? Resources.settings.IDS_ON : Resources.settings.IDS_OFF;
      lblConfigAllowEditEmail.Text = (Convert.ToBoolean(settingsTable.getValue("AllowEditEmail")) == true) ? Resources.settings.IDS_YES : Resources.settings.IDS_NO;
      lblConfigDefaultRightText.Text = (new SecurityProfilesTable(DocConfiguration.GetSetting("DefaultSecurityProfile"))).GetProfileNameById(DocConfiguration.GetSetting("DefaultSecurityProfile")); // Profile name
      lblConfigLanguages.Text = settingsTable.getValue("UpdateLanguages").Replace(";", ",");

    }

    #region Connect system names
    /// <summary>
    /// To Display Connected system in display format
    /// </summary>
    /// <param name="_connectsystem"></param>
    /// <returns></returns>
    private string MapConnectSystemName(string _connectsystem)
    {
        string _system = "";

        (new SystemTrace("Info.MapConnectSystemName", SystemTrace.DornenoEventLogEntryType.Trace)).Log(_connectsystem);
      
        if (_connectsystem  == documentFolders.WINSERV_CONNECTSYSTEM_NAME)
        {
            string fileName;
            switch (Convert.ToInt32(Application.GetWinservVersionEnum()))
            {
                case 1:
                    _system = DocConfiguration.Strings.WINSERV_ETIV;
                    fileName = "Ebbi_help.pdf";
                    break;
                case 2:
                    _system = DocConfiguration.Strings.WINSERV_WEBIV;
                    fileName = "Webiv_help.pdf";
                    break;
                case 3:
                    _system = DocConfiguration.Strings.WINSERV_IV3;
                    fileName = "IV3_help.pdf";
                    break;

                default:
                    return string.Empty;

            }
            string url = "href=\"JavaScript:window.open('/images/" + fileName + "','Decoshelp',&quot; width=950, height=600, scrollbars=1, resizable=1, status=0, alwaysRaised=1&quot;);void(null);\"";
            return _system + " <a " + url + "><img src=\"images/help16x16.png\" alt=\"" + Resources.settings.IDS_HELP + "\" title=\"" + Resources.settings.IDS_HELP + "\" /></a>";
        }
        return (_connectsystem == "DornenoStandalone")?  "Dorneno DIRECT" : _connectsystem ;
    }
    #endregion
  }
}
