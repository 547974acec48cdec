// The settings that the management site (395) reads and no file declares, written from its callers: each is the key of
// its name in upper case, read as the other settings are (S).
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool AllowAdUserToUseLocalAuthenticationInAdmin { get { return B("ALLOWADUSERTOUSELOCALAUTHENTICATIONINADMIN"); } }
		public bool EnableLoginAutoComplete { get { return B("ENABLELOGINAUTOCOMPLETE"); } }
		public bool ExportInCaseStructureIsEnabled { get { return B("EXPORTINCASESTRUCTUREISENABLED"); } }
		public bool RSSAllowAnonymousAccess { get { return B("RSSALLOWANONYMOUSACCESS"); } }
		public bool SecureWebServer { get { return B("SECUREWEBSERVER"); } }
		public bool UseSilverlightWFDesignerInIE { get { return B("USESILVERLIGHTWFDESIGNERINIE"); } }
		/// <summary>The directory groups (a |-list) whose members may get their one-time code by e-mail as super
		/// administrators; none: the address's domain is checked instead.</summary>
		public string MFAAllowedADGroups { get { return S("MFAALLOWEDADGROUPS"); } }
		public string PortalUrl { get { return S("PORTALURL"); } }
		/// <summary>The address that e-mailed overviews link to.</summary>
		public string ReportRootHtml { get { return S("REPORTROOTHTML"); } }
		/// <summary>The second sign-in factor is switched on (the feature switch FEATURE_MULTIFACTORAUTH).</summary>
		public bool MultifactorAuthEnabled { get { return FeatureEnabled(Feature.FEATURE_MULTIFACTORAUTH); } }
		/// <summary>The reports API is a licensed module: no licence is here, so it is never available.</summary>
		public bool ReportsApiIsLicensed { get { return false; } }

		/// <summary>Turns the audit kinds named in the |-list on and all others off (AUDIT_&lt;KIND&gt;); "NO" turns none on.</summary>
		public void SetAuditStatus(string sAuditValue)
		{
			DornenoGlobal.AddPipeIfMissing(ref sAuditValue);
			foreach (string sType in Enum.GetNames(typeof(App.AuditType)))
			{
				bool bOn = sAuditValue.IndexOf("|" + sType + "|", StringComparison.InvariantCultureIgnoreCase) > -1;
				SetS(App.AuditTypeName((App.AuditType)Enum.Parse(typeof(App.AuditType), sType)), bOn ? "1" : "0");
			}
		}

		/// <summary>The barcode watchers are read from the settings again on their next use.</summary>
		public void ResetBarcodeWatcherCollection()
		{
			m_lstBarcodeWatchers = null;
		}

		/// <summary>The fax watchers are read from the settings on every use, so nothing is kept to reset.</summary>
		public void ResetFaxWatcherCollection()
		{
		}
	}
}
