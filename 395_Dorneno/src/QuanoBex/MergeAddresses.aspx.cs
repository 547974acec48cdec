/*
 * Admin page whose only step on load is inserting the IE meta tag through Common, with both flags
 * false.
 */
using System;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace QuanoBex
{
    public partial class MergeAddresses : AdminBasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            Common.InsertIEMetaTag(Page, false, false);
        }
    }
}
