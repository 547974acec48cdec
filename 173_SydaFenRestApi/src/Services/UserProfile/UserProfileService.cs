using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using SydaFen.RestApi.Filters;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SydaFen.RestApi.Services.UserProfile
{
    public class UserProfileService : BaseApiService, IUserProfileService
    {
        private IHateoasService m_HateOasService;

        public UserProfileService(IHateoasService hateoas)
        {
            m_HateOasService = hateoas;
        }

        public override App App
        {
            get
            {
                return base.App;
            }
            set
            {
                base.App = value;
                m_HateOasService.App = value;
            }
        }

        /// <summary>
        /// Gets all user profiles that are configures through WAPL
        /// </summary>
        /// <returns></returns>
        [Obsolete("This method will be removed going forward", false)]
        public List<Model.UserProfile> GetAllUserProfiles()
        {
            var userProfiles = new DornenoUserProfile() { Application = App }.GetAllUserProfiles();
            return TransalateDataTableToListUserProfiles(userProfiles);
        }

        /// <summary>
        /// Gets the user profiles that are linked to the given user
        /// </summary>
        /// <returns></returns>
        public List<Model.UserProfile> GetUserProfilesOfUser(string id) 
        {
            // The pipe-separated key list becomes "a','b", a fragment for a quoted list in a
            // query, e.g. "K1|K2" becomes "K1','K2".
            var upKeyList = App.User.GetLinkedUserProfileKeys(id).Replace("|", "','");
            var userProfiles = new DornenoUserProfile() { Application = App }.GetAllUserProfiles(upKeyList);
            return TransalateDataTableToListUserProfiles(userProfiles);
        }
        /// <summary>
        /// This method is used to translate the CDM data to Core data before sending data to GUI.
        /// </summary>
        /// <param name="dtUserProfiles">CDM data to be tranlated,</param>
        /// <returns>Core data that will be send to GUI</returns>
        private List<Model.UserProfile> TransalateDataTableToListUserProfiles(DataTable dtUserProfiles)
        {
            // A null table or a table without rows gives null, not an empty list.
            if (dtUserProfiles != null && dtUserProfiles.Rows != null && dtUserProfiles.Rows.Count > 0)
            {
                return dtUserProfiles.AsEnumerable().Select(row => new Model.UserProfile
                {
                    Key = row.Field<string>("ITEM_KEY"),
                    Name = row.Field<string>("PROFILE_NAME"),
                    Links = new List<Link>() { m_HateOasService.GetHateoasReference("self", "userprofiles", row.Field<string>("ITEM_KEY")) },
                }).ToList();
            }
            return null;
        }



        /// <summary>
        /// Gets userprofile information.
        /// </summary>
        /// <param name="sKey">key value of item to user profile.</param>
        /// <returns>UserProfile</returns>
        public Model.UserProfile GetUserProfile(string sKey)
        {
            DornenoUserProfile userProfile = new DornenoUserProfile(sKey,App);

            // An empty profile name is taken to mean the key matched no profile.
            if (string.IsNullOrEmpty(userProfile.ProfileName))
            {
                throw new NotFoundException();
            }

            Model.UserProfile result = new Model.UserProfile()
            {
                Key = sKey,
                Name = userProfile.ProfileName,
                Links = new List<Model.Link>() { m_HateOasService.GetHateoasReference("self", "userprofiles", sKey) }
            };
            return result;
        }
    }
}
