/*
 * Same shape as CheckEmailCountRequest: it has no Message base and one CalledFromStartup flag that
 * defaults to false.
 */
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.Email.Messages
{
    [NoAuthenticationRequired]
    [NoTransaction]
    public class CheckEmailTaskRequest
    {
        public bool CalledFromStartup { get; set; }
        public CheckEmailTaskRequest()
        {
        }
    }
}
