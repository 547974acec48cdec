/*
 * Request class that does not derive from Message and has no Serializable or Schema attribute.
 * CalledFromStartup defaults to false.
 */
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.Email.Messages
{
    [NoAuthenticationRequired]
    [NoTransaction]
    public class CheckEmailCountRequest
    {
        public bool CalledFromStartup { get; set; }
        public CheckEmailCountRequest()
        {
        }
    }
}
