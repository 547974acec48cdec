/*
 * Admin page with an empty load handler, so what it shows comes from its declared controls.
 */
using Dorneno.QuanoBex;
using System;

namespace QuanoBex
{
    public partial class CleanUp: AdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
