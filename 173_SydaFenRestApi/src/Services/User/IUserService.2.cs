using SydaFen.RestApi.Model;
using System.Web;

namespace SydaFen.RestApi.Services.User
{
    /// <summary>
    /// Reads and stores user pictures and the user role picture.
    /// </summary>
    public interface IUserService : IBaseApiService
    {
        BlobInfo GetUserPicture(string sUserItemKey);

        /// <summary>
        /// Stores the posted file as the user's picture and reports whether this succeeded.
        /// </summary>
        bool SetUserPicture(string sUserItemKey, HttpPostedFileBase userPictureFile);

        BlobInfo GetUserRolePicture();
    }
}
