/*
 * Serializable wrapper that carries the license information as a single unparsed string.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable()]
    public class LicenseDto : BaseDto
    {
        #region Public Properties

        public String LicenseInfo;

        #endregion
    }
}
