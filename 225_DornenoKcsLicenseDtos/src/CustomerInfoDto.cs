/*
 * Serializable data holder for one customer's name, postal address and contact details; every
 * field is a public string the class itself never checks, so any may be null or empty.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class CustomerInfoDto : BaseDto
    {
        #region Public Properties

        public String Name;
        public String Address;
        public String City;
        public String Country;
        public String Zipcode;
        public String PhoneNumber;
        public String FaxNumber;
        public String MobileNumber;
        public String Email;
        public String ContactPerson;

        #endregion
    }
}
