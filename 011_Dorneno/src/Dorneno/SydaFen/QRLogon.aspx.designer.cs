namespace Dorneno.SydaFen
{
    public partial class QRLogon
    {
        protected global::System.Web.UI.WebControls.Image ImageQRCode;
    }
}
