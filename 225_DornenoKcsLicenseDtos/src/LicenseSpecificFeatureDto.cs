/*
 * Serializable pair of a license-specific feature and its result; unlike the other DTOs here it
 * does not derive from BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class LicenseSpecificFeatureDto
    {
        #region Public Properties

        public LicenseSpecificFeature LicenseTypeFeature;
        public LicenseSpecificFeatureResult LicenseSpecificFeatureResult;

        #endregion
    }
}
