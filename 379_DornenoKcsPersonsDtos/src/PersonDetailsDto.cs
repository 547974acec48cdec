/*
 * Groups birth and expiration dates, an adult flag and two name forms for one person. IsAdult is
 * stored as given and is not computed from DateOfBirth.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonDetailsDto : BaseDto
    {
        #region Field members

        public DateTime? DateOfBirth;

        public DateTime? DateOfExpiration;

        public string IncompleteDOBIndication;

        public bool IsAdult;

        #endregion

        public PersonAddressableNameDto AddressName;

        public PersonNameDto FormalName;
        #region Default constructor

        public PersonDetailsDto()
        {
        }

        #endregion
    }
}
