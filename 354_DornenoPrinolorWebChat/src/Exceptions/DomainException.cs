/*
 * Carries an error key and description for business errors; the base message joins them as
 * "key:description", and HttpGlobalExceptionFilter turns exactly this type into a 400 response.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Prinolor.Web.Chat.Exceptions
{
    [ExcludeFromCodeCoverage]
    public class DomainException : Exception
    {
        public DomainException(string key, string description) : base(key + ":" + description)
        {
            Key = key;
            Description = description;
        }

        public string Key { get; }

        public string Description { get; }
    }
}
