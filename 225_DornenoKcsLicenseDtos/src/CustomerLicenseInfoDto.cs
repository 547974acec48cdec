/*
 * Serializable link between a customer, held by string id, and one license file with its number
 * and activation records.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class CustomerLicenseInfoDto : BaseDto
    {
        #region Public Properties
        
        public LicenseFileDto LicenseInfo;
        public Int32 LicenseNumber;
        public String CustomerInfoId;
        /// <summary>
        /// Left null until assigned.
        /// </summary>
        public List<CustomerLicenseActivationInfoDto> ActivationInfoList;

        #endregion
    }
}
