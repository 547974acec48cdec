/*
 * Restores item relations through an authorized web method. GetToken returns a token derived from
 * the caller's remote IP. Restore walks the root's child elements, each describing one relation
 * through attributes, and restores them in turn, each inside an audit transaction of type
 * Overrule.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Script.Services;
using System.Xml;

/// <summary>
/// Summary description for RestoreService
/// </summary>
/// 
namespace Dorneno.QuanoBex.WebServices
{
	[WebService(Namespace = "http://www.vendor.example/QuanoBex/WebServices")]
	[ScriptService]
	public class RestoreService : System.Web.Services.WebService
	{

		/// <summary>
		/// Filled by InitAndAuthorizeApp at the start of Restore.
		/// </summary>
		private App m_App;

		public RestoreService()
		{
			
		}

		[WebMethod]
		public string GetToken()
		{
			return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
		}

		private bool InitAndAuthorizeApp(string sToken)
		{
			return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, this.Context);
		}

		[WebMethod]
		public string Restore(string sToken, string sXML)
		{
			string sRet = string.Empty;

			try
			{
				if (!InitAndAuthorizeApp(sToken))
				{
					return sRet;
				}


				// An empty payload does nothing and returns an empty string; a document that fails
				// to parse is traced and also returns empty.
				if (sXML.Length > 0)
				{
					XmlDocument xDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
					if (xDoc == null)
					{
						System.Diagnostics.Trace.WriteLine("Restore:XML is null.");
						return sRet;
					}
					foreach (XmlElement node in xDoc.DocumentElement.ChildNodes)
					{
						// Each element must carry ITEMREL_KEY, PARENT_KEY, CHILD_KEY, CHILD_TYPE,
						// ITEM_DELETED and SEQUENCE attributes; the audit transaction is keyed on
						// CHILD_KEY.
						AuditTransactionData auditTran = m_App.Audit.Data.StartAuditTransaction(node.Attributes["CHILD_KEY"].Value, "ITEM", App.AuditType.Overrule);
						bool bRet = m_App.Item.Restore(node.Attributes["ITEMREL_KEY"].Value,
													   node.Attributes["PARENT_KEY"].Value,
													   node.Attributes["CHILD_KEY"].Value,
													   node.Attributes["CHILD_TYPE"].Value,
													   node.Attributes["ITEM_DELETED"].Value,
													   node.Attributes["SEQUENCE"].Value);
						// A failed restore stops the loop only when the daily usage status is not
						// Ok, and its message is returned; other failures continue with the next
						// element.
						if (!bRet && m_App.DailyUsage.Status != DailyUsageStatus.Ok)
						{
							sRet = m_App.DailyUsage.StatusMessage;
							break;
							
						}
						if (auditTran != null)
						{
							m_App.Audit.Data.CommitAuditTransaction(auditTran);
						}

					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				// Exceptions are rethrown after tracing, so they reach the web service caller as
				// an error.
				throw;
			}
			return sRet;
		}

	}
}
