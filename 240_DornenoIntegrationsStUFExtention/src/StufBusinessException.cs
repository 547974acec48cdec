namespace Dorneno.Integrations.StUF.Extention
{
    /// <summary>
    /// StufBusinessException extending the BusinessException class
    /// </summary>
    public class StufBusinessException : Integrations.Messaging.Exception.BusinessException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exceptionId">Exception code</param>
        public StufBusinessException(string exceptionId) :
            base(BusinessExceptions.ResourceManager, exceptionId, null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exceptionId">Exception code</param>
        /// <param name="innerException">Inner exception</param>
        public StufBusinessException(string exceptionId, System.Exception innerException) :
            this(exceptionId, innerException, null) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exceptionId">Exception code</param>
        /// <param name="innerException">Inner exception</param>
        /// <param name="args">Arguments</param>
        public StufBusinessException(string exceptionId, System.Exception innerException, params object[] args) :
            base(BusinessExceptions.ResourceManager, exceptionId, innerException, args) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exceptionId">Exception code</param>
        /// <param name="args">Arguments</param>
        public StufBusinessException(string exceptionId, params object[] args) :
            base(BusinessExceptions.ResourceManager, exceptionId, null, args) { }
    }
}
