/*
 * Hosts the notifications control and has no logic of its own beyond choosing the master: the SPA
 * master when the configuration allows it, otherwise the classic one, set before the base PreInit
 * runs.
 */
using System;
using System.Web.UI;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    public class AllNotifications : TorraDex.DornenoBasePage
    {
        protected TorraDex.DornenoScriptManager ScriptManager1;
        protected TorraDex.Notifications ntAllNotifications;

        protected override void OnPreInit(EventArgs e)
        {
            if (Common.DornenoApp.Config.IsSpaAllowed())
            {
                Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoSpaMaster));
            }
            else
            {
                Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoMaster53));
            }
            base.OnPreInit(e);
        }
    }
}
