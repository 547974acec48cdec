/*
 * An ASMX web service, also callable from browser script, that gives clients one endpoint for many
 * admin and setup calls. GetToken makes a token from the caller's IP address. SetMenuControlStatus
 * and GetAdminContainerFromItem first run InitAndAuthorizeApp, which fills the shared m_App field,
 * and only read m_App once that call returns true. GetAccessToken and GetAdminContainerFromItem
 * turn exceptions into an empty string. Every other method builds a new instance of another form
 * service for that one call and hands it the arguments unchanged.
 */
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Script.Services;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
  /// <summary>
  /// Summary description for DornenoCommonService
  /// </summary>
  [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices")]
  [ScriptService]
  public class DornenoCommonService : System.Web.Services.WebService
  {
    /// <summary>
    /// Starts out null and is filled only by InitAndAuthorizeApp; code must not read it unless that
    /// call has just returned true.
    /// </summary>
    private App m_App;

    /// <summary>
    /// Sets no state; m_App stays null until a method authorizes.
    /// </summary>
    public DornenoCommonService()
    {
    }

    [WebMethod]
    public string GetToken()
    {
      // The token comes only from the remote IP of the current request, so the client sends no
      // credentials to get it.
      return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
    }

    /// <summary>
    /// m_App goes by ref so the global helper can create or replace the App instance; the result
    /// says whether the token was accepted.
    /// </summary>
    private bool InitAndAuthorizeApp(string sToken)
    {
      return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
    }

    [WebMethod]
    public void SetMenuControlStatus(string sToken, string sStatus)
    {
      // With a rejected token the method just returns, so the client gets no error and nothing is
      // stored.
      if (InitAndAuthorizeApp(sToken))
      {
        // The status is upper-cased before it is stored, so "true" and "True" give the same user
        // variable; a null sStatus throws at ToUpper.
        m_App.User.SetUserVar("SHOW_MENU_CONTROL", sStatus.ToUpper());
      }
    }

    [WebMethod]
    public string GetAccessToken(string sPrimaryKey)
    {
      string sAccessToken = sPrimaryKey;
      try
      {
        // On success this value replaces the primary key assigned above.
        sAccessToken = QuanoBexGlobal.GetAccessToken(sPrimaryKey);
      }

      catch (Exception e)
      {
        // The exception goes to the trace listeners, and the client gets an empty string instead
        // of a service fault.
        Trace.WriteLine(e);
        sAccessToken = string.Empty;
      }
      return sAccessToken;
    }

    [WebMethod]
    public string GetAdminContainerFromItem(string sToken, string sKey, string sTable)
    {
      try
      {
        // A rejected token falls through to the empty string at the end, so callers can't tell it
        // apart from an exception.
        if (InitAndAuthorizeApp(sToken))
        {
          return m_App.Item.GetAdminContainerOfItem(sKey, sTable);
        }
      }

      catch (Exception ex)
      {
        // Write, not WriteLine, so this trace entry ends without a newline.
        Trace.Write(ex);
      }
      // Reached when the token is rejected or an exception was caught.
      return string.Empty;
    }

    [WebMethod]
    public string GetTemplateTypes(string sToken)
    {
      // This and the methods below do no authorization here; sToken is passed on to the other
      // service unchanged.
      TemplateFormService webService = new TemplateFormService();

      return webService.GetTemplateTypes(sToken);
    }

    [WebMethod]
    public string GetProfileFields(string sToken, string strProfile)
    {
      OptionsService webService = new OptionsService();

      return webService.GetProfileFields(sToken, strProfile);
    }
    [WebMethod]
    public object[] GetDataForNewOverview(string sToken)
    {
      // OverviewFormService is also used by NewReportWithAdminContainer; each call creates its own
      // instance, so the two calls share no state.
      OverviewFormService webService = new OverviewFormService();

      return webService.GetDataForNewOverview(sToken);
    }

    [WebMethod]
    public object[] GetDataForNewValidationSet(string sToken)
    {
      ValidationSetFormService webService = new ValidationSetFormService();

      return webService.GetDataForNewValidationSet(sToken);
    }
    [WebMethod]
    public object[] GetDataForNewCustomFunctions(string sToken)
    {
        // CustomFunctionsFormService is also used by NewCustomFunctionsWithAdminContainer, again
        // with a fresh instance for each call.
        CustomFunctionsFormService webService = new CustomFunctionsFormService();

        return webService.GetDataForNewCustomFunctions(sToken);
    }

    [WebMethod]
    public string NewCustomFunctionsWithAdminContainer(string sToken, string sCustomFunctionName, string sItemType, string sAdminContainerId)
    {
        CustomFunctionsFormService webService = new CustomFunctionsFormService();

        return webService.NewCustomFunctionsWithAdminContainer(sToken, sCustomFunctionName, sItemType, sAdminContainerId);
    }

    [WebMethod]
    public string NewReportWithAdminContainer(string sToken, string sReportType, string sReportName, int iReportLayoutType, string sItemType, string sAdminContainerId)
    {
        OverviewFormService webService = new OverviewFormService();

        // iReportLayoutType is the only numeric argument in this service; it is passed through
        // without a range check.
        return webService.NewReportWithAdminContainer(sToken, sReportType, sReportName, iReportLayoutType, sItemType, sAdminContainerId);
    }

    [WebMethod]
    public string NewValidationSetWithAdminContainer(string sToken, string sValidationSetType, string sValidationSetName, string sItemType, string sAdminContainerId)
    {
        ValidationSetFormService webService = new ValidationSetFormService();

        return webService.NewValidationSetWithAdminContainer(sToken, sValidationSetType, sValidationSetName, sItemType, sAdminContainerId);
    }

    [WebMethod]
    public object[] GetDataForNewDestructionList(string sToken)
    {
      // DestructionListFormService is also used by NewDestructionList.
      DestructionListFormService webService = new DestructionListFormService();
      return webService.GetDataForNewDestructionList(sToken);
    }

    [WebMethod]
    public string NewWorkflow(string sToken, string sWfParentKey, string sWfName)
    {
      // WorkflowDesignerService serves both NewWorkflow and ImportWorkflow.
      WorkflowDesignerService webService = new WorkflowDesignerService();
      return webService.NewWorkflow(sToken, sWfParentKey, sWfName);
    }

    [WebMethod]
    public string NewDestructionList(string sToken, string sParentKey, string sDestructionListItemType, string sDestructionListName,string  sAdminContainerId)
    {
      DestructionListFormService webService = new DestructionListFormService();

      return webService.NewDestructionList(sToken, sParentKey, sDestructionListItemType, sDestructionListName, sAdminContainerId);
    }

    [WebMethod]
    public string[] GetUserProfileNames(string sToken)
    {
      UserFormService webService = new UserFormService();

      return webService.GetUserProfileNames(sToken);
    }

    [WebMethod]
    public string FetchCatchwordExistOfCTWDescription(string sToken, string sCTWDescription)
    {
      CatchwordFormService webService = new CatchwordFormService();

      return webService.FetchCatchwordExistOfCTWDescription(sToken, sCTWDescription);
    }

    [WebMethod]
    public string ImportProfile(string sToken, string sFilePath, string sProfileType)
    {
      // sFilePath is passed as given, with no check here that the path exists.
      ItemProfileFormService webService = new ItemProfileFormService();
      return webService.ImportProfile(sToken, sFilePath, sProfileType);
    }

    [WebMethod]
    public string AddNewItemProfileToAdminContainer(string sToken, string sItemType, string sItemProfileKey, string sAdminContainerId)
    {
      ItemProfileFormService webService = new ItemProfileFormService();
      return webService.AddNewItemProfileToAdminContainer(sToken, sItemType, sItemProfileKey, sAdminContainerId);
    }

    [WebMethod]
    public string[] ImportWorkflow(string sToken, string sFilePath)
    {
      WorkflowDesignerService webService = new WorkflowDesignerService();
      return webService.ImportWorkflow(sToken, sFilePath);
    }

    [WebMethod]
    public string NewEventSubscription(string sToken)
    {
      EventSubscriptionService webService = new EventSubscriptionService();
      return webService.NewEventSubscription(sToken);
    }

    [WebMethod]
    public string[] GetDataForNewEntityDefinition(string sToken)
    {
      // EntityDefinitionService serves four methods here: the new-definition data, new, copy and
      // entity types.
      EntityDefinitionService webService = new EntityDefinitionService();
      return webService.GetDataForNewEntityDefinition(sToken);
    }

    [WebMethod]
    public string NewEntityDefinition(string sToken, string sSaveXml)
    {
      EntityDefinitionService webService = new EntityDefinitionService();
      // sSaveXml goes to the other service unparsed; NewEntityDefinition and CopyEntityDefinition
      // take the same arguments and differ only in which method they call.
      return webService.NewEntityDefinition(sToken, sSaveXml);
    }

    [WebMethod]
    public string CopyEntityDefinition(string sToken, string sSaveXml)
    {
      EntityDefinitionService webService = new EntityDefinitionService();
      return webService.CopyEntityDefinition(sToken, sSaveXml);
    }

    [WebMethod]
    public string GetEntityTypes(string sToken)
    {
      EntityDefinitionService webService = new EntityDefinitionService();
      return webService.GetEntityTypes(sToken);
    }

    [WebMethod]
    public string NewEDISubscription(string sToken)
    {
      EDISubscriptionService webService = new EDISubscriptionService();
      return webService.NewEDISubscription(sToken);
    }

    [WebMethod]
    public string NewSystemConfiguration(string sToken)
    {
      // SystemConfigurationService serves NewSystemConfiguration, GetConnectSystems and
      // ImportSystemConfiguration, each call with a fresh instance.
      SystemConfigurationService webService = new SystemConfigurationService();
      return webService.NewSystemConfiguration(sToken);
    }

    [WebMethod]
    public string GetConnectSystems(string sToken)
    {
      SystemConfigurationService webService = new SystemConfigurationService();
      return webService.GetConnectSystems(sToken);
    }

    [WebMethod]
    public string ImportSystemConfiguration(string sToken, string sFilePath)
    {
      SystemConfigurationService webService = new SystemConfigurationService();
      // As with the other imports, the file path goes through unchecked, and the result string
      // comes back to the client unchanged.
      return webService.ImportSystemConfiguration(sToken, sFilePath);
    }
  }
}
