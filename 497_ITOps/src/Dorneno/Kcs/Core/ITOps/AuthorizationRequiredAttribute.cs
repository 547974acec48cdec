using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.ITOps
{
    /// <summary>
    /// Marks a message whose handling needs the given operation on the given entity;
    /// AuthorizationHandler checks it before the message is dispatched further.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class AuthorizationRequiredAttribute : Attribute
    {
        public AuthorizationRequiredAttribute(EntityFqdn entityFqdn, OperationType operationType)
        {
            EntityFqdn = entityFqdn;
            OperationType = operationType;
        }

        public EntityFqdn EntityFqdn { get; private set; }

        public OperationType OperationType { get; private set; }
    }
}
