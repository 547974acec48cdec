/*
 * Business exception for the external-data code that hands every base constructor the
 * BusinessExceptions resource manager and an exception id, and can carry its own fallback text for
 * when the base message is blank.
 */
using System;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Messaging.Exception;

namespace Dorneno.Integrations.ExternalData.Common
{
    [Serializable]
    public class EdpBusinessException : BusinessException
    {
        /// <summary>
        /// Set only by the (exceptionId, message) constructor and read only as the Message
        /// fallback.
        /// </summary>
        private readonly string message;

        public EdpBusinessException(string exceptionId) : base(BusinessExceptions.ResourceManager, exceptionId)
        {
        }

        public EdpBusinessException(string exceptionId, string message) : base(BusinessExceptions.ResourceManager, exceptionId)
        {
            this.message = message;
        }

        public EdpBusinessException(string exceptionId, Exception innerException) : this(exceptionId, innerException, null) { }

        public EdpBusinessException(string exceptionId, Exception innerException, params object[] args) 
            : base(BusinessExceptions.ResourceManager, exceptionId, innerException, args)
        { }

        public EdpBusinessException(string exceptionId, params object[] args)
            : base(BusinessExceptions.ResourceManager, exceptionId, null, args)
        { }

        public override string Message
        {
            get
            {
                string msg = base.Message;
                // Whitespace-only counts as blank; with no fallback text the result is an empty
                // string, never null.
                if( string.IsNullOrWhiteSpace( msg ) )
                {
                    msg = this.message ?? string.Empty;
                }
                return msg;
            }
        }
    }
}
