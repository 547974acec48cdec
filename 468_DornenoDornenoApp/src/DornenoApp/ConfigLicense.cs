// The application's licence (Config.License), which the object model (304) asks before licensed options and user
// counts and the first commit declares nowhere. The licence key's format and its check are not in the first commit
// and no key is made here: without a valid licence CheckLicense is false, every option is off and every count is 0.
using System;

namespace Dorneno.DornenoApp
{
	public partial class ConfigLicense
	{
		public enum LicenseOption
		{
			DornenoPDFFormDesigner,
			DornenoProtos,
			ExportImportEnabled,
			FileVersioning,
			FullMailing,
			LicenseOptionEmail,
			LicenseOptionSigningService,
			PDFForms,
			PortalCatalogBook,
			ProtosIntegration
		}

		/// <summary>True when the installation holds a valid licence; none can be checked here.</summary>
		public bool CheckLicense()
		{
			return false;
		}

		public bool LicenseOptionIsEnabled(LicenseOption eOption)
		{
			return false;
		}

		/// <summary>The licensed company and modules: none without a licence.</summary>
		public string CompanyName { get { return String.Empty; } }
		public string DornenoCompanyName { get { return CompanyName; } }
		public string Modules { get { return String.Empty; } }

		public int Users { get { return 0; } }
		public int ViewClients { get { return 0; } }
		public int DornenoDirectUsers { get { return 0; } }
		public int DSPUsers { get { return 0; } }
		public int WorkstationUsers { get { return 0; } }
		public int LicenseOptions { get { return 0; } }
		public string LicenseKey { get { return String.Empty; } }
		public string PostCode { get { return String.Empty; } }

		/// <summary>Takes a licence entered on the management site (395's options form); its key cannot be checked
		/// here, so none is taken: false.</summary>
		public bool SetLicense(string sCompany, string sLicenseKey, int iOptions, int iUsers, int iViewClients, int iDornenoDirectUsers,
			int iWorkstationUsers, int iDSPUsers, string sPostCode, string sModules)
		{
			return false;
		}

		/// <summary>Stores a licence taken by SetLicense: there is none to store.</summary>
		public void CommitLicense()
		{
		}

		/// <summary>Drops a licence set and not stored: there is none; true once done.</summary>
		public bool ResetChanges(bool bReload)
		{
			return true;
		}
	}

	public partial class App
	{
		/// <summary>The licensed modules (ITEM_KEY, TEXT1 the name, CHECKED) as the management site lists them: none
		/// without a licence.</summary>
		public System.Data.DataTable GetLicenseModulesWithNames()
		{
			var dt = new System.Data.DataTable("MODULES");
			dt.Columns.Add("ITEM_KEY", typeof(string));
			dt.Columns.Add("TEXT1", typeof(string));
			dt.Columns.Add("CHECKED", typeof(bool));
			return dt;
		}
	}

	public partial class Config
	{
		private ConfigLicense m_License;

		public ConfigLicense License
		{
			get { return m_License ?? (m_License = new ConfigLicense()); }
		}
	}
}
