/*
 * Exception type whose only constructor takes a message for the base.
 */
using System;

namespace Dorneno.Zgw.Exceptions
{
    public class NotFoundException : Exception
    {
        public NotFoundException(string message) : base(message) { }
    }
}
