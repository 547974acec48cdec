/*
 * Cache-clearing page whose code-behind adds nothing to AdminBasePage.
 */
using System;
using Dorneno.QuanoBex;

public partial class ClearCache : AdminBasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
