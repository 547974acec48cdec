using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;


namespace Dorneno.SydaFen
{
    /// <summary>
    /// The page shows a qr code with the mcode in it so that the
    /// mobile app (DornenoInvoice, TMA, ...) can login by scanning
    /// this qr code.
    /// </summary>
    public partial class QRLogon : DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            if ((!DornenoApp.Config.TMAAppEnabled) && (!DornenoApp.Config.EnJoinEnabled))
            {
                Response.Redirect(Common.DefaultPage, true);
                return;
            }

            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "QRLOGON");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            var jqrl = new JoinQRLogon(DornenoApp);
            var imagedata = jqrl.GetQRLogonBase64Image();

            if (!string.IsNullOrEmpty(imagedata))
            {
                ImageQRCode.ImageUrl = imagedata;
            }

            // Refresh this page when page expires
            // Define tag with Refresh: <meta http-equiv='Refresh' content='3; url=http://www.w3schools.com' />
            HtmlMeta refresh = new HtmlMeta();
            // Define the http-equiv tag
            refresh.Attributes.Add("http-equiv", "Refresh");
            // Define the content
            refresh.Attributes.Add("content", DornenoApp.Config.TMAQRCodeValidityThreshold.ToString());
            // Place the tag in Header tag
            this.Page.Header.Controls.Add(refresh);
        }

    }
}
