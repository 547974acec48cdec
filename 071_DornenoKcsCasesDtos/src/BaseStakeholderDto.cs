using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// Class BaseStakeholderDto
    /// 
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class BaseStakeholderDto : BaseDto
    {
        /// <summary>
        /// The address dto
        /// </summary>
        public AddressDto Address;
        /// <summary>
        /// The email
        /// </summary>
        public string Email;
        /// <summary>
        /// The firstname
        /// </summary>
        public string FirstName;
        /// <summary>
        /// The gender
        /// </summary>
        public string Gender;
        /// <summary>
        /// The initials
        /// </summary>
        public string Initials;
        /// <summary>
        /// The prefix
        /// </summary>
        public string Prefix;
        /// <summary>
        /// The surname
        /// </summary>
        public string Surname;
        /// <summary>
        /// The telephone
        /// </summary>
        public string Telephone;
    }
}
