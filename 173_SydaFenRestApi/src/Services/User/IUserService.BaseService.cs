using SydaFen.RestApi.Model;
using System.Web;

namespace SydaFen.RestApi.Services.User
{
    /// <summary>
    /// Reads and stores user pictures and the user role picture.
    /// </summary>
    public partial interface IUserService : IBaseApiService
    {
    }
}
