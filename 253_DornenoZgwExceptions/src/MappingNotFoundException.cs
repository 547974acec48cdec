/*
 * Exception whose message names the field that had no mapping.
 */
using System;

namespace Dorneno.Zgw.Exceptions
{
    public class MappingNotFoundException : Exception
    {
        public MappingNotFoundException(string field) : base($"ZGW field mapping not found for {field} ") { }
    }
}
