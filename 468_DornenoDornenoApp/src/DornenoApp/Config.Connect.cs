// The settings of Connect (the VelviVia services 209, 251 and the worker 515), each the key of its name
// in capitals (see Config.S).
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool ConnectEnableSha256Certificate { get { return B("CONNECTENABLESHA256CERTIFICATE"); } }
		public bool ValidationsEnabled { get { return B("VALIDATIONSENABLED"); } }
		public bool AllowEditPluginItems { get { return B("ALLOWEDITPLUGINITEMS"); } }
		/// <summary>The addresses (a space list) the worker hosts the entity service at, the SHA-256 certificate's one, and the basic HTTP service's.</summary>
		public string ConnectEntityServiceURL { get { return S("CONNECTENTITYSERVICEURL"); } }
		public string ConnectEntityServiceSha256CertURL { get { return S("CONNECTENTITYSERVICESHA256CERTURL"); } }
		public string ConnectBasicHttpEntityServiceURL { get { return S("CONNECTBASICHTTPENTITYSERVICEURL"); } }
		/// <summary>The basic HTTP entity service (sign-in by token) may be hosted.</summary>
		public bool AllowBasicAuthConnect { get { return B("ALLOWBASICAUTHCONNECT"); } }
		/// <summary>A proxy or load balancer takes https and hands the services plain http.</summary>
		public bool ConnectEnableHttpsProxy { get { return B("CONNECTENABLEHTTPSPROXY"); } }
		/// <summary>The client addresses the services answer (see App.CheckIPMask; empty: all).</summary>
		public string ConnectClientIPRange { get { return S("CONNECTCLIENTIPRANGE"); } }
		/// <summary>Faults carry the exception's details.</summary>
		public bool ErrorLogging { get { return B("ERRORLOGGING"); } }
		public string ServiceBusRelayId { get { return S("SERVICEBUSRELAYID"); } }
		public string ConnectCustomerRelayName { get { return S("CONNECTCUSTOMERRELAYNAME"); } }
		/// <summary>The worker also offers the basic HTTP entity service through the Service Bus relay, signed in as the relay user.</summary>
		public bool EnableServiceBusRelay { get { return B("ENABLESERVICEBUSRELAY"); } }
		public string ServiceBusRelayUser { get { return S("SERVICEBUSRELAYUSER"); } }
		public string ServiceBusRelayPassword { get { return S("SERVICEBUSRELAYPASSWORD"); } }
		/// <summary>Several workers serve the same database (the worker's thread restarts are not traced).</summary>
		public bool ConnectHighAvailabilityEnabled { get { return B("CONNECTHIGHAVAILABILITYENABLED"); } }
		/// <summary>The event subscriptions the database holds (EVENTSUBSCRIPTION rows).</summary>
		public int EventSubscriptions { get { return m_App.DataConn.TableExists("EVENTSUBSCRIPTION") ? m_App.DataConn.SqlFirstString("SELECT COUNT(*) FROM EVENTSUBSCRIPTION").ConvertNullToInt32() : 0; } }
		/// <summary>When the services' WSDL was last switched on (a date; see ShowConnectWsdl).</summary>
		public string ConnectWsdlEnabledTimestamp { get { return S("CONNECTWSDLENABLEDTIMESTAMP"); } }

		/// <summary>The services show their WSDL for a day after it was switched on.</summary>
		public static bool ShowConnectWsdl(string sEnabledTimestamp)
		{
			System.DateTime dtEnabled;
			return System.DateTime.TryParse(sEnabledTimestamp, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtEnabled)
				&& System.DateTime.Now < dtEnabled.AddDays(1);
		}

		/// <summary>The key the basic HTTP service's tokens are encrypted with: the MD5 of CONNECTTOKENENCRYPTIONKEY, else
		/// of the database's connection string (so each installation has its own).</summary>
		public byte[] ConnectTokenEncryptionKey
		{
			get
			{
				string sKey = S("CONNECTTOKENENCRYPTIONKEY");
				if (sKey.Length == 0)
					sKey = m_App.DataConn.ConnectionString;
				using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
					return md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sKey));
			}
		}

		/// <summary>Whether the database holds the shared entity subscriptions (ENTITY_SHARES).</summary>
		public bool EntitySharesTableExists { get { return m_App.DataConn.TableExists("ENTITY_SHARES"); } }

		/// <summary>Whether the entity definitions hold their external identifier type (ENTITYDEFINITION.EXTERNALIDTYPE).</summary>
		public bool ExternalIdTypeColumnExists { get { return m_App.DataConn.ColumnExists("EXTERNALIDTYPE", "ENTITYDEFINITION", "ENTITYDEFINITION_KEY"); } }

		/// <summary>A global variable that holds configuration (as SetGlobalVar).</summary>
		public bool SetGlobalConfigVar(string sName, string sValue)
		{
			return SetGlobalVar(sName, sValue);
		}

		/// <summary>A global variable that holds configuration (as GetGlobalVar).</summary>
		public string GetGlobalConfigVar(string sName, string sDefault)
		{
			return GetGlobalVar(sName, sDefault);
		}

		public bool DeleteGlobalVar(string sName)
		{
			return m_App.DataConn.SqlExec(Command("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = @p0", sName)) > 0;
		}
	}
}
