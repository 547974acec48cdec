namespace Dorneno.SydaFen
{
    public partial class DornenoPictureUpload
    {
        protected global::Dorneno.TorraDex.DornenoPictureUpload dpuUserPicture;
    }
}
