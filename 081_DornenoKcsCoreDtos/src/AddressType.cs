namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Types of addresses
    /// </summary>
    public enum AddressType
    {
        /// <summary>
        /// Values are fixed explicitly, so they may be stored as integers.
        /// </summary>
        ResidentialAddress = 0,
        RegistrationAddress = 1,
        CorrespondenceAddress = 2
    }
}
