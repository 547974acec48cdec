/*
 * Exception type whose only constructor forwards a caller-supplied message to the base.
 */
using System;

namespace Dorneno.Zgw.Exceptions
{
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message) : base(message) { }
    }
}
