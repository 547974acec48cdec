using System;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Marks a message that is handled without a valid session token: the authentication step of
    /// the handler pipeline lets it through unchecked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class NoAuthenticationRequiredAttribute : Attribute
    {
    }
}
