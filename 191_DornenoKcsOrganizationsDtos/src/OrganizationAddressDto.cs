namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    ///     This class is used to hold organization address data
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class OrganizationAddressDto : BaseDto
    {
        /// <summary>
        /// Pairs an address with its location type; both fields start null.
        /// </summary>
        public LocationTypeDto LocationType;

        public AddressDto Address;
    }
}
