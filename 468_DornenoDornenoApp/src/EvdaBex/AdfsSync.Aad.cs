// The directory (Azure AD) group sync that 460's job AADSYNC runs, which no file held: written from its caller. The
// directory's groups are read through 412's Graph reader (Aad, on the ADFS configuration that also holds the Azure AD
// settings) and kept in ADFSGROUP as the DDC service's group import keeps them (InsertOrUpdateAdfsGroup).
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.ADFS;
using Dorneno.ADFS.Graph;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class AdfsSync
	{
		/// <summary>For a sync without a signed-in identity.</summary>
		public AdfsSync(App app) : this(app, null)
		{
		}

		/// <summary>Stores the directory's groups (only the security groups when asked); false when the directory could
		/// not be read.</summary>
		public bool SyncAadGroups(bool bOnlySecurityGroups)
		{
			using (var aad = new Aad(m_App.Config.Adfs))
			{
				List<UserGroup> groups = aad.GetGroups(bOnlySecurityGroups);
				if (groups == null)
				{
					Trace.WriteLine("AAD sync: the directory's groups could not be read: " + aad.LastException, "WARNING");
					return false;
				}
				foreach (UserGroup ug in groups)
				{
					string sError;
					if (InsertOrUpdateAdfsGroup(ug, out sError) == AdfsMutation.None)
						Trace.WriteLine("AAD sync: group " + ug.Name + " not stored: " + sError, "WARNING");
				}
				return true;
			}
		}
	}
}
