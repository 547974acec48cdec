/*
 * Declares user profile reads: all profiles, one by key, or the profiles belonging to a user id.
 */
using SydaFen.RestApi.Model;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.UserProfile
{
    public interface IUserProfileService : IBaseApiService
    {
        List<Model.UserProfile> GetAllUserProfiles();

        Model.UserProfile GetUserProfile(string sKey);

        List<Model.UserProfile> GetUserProfilesOfUser(string id);
    }

}
