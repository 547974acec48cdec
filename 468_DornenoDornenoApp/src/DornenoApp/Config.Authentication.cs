// The SAML2 and OpenID Connect settings that the site's sign-in start (482) asks and no file declared, written from its
// caller: each the upper-case key of its name, read as the other settings are (S); a setting the sign-in saves holds
// for the application and is written into its ini section (SetS). SAML2 is a licensed option: on only with a valid
// licence (see ConfigLicense) and its setting.
using System;
using Dorneno.ADFS;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool SamlIsLicensed { get { return License.CheckLicense() && B("SAMLLICENSED"); } }
		/// <summary>The folder where the identity providers' SAML2 metadata is kept.</summary>
		public string SamlIdpMetadataCacheDirectory { get { return S("SAMLIDPMETADATACACHEDIRECTORY"); } }
		/// <summary>For how many minutes kept SAML2 metadata holds.</summary>
		public int SamlIdpMetadataCacheDurationMinutes { get { return S("SAMLIDPMETADATACACHEDURATIONMINUTES").ConvertNullToInt32(); } }

		/// <summary>Keeps a setting that 412's ADFS configuration (or 169's OIDC configuration) saves, under the upper-case key of its name.</summary>
		public void OnSaveAdfsConfigSetting(object sender, AdfsConfigEventArgs e)
		{
			SetS((e.Name ?? string.Empty).ToUpperInvariant(), e.Value == null ? string.Empty : Convert.ToString(e.Value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>Gives 299's SAML2 module its settings: Enabled is USESAML, the others SAML + the setting's name (+ the
		/// identity provider's index), converted to the type asked; nothing when it is not set.</summary>
		public void OnLoadSaml2Setting(Dorneno.Saml2.Event.ConfigArgs e)
		{
			string sValue = S(Saml2SettingKey(e));
			if (sValue.Length == 0)
				return;
			Type t = e.ValueType ?? typeof(string);
			try
			{
				if (t == typeof(string) || t == typeof(bool) || t.IsPrimitive)
					e.Value = t == typeof(string) ? sValue : t == typeof(bool) ? (object)sValue.ConvertNullToBool()
						: Convert.ChangeType(sValue, t, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				System.Diagnostics.Trace.WriteLine("SAML2 setting " + e.Type + " is not a " + t.Name + ": " + sValue);
			}
		}

		public void OnSaveSaml2Setting(Dorneno.Saml2.Event.ConfigArgs e)
		{
			SetS(Saml2SettingKey(e), e.Value == null ? string.Empty : Convert.ToString(e.Value, System.Globalization.CultureInfo.InvariantCulture));
		}

		private static string Saml2SettingKey(Dorneno.Saml2.Event.ConfigArgs e)
		{
			if (e.Type == Dorneno.Saml2.Event.ConfigType.Enabled)
				return "USESAML";
			return "SAML" + e.Type.ToString().ToUpperInvariant() + (e.Index.HasValue ? e.Index.Value.ToString() : string.Empty);
		}
	}
}
