/*
 * Declares item profile lookups: one profile by id and type, all profiles of an item type, and
 * building the field list of a DornenoProfile.
 */
using Dorneno.EvdaBex;
using SydaFen.RestApi.Model;
using System.Collections.Generic;

namespace SydaFen.RestApi.Services.ItemProfile
{
    public interface IItemProfilesService : IBaseApiService
    {
        Model.ItemProfile GetItemProfile(string id, string sType);

        List<Model.ItemField> GenerateItemProfileFieldList(DornenoProfile dp);

        List<Model.ItemProfile> GetItemProfiles(string sItemType);
    }
}
