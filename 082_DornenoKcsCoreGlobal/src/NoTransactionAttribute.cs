using System;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Marks a message whose handling needs no transaction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class NoTransactionAttribute : Attribute
    {
    }
}
