// The sign-in settings the sites (319, 011, 012, 395) ask and no file declared, written from their callers: each the
// upper-case key of its name, read as the other settings are (S). One ADFS configuration (412's AdfsConfig) holds the
// ADFS and the Azure AD (Aad*) settings, so Aad is the same object as Adfs.
using System;
using Dorneno.ADFS;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public AdfsConfig Aad
		{
			get { return Adfs; }
		}

		/// <summary>The site signs users in through ADFS, SAML or OpenID Connect.</summary>
		public bool UseAdfsOrSamlOrOidc
		{
			get { return UseAdfs || UseSaml || UseOidc; }
		}

		/// <summary>How a federated identity's name is matched to a user (ADFSUSERNAMEMATCHING: UserName or Email).</summary>
		public DornenoUser.AdfsUsernameMatching AdfsUsernameMatching
		{
			get
			{
				DornenoUser.AdfsUsernameMatching e;
				return Enum.TryParse(S("ADFSUSERNAMEMATCHING"), true, out e) ? e : DornenoUser.AdfsUsernameMatching.UserName;
			}
		}

		/// <summary>Single logon (Windows sign-in) is on (USESINGLELOGON) for a client at that address (SINGLELOGONIPMASK,
		/// see App.CheckIPMask; empty: all); sValidDomain the Windows domains allowed (VALIDDOMAIN).</summary>
		public bool MayUseSingleLogon(string sClientIP, out string sValidDomain)
		{
			sValidDomain = ValidDomain;
			return UseSingleLogon && m_App.CheckIPMask(S("SINGLELOGONIPMASK"), sClientIP);
		}

		public bool MayUseSingleLogon(string sClientIP)
		{
			string sValidDomain;
			return MayUseSingleLogon(sClientIP, out sValidDomain);
		}

		/// <summary>Gives 412's ADFS configuration its settings from the engine's: the setting of the name asked (upper
		/// case), converted to the type asked; nothing when it is not set.</summary>
		public void OnLoadAdfsConfigSetting(object sender, AdfsConfigEventArgs e)
		{
			string sValue = S((e.Name ?? string.Empty).ToUpperInvariant());
			if (sValue.Length == 0)
				return;
			Type t = e.ValueType ?? typeof(string);
			try
			{
				e.Value = t == typeof(string) ? sValue : t == typeof(bool) ? (object)sValue.ConvertNullToBool()
					: Convert.ChangeType(sValue, Nullable.GetUnderlyingType(t) ?? t, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				System.Diagnostics.Trace.WriteLine("ADFS setting " + e.Name + " is not a " + t.Name + ": " + sValue);
			}
		}
	}
}
