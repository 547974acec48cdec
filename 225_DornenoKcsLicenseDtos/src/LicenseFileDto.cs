/*
 * Serializable top-level content of a license file: customer details, license details and handler
 * entries.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class LicenseFileDto : BaseDto
    {
        #region Public properties

        public CustomerInfoDto CustomerInfo;
        public LicenseInfoDto LicenseInfo;
        /// <summary>
        /// New instances start with an empty list rather than null.
        /// </summary>
        public List<HandlerInfoDto> HandlerInfoList = new List<HandlerInfoDto>();

        #endregion        
    }
}
