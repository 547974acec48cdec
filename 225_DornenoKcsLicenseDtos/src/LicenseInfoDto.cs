/*
 * Serializable license details: number, optional registration date, license type, nested
 * activation and expiry info, and an AssociateMacId string.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class LicenseInfoDto : BaseDto
    {
        #region Public Properties

        public String LicenseNumber;
        public Nullable<DateTime> LicenseRegistrationDate;
        public LicenseType LicenseType;
        /// <summary>
        /// Nested object, null until assigned.
        /// </summary>
        public ActivationInfoDto ActivationInfo;
        public String AssociateMacId;
        public ExpiryInfoDto ExpiryInfo;

        #endregion
    }
}
