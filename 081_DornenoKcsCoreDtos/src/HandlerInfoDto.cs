using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the HandlerInfo class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class HandlerInfoDto : BaseDto
    {
        /// <summary>
        /// Content Type.
        /// </summary>
        public string ContentType;

        /// <summary>
        /// Fully Qualified Domain Name
        /// </summary>
        public string Fqdn;

        /// <summary>
        /// FQDN UTF8 Text
        /// </summary>
        public string FqdnText;

        /// <summary>
        /// LicenseType.
        /// </summary>
        public LicenseType LicenseType;

        /// <summary>
        /// Issue date.
        /// </summary>
        public DateTime IssuedDate;

        /// <summary>
        /// Expiry information.
        /// </summary>
        public ExpiryInfoDto ExpiryInfo;
    }
}
