using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the HealthCheck class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class HealthCheckDto : BaseDto
    {
        /// <summary>
        /// Content Type.
        /// </summary>
        public string ContentType;

        /// <summary>
        /// Handler name.
        /// </summary>
        public string HandlerName;

        /// <summary>
        /// Handler name UTF8 Text.
        /// </summary>
        public string HandlerNameText;

        /// <summary>
        /// Health check executed on.
        /// </summary>
        public Nullable<DateTime> ExecutedOn;

        /// <summary>
        /// Health check result list.
        /// </summary>
        public List<HealthCheckResultDto> HealthCheckResultList = new List<HealthCheckResultDto>();
    }
}
