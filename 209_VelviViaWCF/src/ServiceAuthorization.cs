using System;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IdentityModel.Selectors;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace VelviVia.WCF
{
	/// <summary>
	/// Authorizes clients by their IP address.
	/// </summary>
	public class ServiceAuthorization: ServiceAuthorizationManager
	{
		#region Inherited methods
		private Dorneno.DornenoApp.App m_App;
		/// <summary>
		/// Fetched lazily on first use and then reused for the lifetime of this manager instance.
		/// </summary>
		private Dorneno.DornenoApp.App Application
		{
			get
			{
				if (m_App == null)
				{
					m_App = VelviVia.WCF.Common.GetConnectWebAppObject();
				}
				return m_App;
			}
		}

		/// <summary>
		/// This overrides the CheckAccessCore to verify if the client's IP is allowed to access the webservice.
		/// </summary>
		/// <param name="operationContext">operation context</param>
		/// <returns></returns>
		protected override bool CheckAccessCore(OperationContext operationContext)
		{
			bool bResult = false;
			RemoteEndpointMessageProperty endpoint = operationContext.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
			String sClientAddress = DornenoGlobal.ConvertNullAndTrim( endpoint.Address );

			// An empty or missing client address is never allowed.
			if (sClientAddress.Length > 0)
			{
				//If client's ip is in cache, the client is allowed.
				if ( System.Web.HttpRuntime.Cache[ "Connect_" + sClientAddress ] != null )
				{
					bResult = true;
				}
				else
				{	
					// Only successful checks are cached, so a denied address is checked against
					// the range again on every call.
					bResult = Application.CheckIPMask( Application.Config.ConnectClientIPRange, sClientAddress );
					if (bResult && System.Web.HttpRuntime.Cache[ "Connect_" + sClientAddress ] == null)
					{
						// Sliding five-minute expiry: after ConnectClientIPRange changes, a cached
						// address stays allowed until it has gone five minutes without a call.
						System.Web.HttpRuntime.Cache.Insert("Connect_" + sClientAddress, sClientAddress, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0,5,0));
					}

				}
			}
			if ( !bResult )
			{
				// A denial raises a business exception in the user's language rather than a plain
				// access fault.
				VelviVia.WCF.Common.ThrowException( VelviVia.Exceptions.BussinessExceptionType.JOIN_IP_NOT_ALLOWED_EXCEPTION, Application.User.Language );
			}

			return bResult;
		}
		#endregion
	}
}
