/*
 * Guards the popup page that builds QR splitter pages. During Page_Init, users without the
 * all_admin_qrsplitterpage admin right are redirected to the default page. All other users get the
 * popup master set up with the "QRSplitterPageCreator" title key.
 */
using static Dorneno.EvdaBex.DornenoUser;
using System;
using System.Web;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public class QRSplitterPageCreator : DornenoBasePage
	{
        private DornenoPopupMaster m_dm;
        protected DornenoScriptManager smQREditForm;
        protected DornenoQRCodesSplitterPageEditForm ctlDornenoQRCodesSplitterPageEditForm;

        protected override void OnPreInit(EventArgs e)
        {
            // ASP.NET allows the master page to be chosen only in PreInit.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
		{
            if (!DornenoApp.User.CheckAdminMenuRight(QuanoBexMenuRights.all_admin_qrsplitterpage))
            {
                Response.Redirect(Common.DefaultPage, true);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            DornenoCommon.SetPopupMasterPageProperties(
                                (DornenoPopupMaster)Master,
                                "QRSplitterPageCreator"
                                );
        }

        private DornenoPopupMaster MasterPage
        {
            get
            {
                // Casts Master once, and later reads reuse the cached reference.
                if (m_dm == null)
                {
                    m_dm = (DornenoPopupMaster)Master;
                }
                return m_dm;
            }
        }
    }
}
