/*
 * Holds error codes as key and message pairs, such as FMGT0001 for a missing file.
 */
namespace Dorneno.Kcs.Web.Api.Infrastructure.Exceptions
{
    public class ErrorCodes
    {
        public static class FMGT0001 {
            public static string Key { get { return "FMGT0001"; } }
            public static string Value { get { return "File not found."; } }
        }
    }
}
