/*
 * Catalogue of domain error codes, each a nested class whose Key repeats its name and whose Value
 * is the message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Prinolor.Web.Chat.Exceptions
{
    [ExcludeFromCodeCoverage]
    public static class ErrorCodes
    {
        public static class CHTFMGT0001
        {
            public static string Key => "CHTFMGT0001";
            public static string Value => "File not found.";
        }
    }
}
