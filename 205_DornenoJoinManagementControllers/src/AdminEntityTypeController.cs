/*
 * Lists the entity types offered to the admin UI: each non-empty segment of the pipe-separated
 * root item types, then Casetype when a case type root book key is configured. For example, "A||B"
 * gives A and B. Casetype is the id that GetEntities maps to that root book.
 */
using Dorneno.EvdaBex;
using Dorneno.Join.Management.Authorization.Model;
using Dorneno.Join.Management.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
    public class AdminEntityTypeController : BaseController
    {
        
        [System.Web.Http.HttpGet()]
        public List<EntityType> GetEntityTypes()
        {
            List<EntityType> lstEntityTypes = new List<EntityType>();

            string sRootItemTypes = App.Item.RootItemTypes;
            if (!string.IsNullOrEmpty(sRootItemTypes))
            {
                foreach (string s in sRootItemTypes.Split('|'))
                {
                    if (!string.IsNullOrEmpty(s))
                        lstEntityTypes.Add(new EntityType() { Id = s });
                }
            }
            if (App.Config.ZtcRootBookKey.Length > 0)
            {
                lstEntityTypes.Add(new EntityType() { Id = "Casetype" });
            }

            return lstEntityTypes;
        }
    }
}
