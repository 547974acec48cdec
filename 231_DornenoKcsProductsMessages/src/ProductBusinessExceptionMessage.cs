using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// Represents a message used when a business exception occurs.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ProductBusinessExceptionMessage : BusinessExceptionMessage
    {
        /// <summary>
        /// Initializes an instance the ProductBusinessExceptionMessage class.
        /// </summary>
        public ProductBusinessExceptionMessage()
        { }
    }
}
