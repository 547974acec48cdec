/*
 * Exposes the library and DSP flags of QuanoBexGlobal.Application.Config as the strings "true" or
 * "false"; Page_Load does nothing.
 */
using System;
using System.Web.UI;

using Dorneno.QuanoBex;

public class RestoreControl : System.Web.UI.UserControl
{
    protected ScriptManagerProxy ScriptProxy1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    public string LibraryEnabled()
    {
        if (QuanoBexGlobal.Application.Config.LibraryEnabled)
        {
            return "true";
        }

        return "false";
    }

    public string DSPEnabled()
    {
        if (QuanoBexGlobal.Application.Config.DSPEnabled)
        {
            return "true";
        }

        return "false";
    }
}
