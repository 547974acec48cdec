/*
 * A serializable message holding a list of LicenseSpecificFeatureDto entries together with one
 * LicenseDetailDto. Both properties are settable, so the parameterless constructor supports
 * filling them in afterwards.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.License.Dtos;

namespace Dorneno.Kcs.License.Messages
{
    [Serializable]
    public class GetLicenseSpecificFeatureResponse : Message
    {
        public List<LicenseSpecificFeatureDto> LicenseSpecificFeatureDtoList { get; set; }

        public LicenseDetailDto LicenseDetailDto { get; set; }

        public GetLicenseSpecificFeatureResponse()
        {

        }
        /// <summary>
        /// The list is stored by reference, not copied, so later changes to the caller's list also
        /// show through this property.
        /// </summary>
        public GetLicenseSpecificFeatureResponse(List<LicenseSpecificFeatureDto> list, LicenseDetailDto licenseDetailDto)
        {
            this.LicenseSpecificFeatureDtoList = list;
            this.LicenseDetailDto = licenseDetailDto;
        }
    }
}
