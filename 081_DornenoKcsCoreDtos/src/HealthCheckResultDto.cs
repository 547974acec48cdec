using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the HealthCheckResult class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class HealthCheckResultDto : BaseDto
    {
        /// <summary>
        /// Health check id.
        /// </summary>
        public string HealthCheckId;

        /// <summary>
        /// Health check type.
        /// </summary>
        public HealthCheckType CheckType;

        /// <summary>
        /// Health check result.
        /// </summary>
        public HealthCheckResultType CheckResult;

        /// <summary>
        /// Result text.
        /// </summary>
        public string ResultDescription;

        /// <summary>
        /// Health check executed on.
        /// </summary>
        public Nullable<DateTime> ExecutedOn;
    }
}
