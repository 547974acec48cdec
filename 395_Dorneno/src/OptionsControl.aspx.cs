/*
 * Exposes three application settings to the control as the strings "true" or "false"; each method
 * returns "false" when QuanoBexGlobal.Application is null.
 */
using System;
using System.Web.UI;

using Dorneno.QuanoBex;

public class OptionsControl : System.Web.UI.UserControl
{
	protected ScriptManagerProxy ScriptProxy1;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public string LibraryEnabled()
	{
		bool bLibraryEnabled = false;
		if (QuanoBexGlobal.Application != null)
		{
			bLibraryEnabled = QuanoBexGlobal.Application.Config.LibraryEnabled;
		}

		if (!bLibraryEnabled)
		{
			return "false";
		}

		return "true";
	}

	public string LicenseExpired()
	{
		bool bLicenseExpired = false;
		if (QuanoBexGlobal.Application != null)
		{
			bLicenseExpired = QuanoBexGlobal.Application.Config.License.LicenseExpired;
		}

		if (!bLicenseExpired)
		{
			return "false";
		}

		return "true";
	}

    public string IsNewLicense()
    {
        // A key of 33 characters gives "true" and one of exactly 32 gives "false".
        bool bLicenseExpiry = false;
        if (QuanoBexGlobal.Application != null)
        {
            bLicenseExpiry = (QuanoBexGlobal.Application.Config.License.LicenseKey.Length > 32);
			//LicenseKey.Length > 32 is the default code for new license
        }

        if (!bLicenseExpiry)
        {
            return "false";
        }

        return "true";
    }
}
