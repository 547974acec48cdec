using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using SydaFen.RestApi.Services.Item;
using SydaFen.RestApi.Services.ItemNote;
using Dorneno.EvdaBex;
using VelviVia.Mappings;

namespace SydaFen.RestApi.Services.AddressRole
{
    /// <summary>
    /// This service allows users who are authorised to Address Roles to be able to retrieve a list of all Address Roles.
    /// The service is a GET function called /api/v2/addressroles which returns Item Metadata for each of the Address Roles.
    /// </summary>		
    /// <response code=200>ODataResultSet with OK</response>
    public class AddressRolesService : Item.ItemsService, IAddressRolesService
    {
        /// <summary>
        /// All dependencies are passed straight to ItemsService.
        /// </summary>
        public AddressRolesService(IHateoasService hateoas, IItemFilterService filter, IItemRightsService rights, Portal.RestApi.Services.ItemProfile.IItemProfilesService profileService, Portal.RestApi.Services.Item.IConnectMappingService connectMappingService) : base(hateoas, filter, rights, profileService, connectMappingService) { }

        /// <summary>
        /// Only forwards to the base App. It adds no behaviour of its own.
        /// </summary>
        public override DornenoApp.App App
        {
            get
            {
                return base.App;
            }

            set
            {
                base.App = value;
            }
        }

        /// <summary>
        /// Lists the address roles as child items of the "STDROLES" item with the "ROLE" relation.
        /// </summary>
        public Model.ODataResultSet<Model.Item> GetAddressRoles()
        {
            var di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("STDROLES", App);
        
            di.SetItemFromParent("ROLE", string.Empty);
            var addressRoles = ConvertItemDataSetToDto(di);
            return addressRoles;
        }

        /// <summary>
        /// Returns null when the item has no dataset or the dataset has no tables. Otherwise Count
        /// equals the number of rows in the first table.
        /// </summary>
        private ODataResultSet<Model.Item> ConvertItemDataSetToDto(GaltaNia.IGaltaNia di)
        {
            if (di.ItemDataSet == null || di.ItemDataSet.Tables.Count == 0)
                return null;

            var items = new ODataResultSet<Model.Item>();

            var lstItems = new List<Model.Item>();
            foreach (DataRow dr in di.ItemDataSet.Tables[0].Rows)
            {
                //Add this item to the list of items 
                lstItems.Add(GaltaNiaToModelDto(dr));
            }

            items.Content = lstItems;
            items.Count = lstItems.Count();

            return items;
        }

        internal Model.Item GaltaNiaToModelDto(DataRow dr)
        {
            if (dr == null)
                return null;

            // Null keys become an empty string through ConvertNullAndTrim rather than staying
            // null.
            string sItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

            Model.Item i = new Model.Item()
            {
                Key = sItemKey,
                Fields = GenerateItemMetaDataDictionary(dr, "")
            };
            return i;
        }

        /// <summary>
        /// The sFields argument is ignored, and all fields are always generated.
        /// </summary>
        private Dictionary<string, object> GenerateItemMetaDataDictionary(DataRow dr, string sFields)
        {
            return GenerateItemFieldDataDictionary(dr, "");
        }
    }
}
