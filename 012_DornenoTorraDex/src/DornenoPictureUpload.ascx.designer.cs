namespace Dorneno.TorraDex
{
    public partial class DornenoPictureUpload
    {
        protected global::darrenjohnstone.net.FileUpload.DJUploadController FileUploadController;
        protected global::System.Web.UI.WebControls.FileUpload Upload;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnUpload;
    }
}
