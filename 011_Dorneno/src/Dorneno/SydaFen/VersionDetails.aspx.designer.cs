namespace Dorneno.SydaFen
{
    public partial class VersionDetails
    {
        protected global::Dorneno.TorraDex.DornenoScriptManager smVersionDetails;

        protected global::Dorneno.TorraDex.VersionDetailsControl VersionDetls;
    }
}
