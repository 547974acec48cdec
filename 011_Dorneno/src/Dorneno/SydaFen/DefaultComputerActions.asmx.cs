/*
 * Exposes workflow computer actions as ASMX web methods that each hand the work to a pluggable
 * IDefaultComputerAction component. Every web method follows the same sequence. SetAppId switches
 * the shared application object to this service's own AppId, a component is obtained from
 * DornenoObjectManager and given that application object, and the call is forwarded with the
 * caller's arguments unchanged. RestoreAppId then runs in a finally block. Exceptions are written
 * to the trace and turned into a default result, an empty string or false, so callers never
 * receive a fault from these methods.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.Security;


namespace Dorneno.SydaFen
{
	[WebService(Namespace="http://www.vendor.example/workflow/defaultcomputeractions")]
	[WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
	[System.ComponentModel.ToolboxItem(false)]
	public class DefaultComputerActions : System.Web.Services.WebService
	{
		/// <summary>
		/// Application object resolved on first use by the DornenoApp property; it stays null for
		/// as long as the lookup keeps failing.
		/// </summary>
		private Dorneno.DornenoApp.App m_App;
        private const string MYAPPID = "COMPUTERACTION"; // to have own cache ID

        /// <summary>
        /// AppId that was active before SetAppId replaced it; RestoreAppId writes it back. It stays
        /// empty until SetAppId has seen an AppId different from MYAPPID.
        /// </summary>
        private string m_sPrevAppId = string.Empty;
		
        /// <summary>
        /// Reads Common.DornenoApp only while no instance is cached; any exception from that lookup
        /// is swallowed, so the getter returns null and the next access tries again.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApp
		{
			get 
			{
				if (m_App == null)
				{
					try
					{
                        m_App = Dorneno.TorraDex.Common.DornenoApp;
					}
					catch{}
				}
				return m_App;
			}
		}

        /// <summary>
        /// Sets the AppId to a specific value so the session/cache of the caller remains untouched.
        /// </summary>
        private void SetAppId()
        {
            try
            {
                // Records and replaces the AppId only when it differs from MYAPPID, so a repeated
                // call does not overwrite the saved value with MYAPPID itself. A null DornenoApp
                // throws here and is only traced.
                if (string.Compare(DornenoApp.AppId, DefaultComputerActions.MYAPPID) != 0)
                {
                    m_sPrevAppId = DornenoApp.AppId;
                    DornenoApp.AppId = DefaultComputerActions.MYAPPID;
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        private void RestoreAppId()
        {
            try
            {
                // Writes the saved value back only while the AppId is still MYAPPID, leaving it
                // alone if something else changed it during the call.
                if (string.Compare(DornenoApp.AppId, DefaultComputerActions.MYAPPID) == 0)
                {
                    DornenoApp.AppId = m_sPrevAppId;
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

		/// <summary>
		/// Creates a new item of a certain template and links it to the source item
		/// </summary>
		/// <param name="sSourceItemKey">ITEM_KEY</param>
		/// <param name="sTargetBook">The book to copy to</param>
		/// <param name="sTemplateKey">The template to use for the new item</param>
		/// <returns>Key of new item</returns>
		[WebMethod]
		public string CreateAnswer(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sTargetBook, string sTemplateKey)
		{
			try
			{
                // Must run before the component receives the application object, so the work
                // happens under this service's own AppId.
                SetAppId();
                // The 'as' cast yields null when the instantiated object does not implement the
                // interface; the member access that follows then throws and ends in the catch
                // below.
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                return comp.CreateAnswer(sComputeractionLinkInstance, sComputerActionPath, sSourceItemKey, sTargetBook, sTemplateKey);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                // Runs on both the normal return and the exception path, so the caller's AppId is
                // put back before the method exits either way.
                RestoreAppId();
            }
            // Reached only after an exception; an empty key tells the caller that no item was
            // created.
            return string.Empty;
		}

		/// <summary>
		/// Merges an item with a certain template
		/// </summary>
		/// <param name="sItemKey">ITEM_KEY</param>
		/// <param name="sTemplateKey">The template to use</param>
		[WebMethod]
		public bool MergeWithTemplate(string sComputeractionLinkInstance, string sComputerActionPath, string sItemKey, string sTemplateKey)
		{
			try
			{
                SetAppId();
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                // Returns the component's own result; the false below is reached only after an
                // exception.
                return comp.MergeWithTemplate(sComputeractionLinkInstance, sComputerActionPath, sItemKey, sTemplateKey);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                RestoreAppId();
            }
            return false;
		}

		/// <summary>
		/// Creates an existing item from the source item with an email template
		/// </summary>
		[WebMethod]
		public bool CreateHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo)
		{
			try
			{
                SetAppId();
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                // Same delegation pattern as CreateAnswer, passing all email settings through
                // unchanged.
                return comp.CreateHtmlEmailing(sComputeractionLinkInstance, sComputerActionPath, sSourceItemKey, sEmailTemplateKey, sFrom, sSubject, bIncludeFile, sReplyTo);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                RestoreAppId();
            }
            return false;
		}

		/// <summary>
		/// Creates a new item and from there an existing item from the source item with an email template
		/// </summary>
		[WebMethod]
		public bool CreateNewItemAndHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo)
		{
			try
			{
                SetAppId();
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                // sBookKey is passed through together with the email arguments; the result is
                // false after any exception.
                return comp.CreateNewItemAndHtmlEmailing(sComputeractionLinkInstance, sComputerActionPath, sSourceItemKey, sBookKey, sEmailTemplateKey, sFrom, sSubject, bIncludeFile, sReplyTo);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                RestoreAppId();
            }
            return false;
		}

		/// <summary>
		/// Sets the value of a field of the current item
		/// </summary>
		[WebMethod]
		public bool ChangeItemFieldValue(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sFieldToSet, object oValueToSet, bool bIsMacroValue)
		{
			try
			{
                SetAppId();
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                // oValueToSet is passed as an object together with bIsMacroValue; how the value is
                // interpreted is left to the component.
                return comp.ChangeItemFieldValue(sComputeractionLinkInstance, sComputerActionPath, sSourceItemKey, sFieldToSet, oValueToSet, bIsMacroValue);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                RestoreAppId();
            }
            return false;
		}

		/// <summary>
		/// Forwards the source item, book and workflow to the component's
		/// CreateItemAndStartWorkflow under the service AppId, and returns false if anything
		/// throws.
		/// </summary>
		[WebMethod]
		public bool CreateItemAndStartWorkflow(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sWorkflowToStart)
		{
			try
			{
                SetAppId();
                Dorneno.EvdaBex.IDefaultComputerAction comp = Dorneno.EvdaBex.DornenoObjectManager.InstantiatePluggableObject(typeof(Dorneno.EvdaBex.IDefaultComputerAction)) as Dorneno.EvdaBex.IDefaultComputerAction;
                comp.Application = DornenoApp;
                return comp.CreateItemAndStartWorkflow(sComputeractionLinkInstance, sComputerActionPath, sSourceItemKey, sBookKey, sWorkflowToStart);
			}
			catch(Exception exc)
			{
				Trace.Write(exc);
			}
            finally
            {
                RestoreAppId();
            }
            return false;
		}
    }
}
