namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Possible license types provided with respect to capacity of system
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// TrialVersion is 0, so an unset value means trial.
        /// </summary>
        TrialVersion ,
        FullVersion,
        // The types that licence files name (read by name with Enum.Parse).
        Base,
        Limited,
        NFR

    }
}
