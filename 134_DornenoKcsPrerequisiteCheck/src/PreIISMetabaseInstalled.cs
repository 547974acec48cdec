/*
 * Treats IIS metabase compatibility as present when metadata.dll exists in the inetsrv folder
 * under the Windows system directory, and adds an install hint otherwise.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreIISMetabaseInstalled: IInstallationCheck
    {
        #region IInstallationCheck Members

        public Dictionary<string, string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
			InstallationCheckresult result = new InstallationCheckresult();
			result.CheckName = "IIS Metabase Compatibility";
			result.CheckDescription = "IIS Metabase Compatibility is required for this setup.";
			result.Success = true;
			string path = string.Empty;
			try
			{
				string sysPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
				path = System.IO.Path.Combine(sysPath, @"inetsrv\metadata.dll");
				// File.Exists returns false rather than throwing for a file that is missing or
				// cannot be checked, and the catch covers errors from resolving the folder path.
				result.Success = System.IO.File.Exists(path);
			}
			catch (Exception)
			{
				result.Success = false;
			}
			if (!result.Success)
			{
				result.Details = "IIS Metabase Compatibility is not installed. Install this through the Feature Activation wizard.";
			}
			return result;
        }

        #endregion
    }
}
