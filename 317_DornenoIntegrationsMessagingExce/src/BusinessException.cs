using Dorneno.Integrations.Base.Dtos;
using System;
using System.Resources;

namespace Dorneno.Integrations.Messaging.Exception
{
    /// <summary>
    /// Business exception.
    /// Resource manager must be specified where the Message Id resides in the code, 
    /// otherwise the text won't be translated to the language set as preferred.
    /// </summary>
    [Serializable]
    public class BusinessException : System.Exception
    {
        private readonly string exceptionId;
        private readonly object[] args;
        private readonly ResourceManager resourceManager;

        public BusinessException(ResourceManager resourceManager, string exceptionId) : this(resourceManager, exceptionId, null)
        {
        }

        public BusinessException(ResourceManager resourceManager, string exceptionId, System.Exception innerException) : this(resourceManager, exceptionId, innerException, null)
        {
        }

        /// <summary>
        /// Base message is empty because Message is overridden and built from the resource on each
        /// read; a null or empty exceptionId throws ArgumentNullException.
        /// </summary>
        public BusinessException(ResourceManager resourceManager, string exceptionId, System.Exception innerException, params object[] args) : base("", innerException)
        {
            if (resourceManager == null)
                throw new ArgumentNullException("resourceManager");

            if (string.IsNullOrEmpty(exceptionId))
                throw new ArgumentNullException("exceptionId");

            this.exceptionId = exceptionId;
            this.resourceManager = resourceManager;
            if (args != null)
                this.args = args;
        }

        /// <summary>
        /// Used only by Unknown; the generic code GE000001 must exist in BusinessExceptions
        /// resources.
        /// </summary>
        private BusinessException() : this(BusinessExceptions.ResourceManager, "GE000001", null)
        {
        }

        /// <summary>
        /// Default exception to use if no valid exception is passed to a transmittor
        /// </summary>
        public static BusinessException Unknown
        {
            get
            {
                // A new instance on each call, so callers never share or change one object.
                return new BusinessException();
            }
        }

        public string ExceptionId
        {
            get
            {
                return exceptionId;
            }
        }

        public override string Message
        {
            get
            {
                // GetString uses the current UI culture, so the text is resolved when Message is
                // read, not when the exception is thrown.
                string ret = string.Format("Exception {0}: {1}", exceptionId, resourceManager.GetString(exceptionId));
                if (args != null && args.Length > 0)
                {
                    // The already formatted text is formatted again with args, so literal braces
                    // in the id or resource text would make this throw FormatException.
                    ret = string.Format(ret, args);
                }
                return ret;
            }
        }

        public string MessageString
        {
            get
            {
                // Resource text without the "Exception id:" prefix; placeholders {0}, {1} take
                // args in order.
                string ret = resourceManager.GetString(exceptionId);
                if (args != null && args.Length > 0)
                {
                    ret = string.Format(ret, args);
                }
                return ret;
            }
        }

        /// <summary>
        /// Gets a BusinessExceptionDto from the BusinessException, containing just the code and message
        /// </summary>
        /// <returns></returns>
        public virtual BusinessExceptionDto ToDto()
        {
            // Message here includes the "Exception id:" prefix, so the code appears twice in the
            // DTO.
            return new BusinessExceptionDto
            {
                Code = this.ExceptionId,
                Message = this.Message
            };
        }
    }
}
