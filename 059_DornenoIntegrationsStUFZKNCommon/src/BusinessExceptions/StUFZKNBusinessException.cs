/*
 * Each of the four constructors ends in one of two base constructors, always with
 * BusinessExceptions.ResourceManager and the exception id.
 */
using Dorneno.Integrations.Common;
using System;

namespace Dorneno.Integrations.StUFZKN.Common.BusinessExceptions
{
    public class StUFZKNBusinessException : Integrations.Messaging.Exception.BusinessException
    {
        public StUFZKNBusinessException(String exceptionId) : base(BusinessExceptions.ResourceManager, exceptionId)
        {

        }

        public StUFZKNBusinessException(String exceptionId, params Object[] args) : this(exceptionId, null, args)
        {
        }

        /// <summary>
        /// The literal null binds to the params array itself, so args reaches the base as null
        /// rather than as a one-element array holding null.
        /// </summary>
        public StUFZKNBusinessException(String exceptionId, Exception innerException) : this(exceptionId, innerException, null)
        {

        }

        public StUFZKNBusinessException(String exceptionId, Exception innerException, params Object[] args) : base(BusinessExceptions.ResourceManager, exceptionId, innerException, args)
        {

        }
    }
}
