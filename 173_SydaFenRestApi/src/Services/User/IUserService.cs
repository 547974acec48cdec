/*
 * Declares fetching a user's picture or the fixed role picture, and saving an uploaded user
 * picture.
 */
using System.Web;

namespace SydaFen.RestApi.Services.User
{
    public partial interface IUserService
    {
        Model.BlobInfo GetUserPicture(string sUserItemKey);

        Model.BlobInfo GetUserRolePicture();

        /// <summary>
        /// Rejected uploads or callers throw instead of returning false.
        /// </summary>
        bool SetUserPicture(string sUserItemKey, HttpPostedFileBase userPictureFile);
    }
}
