/*
 * Exception with a caller-supplied message, passed unchanged to the base.
 */
using System;

namespace Dorneno.Zgw.Exceptions
{
    public class ForbiddenException : Exception
    {
        public ForbiddenException(string message)
            : base(message)
        {
        }
    }
}
