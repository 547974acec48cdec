using System;

namespace Dorneno.Integrations.StUFDCR.BusinessException
{
    /// <summary>
    /// Binds message lookup to this assembly's BusinessExceptions resources, so the exceptionId
    /// must be a resource key there.
    /// </summary>
    public class StUFDCRBusinessException : Integrations.Messaging.Exception.BusinessException
    {
        public StUFDCRBusinessException(String exceptionId) : base(BusinessExceptions.ResourceManager, exceptionId)
        {
        }
    }
}
