/*
 * An exception that carries a business error key and description. Its Message is
 * "key:description", for example "FMGT0001:File not found.", and the global filter turns it into a
 * 400 response.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Kcs.Web.Api.Infrastructure.Exceptions
{
    [ExcludeFromCodeCoverage]
    public class DomainException : Exception
    {
        public DomainException(string key, string description) : base(string.Concat(key, ":", description))
        {
            Key = key;
            Description = description;
        }

        public string Key { get; }
        public string Description { get; }
    }
}
