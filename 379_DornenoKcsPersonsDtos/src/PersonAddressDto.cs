/*
 * Ties an AddressDto to a location type and an optional validity period. Both dates are nullable,
 * so an open start or end is null.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonAddressDto : BaseDto
    {
        #region Field members

        public LocationTypeDto LocationType;

        #endregion

        public AddressDto Address;

        public DateTime? StartDate;

        public DateTime? EndDate;
        #region Default constructor

        public PersonAddressDto()
        {
        }

        #endregion
    }
}
