using System;
using System.Web;
using System.Web.Services;
using System.Diagnostics;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia;
using VelviVia.EDI.Subscription;
using VelviVia.Mapping;

namespace Dorneno.QuanoBex.WebServices
{
    // The site's pages of these names (global namespace) hide the classes.
    using EntityDefinition = VelviVia.Mapping.EntityDefinition;
    using EDISubscription = VelviVia.EDI.Subscription.EDISubscription;
	/// <summary>
	/// Summary description for EDISubscriptionService
	/// </summary>
	[WebService(Namespace="http://www.vendor.example/QuanoBex/WebServices/")]
	[WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
  [System.Web.Script.Services.ScriptService]
  public class EDISubscriptionService : WebService
	{
    // Members
    private App m_App;

    public EDISubscriptionService()
		{
		}

    /// <summary>
    /// Returns the token which required for web service
    /// </summary>
    /// <returns>token</returns>
    [WebMethod]
    public string GetToken()
    {
      return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(this.Context));
    }

    /// <summary>
    /// Init the app object
    /// </summary>
    /// <param name="sToken">token</param>
    /// <returns>true, if app is verified and validate with token else false</returns>
    private bool InitAndAuthorizeApp(string sToken)
    {
      // Unlike the custom function service, there is no path that skips authorization; every call
      // needs a valid token.
      return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
    }

    /// <summary>
    /// Create a new EDISubscription
    /// </summary>
    /// <param name="sToken">token</param>
    /// <returns>returns EDISubscription item key string</returns>
    [WebMethod]
    public string NewEDISubscription(string sToken)
    {
      string sEDISubscriptionKey = string.Empty;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return string.Empty;
        }

        m_App.Audit.Data.StartAuditTransaction("NEWEDISUBSCRIPTION", "EDISUBSCRIPTION");
        EDISubscription edisubscription = new EDISubscription(m_App, DornenoGlobal.DornenoGetUID());
        if (edisubscription.Insert())
        {
          sEDISubscriptionKey = edisubscription.EDISubscriptionKey;
        }
        m_App.Audit.Data.SetTransactionItemKey(sEDISubscriptionKey);
        m_App.Audit.Data.CommitAuditTransaction();
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sEDISubscriptionKey;
    }

    /// <summary>
    /// Update EDISubscription
    /// </summary>
    /// <param name="sToken">token</param>
    /// <param name="sXml">xml with EDISubscription data to update</param>
    /// <returns>true, if update successfull else false</returns>
    [WebMethod]
    public bool UpdateEDISubscription(string sToken, string sXml)
    {
      bool bUpdated = false;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return false;
        }

				// A null sXml throws here and is traced as a failure. An empty string returns
				// false without touching data.
				if (sXml.Length > 0)
				{
					XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXml, true, true);//sXML is already HTML decoded!

					if (xmlDoc == null)
					{
						Trace.WriteLine("UpdateEDISubscription:XML is null.");
						return false;
					}

					// Values are read by XPath anywhere in the document, so the first matching
					// node wins. A missing node becomes an empty value and overwrites the stored
					// field.
					string sEDISubscriptionKey = DornenoGlobal.GetXmlNodeValue(xmlDoc, "//EDISUBSCRIPTION_KEY");
					EDISubscription edisubscription = new EDISubscription(m_App, sEDISubscriptionKey);

					edisubscription.EntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//ENTITYDEFINITION_KEY"));

					edisubscription.Description = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//DESCRIPTION"));
					edisubscription.EndpointAssembly = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//ASSEMBLY"));
					edisubscription.EndpointURL = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//URL"));
					edisubscription.ClassName = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//CLASSNAME"));
					edisubscription.RelatedEntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//RELATEDENTITYDEFINITION_KEY"));
					edisubscription.SharedSystemKeys = DornenoGlobal.ConvertNullAndTrim(DornenoGlobal.GetXmlNodeValue(xmlDoc, "//SHARED_SYSTEMS"));

					// Only the update itself runs inside the audit transaction; building the
					// object above is not audited.
					m_App.Audit.Data.StartAuditTransaction("UPDATEEDISUBSCRIPTION", "EDISUBSCRIPTION");
					bUpdated = edisubscription.Update();
					m_App.Audit.Data.CommitAuditTransaction();
				}
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bUpdated;
    }

    /// <summary>
    /// Delete EDISubscription
    /// </summary>
    /// <param name="sToken">token</param>
    /// <param name="sEDISubscriptionKey">Key of EDISubscription</param>
    /// <returns>true, if EDISubscription successfully deleted else false</returns>
    [WebMethod]
    public bool DeleteEDISubscription(string sToken, string sEDISubscriptionKey)
    {
      bool bDeleted = false;

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return bDeleted;
        }

        // The audit transaction is committed even when Delete returns false.
        m_App.Audit.Data.StartAuditTransaction("DELETEEDISUBSCRIPTION", "EDISUBSCRIPTION");
        EDISubscription edisubscription = new EDISubscription(m_App, sEDISubscriptionKey);

        bDeleted = edisubscription.Delete();
        m_App.Audit.Data.CommitAuditTransaction();

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return bDeleted;

    }

    /// <summary>
    /// Get the system key for ApplicationName
    /// </summary>
    /// <param name="sToken">token</param>
    /// <param name="sEntityDefinitionKey">EntityDefinitionKey</param>
    /// <returns>System Key</returns>
    [WebMethod]
    public string GetSystemKey(string sToken, string sEntityDefinitionKey)
    {
      string sSystemKey = string.Empty; 

      try
      {
        if (!InitAndAuthorizeApp(sToken))
        {
          return sSystemKey;
        }
        
        // A missing connected system throws, and the catch returns an empty key.
        EntityDefinition entityDefinition = new EntityDefinition(this.m_App, sEntityDefinitionKey, false);
        sSystemKey = entityDefinition.ConnectSystem.SystemKey;

      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex);
      }
      return sSystemKey;
    }

  }
}
