/*
 * Error page code-behind whose only member, an OnPreRender override, has an empty body and adds no
 * server-side behaviour.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web
{
    /// <summary>
    /// Summary description for UnexpectedError.
    /// </summary>
    public class UnexpectedError : Page
    {
        protected override void OnPreRender(EventArgs e)
        {
        }
    }
}
