/*
 * Carries an error identifier whose display text is looked up in the BusinessExceptions resources
 * each time Message is read, then optionally filled with format arguments. The shorter
 * constructors chain into the three-argument one, and Unknown builds a new instance with a fixed
 * identifier.
 */
using System;
using System.Resources;

namespace Dorneno.Integrations.Admin.Common
{
    public class BusinessException : Exception
    {
        private readonly string exceptionId;
        private readonly object[] args;

        private readonly ResourceManager resourceManager;

        public BusinessException(string exceptionId) :this(exceptionId, null)
        {
        }

        public BusinessException(string exceptionId, Exception innerException)
            : this(exceptionId, innerException, null)
        {
        }

        /// <summary>
        /// The base message is empty because Message builds the text itself; a null or empty id
        /// throws ArgumentNullException.
        /// </summary>
        public BusinessException(string exceptionId, Exception innerException, params object[] args)
            : base("", innerException)
        {
            if(string.IsNullOrEmpty(exceptionId))
                    throw new ArgumentNullException("exceptionId");                

            this.exceptionId = exceptionId;

            resourceManager = BusinessExceptions.ResourceManager;

            if(args != null)
                this.args = args;
        }

        private BusinessException()
            : this("BE000001")
        {}

        public static BusinessException Unknown
        {
            get
            {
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
            get {

                // Placeholders in the resource text survive this pass and are filled by args
                // below, so text "Missing {0}" with args ["Name"] gives "Error id: Missing Name".
                string message = string.Format("Error {0}: {1}", exceptionId, resourceManager.GetString(exceptionId));

                if(args != null && args.Length > 0)
                    message = string.Format(message, args);

                return message;

            }
        }
    }
}
