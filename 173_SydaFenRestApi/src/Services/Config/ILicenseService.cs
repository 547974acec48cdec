/*
 * Declares reading the current license and replacing it, reporting success as a bool.
 */
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Config
{
    public interface ILicenseService : IBaseApiService
    {
        License GetCurrentLicense();
        bool UpdateLicense(License license);
    }
}
