/*
 * Serializable holder for a handler's authentication outcome: the Fqdn and FqdnText strings plus a
 * LicenseAuthenticationResult value.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable()]
    public class HandlerAuthenticationInfoDto : BaseDto
    {
        #region Public Properties

        public String Fqdn;
        public String FqdnText;
        public LicenseAuthenticationResult Result;

        #endregion
    }
}
