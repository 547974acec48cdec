/*
 * Base service contract exposing an App and setup from a controller's ServiceContext.
 */
using Dorneno.DornenoApp;

namespace Dorneno.Zgw.Base.Services
{
    public interface IBaseApiService
    {
        App App { get; }

        void InitServiceFromController(ServiceContext serviceContext);
    }
}
