using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    /// <summary>
    /// This dtos contain the license informations.
    /// </summary>
    [Schema( ClassType.Dto )]
    [Serializable()]
    public class LicenseDetailDto : BaseDto
    {
        #region Public Properties

        /// <summary>
        /// Describes the customer name
        /// </summary>
        public String CustomerName;

        /// <summary>
        /// Describes the license number
        /// </summary>
        public String LicenseNumber;

        #endregion
    }
}
