#region Class Imports
using System;
using Dorneno.Kcs.Core.Global;
#endregion

namespace Dorneno.Kcs.Core.Messages
{
    #region ReportExceptionResponse
    /// <summary>
    /// Message based class ReportExceptionResponse
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    public class ReportExceptionResponse : Message
    {
        /// <summary>
        /// Contains BugId which is generated as a result of exception report
        /// </summary>
        public string BugId { get; set; }
    }
    #endregion
}
