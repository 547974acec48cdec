#region Class Imports
using System;
using Dorneno.Kcs.Core.Global;
#endregion

namespace Dorneno.Kcs.Core.Messages
{
    #region ReportExceptionRequest
    /// <summary>
    /// Message based class ReportExceptionRequest
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class ReportExceptionRequest : Message
    {
        /// <summary>
        /// Exception which should be reported
        /// </summary>
        public BusinessExceptionMessage ExceptionToReport { get; set; }
    }
    #endregion
}
