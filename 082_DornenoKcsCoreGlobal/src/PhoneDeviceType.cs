namespace Dorneno.Kcs.Core.Global
{
    public enum PhoneDeviceType
    {
        /// <summary>
        /// Phone device in use; Softphone is 0 and the default.
        /// </summary>
        Softphone,
        Teams,
        Telephone,
        MSTeams = Teams,
        User = Telephone
    }
}
