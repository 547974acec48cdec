using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is BusinessException class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class BusinessExceptionDto
    {
        /// <summary>
        /// Message of the exception.
        /// </summary>
        public string Message;

        /// <summary>
        /// HelpText or solution text.
        /// </summary>
        public string HelpText; 

        /// <summary>
        /// Exception code.
        /// </summary>
        public string Code;

        /// <summary>
        /// Inner exception type.
        /// </summary>
        public string InnerExceptionType;

        /// <summary>
        /// Inner exception messages.
        /// </summary>
        public string InnerExceptionMessage;

        /// <summary>
        /// This element indicate the element.
        /// </summary>
        public string AffectedElement;

        /// <summary>
        /// Exception type. Error, Warning or Info.
        /// </summary>
        public ExceptionType ExceptionType;
    }
}
