/*
 * Empty admin page code-behind. Page_Load does nothing, so only AdminBasePage behavior applies.
 */
using Dorneno.QuanoBex;
using System;
public partial class Test : AdminBasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
