namespace Dorneno.SydaFen
{
    public partial class VersionManagement
    {
        protected global::Dorneno.TorraDex.DornenoScriptManager smVersionMgmt;

        protected global::Dorneno.TorraDex.VersionManagementControl VersionMgmt;
    }
}
