using Dorneno.EvdaBex;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Model;
using System;
using System.Linq;
using System.IO;
using System.Web;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Services.User
{
    public class UserService : BaseApiService, IUserService
    {
        /// <summary>
        /// Each type is wrapped in pipes so the lookup matches a whole type, e.g. "|image/gif|" is
        /// not found while "|image/jpeg|" is.
        /// </summary>
        private const string AllowedContentTypes = "|image/jpeg|image/pjpeg|image/png|image/x-png|image/bmp|";



        #region Public Methods


        /// <summary>
        /// Fetech the user picture based on the item key and if the item is not exist it will
        /// against to fetech profile pictures from the dorneno_v7 folder.
        /// </summary>
        /// <param name="sUserItemKey">The user item key for which is request for.</param>
        /// <returns>Return the Tuple of string which has the array of memorystream, filename and file extension</returns>
        public BlobInfo GetUserPicture(string sUserItemKey)
        {
            IGaltaNiaUser diUserItem = null;
            ValidateUserItem(sUserItemKey, out diUserItem);
            return GetProfilePictureBlobInfo(diUserItem.UserName);
        }

        /// <summary>
        /// This method will return us the user role picture. The user role should be matched with the actual profile
        /// role picture. Please keep note while adding the new character or changing user role.
        /// </summary>
        /// <returns></returns>
        public BlobInfo GetUserRolePicture()
        {
            string sPictureName = "userrole.png";
            string sPathToFile = DornenoGlobal.AssemblePath(App.Config.IndexAspPath, @"aspxsite\userphoto\" + sPictureName);
            // A missing role picture is reported as not found rather than served as a default.
            if (!DornenoFSO.FileExists(sPathToFile))
            {
                throw new NotFoundException();
            }
            DateTime lastModified = System.IO.File.GetLastWriteTimeUtc(sPathToFile);
            // The If-Modified-Since check only runs when request parameters are present.
            if (RequestParameters != null)
            {
                ValidateResourceChanged(RequestParameters.IfModifiedSince, lastModified);
            }
            MemoryStream ms = null;
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing.
            using (Stream file = DornenoGlobal.FileSystem.File.Open(sPathToFile, FileMode.Open,FileAccess.Read,FileShare.ReadWrite))
            {
                ms = new MemoryStream();
                DornenoGlobal.CopyStream(file, ms, true, false);
            }

            return new BlobInfo()
            {
                FileMimeType = DornenoGlobal.GetContentTypeFromExtension(sPathToFile, "application/octet-stream"),
                FileName = "UserRole.png",
                FileSize = DornenoFSO.FileLength(sPathToFile),
                LastModified = lastModified,
                CacheSupported = true,
                FileStream = ms,
                Key = "UserRole"
            };
        }

        /// <summary>
        /// Set user pictures based on the item key of the user and upload the picture.
        /// </summary>
        /// <param name="sUserItemKey">The user item key.</param>
        /// <param name="userPictureFile">The userpicture file posted by the user.</param>
        /// <returns>Return the true/false that indicate success or failure.</returns>
        public bool SetUserPicture(string sUserItemKey, System.Web.HttpPostedFileBase userPictureFile)
        {
            //validate content type of the incoming file.
            if (AllowedContentTypes.IndexOf("|" + userPictureFile.ContentType + "|") < 0)
            {
                // An unlisted content type is answered as forbidden, not as a bad request.
                throw new ForbiddenException();
            }

            //Validate the incoming file length
            if (userPictureFile.ContentLength <= 0)
            {
                throw new BusinessException(BusinessExceptionType.EmptyRequestReceived, App.User.Language);
            }
            IGaltaNiaUser diUserItem = null;
            //validate the requested item the exists.
            ValidateUserItem(sUserItemKey, out diUserItem);

            //Check that the logged in user can only change his/her picture
            if (string.Compare(diUserItem.UserName, App.User.UserName, true) == 0 || App.User.IsAdminUser(false))
            {
                //Fetch the filename and generated path.
                string sUserPhotoFileName = Path.GetFileName(userPictureFile.FileName);
                string sUserPhotoTempPath = DornenoGlobal.AssemblePath(App.Config.TempPath, Guid.NewGuid().ToString("N") + "_" + sUserPhotoFileName);

                // store the uploaded content file into temp folder.
                userPictureFile.SaveAs(sUserPhotoTempPath);

                // set the profile picture.
                App.User.SaveUserProfilePicture(sUserPhotoTempPath, diUserItem.UserName);

                return true;
            }
            else
            {
                throw new ForbiddenException();
            }
        }

        /// <summary>
        /// Validate the given user item key and fetech the user item detail.
        /// </summary>
        /// <param name="sUserItemKey">The user item key.</param>
        /// <param name="diUserItem">Return backs the user item detail fetched.</param>
        private void ValidateUserItem(string sUserItemKey, out IGaltaNiaUser diUserItem)
        {
            // The key is upper-cased before lookup, so keys are matched case-insensitively.
            IGaltaNiaUser usrItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sUserItemKey.ToUpper(), App, "USRINFO") as IGaltaNiaUser;
            if (usrItem == null || !usrItem.Exists)
            {
                throw new NotFoundException();
            }
            diUserItem = usrItem;
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Fetech the profile picture from the dorneno_v7 folder
        /// </summary>
        /// <param name="sUserName">the short user name to fetch userPicture</param>
        /// <returns>Return user pictured object based on the user found.</returns>
        private BlobInfo GetProfilePictureBlobInfo(string sUserName)
        {
            // The user's own picture is expected as "<username>.jpg" under the document root.
            string UserPicAbsoletePath = System.IO.Path.Combine(App.Config.DocRoot, $@"userphoto\{sUserName}.jpg");
            System.IO.MemoryStream userPic = null;
            BlobInfo resUserPic = new BlobInfo() { CacheSupported = true, FileName = sUserName + ".jpg", FileMimeType = "image/jpeg", Key = sUserName};
            //Fetch the user picture and set the default image no picture if the user didn't set the profile.
            if (!DornenoFSO.FileExists(UserPicAbsoletePath))
            {
                // With no personal picture, the shared nophoto.png is served and the MIME type is
                // switched to PNG; Key and FileName still carry the user name.
                UserPicAbsoletePath = DornenoGlobal.AssemblePath(App.Config.IndexAspPath, @"aspxsite\userphoto\nophoto.png");
                resUserPic.FileMimeType = "image/png";
            }
            // If even the default picture is missing, the result is null rather than an error.
            if (DornenoFSO.FileExists(UserPicAbsoletePath))
            {
                DateTime lastModified = System.IO.File.GetLastWriteTimeUtc(UserPicAbsoletePath);
                if (RequestParameters != null)
                {
                    ValidateResourceChanged(RequestParameters.IfModifiedSince, lastModified);
                }
                using (System.IO.Stream sSourceStream = DornenoGlobal.FileSystem.File.Open(UserPicAbsoletePath,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    userPic = new System.IO.MemoryStream();
                    DornenoGlobal.CopyStream(sSourceStream, userPic, true, true);
                }

                resUserPic.LastModified = lastModified;
                resUserPic.FileSize = userPic.Length;
                resUserPic.FileStream = userPic;

            }
            else
                return null;
            return resUserPic;
        }
        #endregion
    }
}
