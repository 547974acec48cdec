/*
 * Serializable record of one activation of a customer license, tied to it by a string id.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class CustomerLicenseActivationInfoDto : BaseDto
    {
        #region Public Properties

        public String CustomerLicenseInfoId;
        public String ActivationCode;
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime ActivationDate;
        public Int32 LicenseNumber;

        #endregion
    }
}
