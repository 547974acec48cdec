/*
 * Gives callers one read-only entry point to the service context.
 */
using Dorneno.BB.Services.Interfaces;

namespace Dorneno.BB.Common
{
    public interface IApplicationContext
    {
        IServiceContext ServiceContext { get; }
    }
}
