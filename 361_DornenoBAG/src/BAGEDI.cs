/*
 * Abstract base for the BAG EDI client. The overloads that take a user name drop it and forward to
 * abstract versions, and the remaining members give fixed answers. Subclasses supply only entity
 * lookup, query, credentials, introduction text and disposal.
 */
using System;
using System.Collections.Generic;
using VelviVia.EDI.Interface;
using VelviVia.Entities;

namespace Dorneno.BAG
{
    public abstract class BAGEDI : IEDIClient, IDisposable
    {
        public Entity GetEntity(string sItemId, string sUserName)
        {
            return GetEntity(sItemId);
        }

        public abstract Entity GetEntity(string sItemId);

        public int CountEntities()
        {
            return 8000000; // Fake count
        }

        public int CountRelated(string sParentIdentifier, Filter oFilter)
        {
            return 0;
        }

        /// <summary>
        /// Reports every item as in use, whatever the id.
        /// </summary>
        public bool EntityInUse(string sItemId)
        {
            return true;
        }

        /// <summary>
        /// Throws on every call, so related entities cannot be fetched through this class.
        /// </summary>
        public Entity GetRelEntity(string sRelItemId)
        {
            throw new NotSupportedException();
        }

        public string GetSearchableProperties()
        {
            return string.Empty;
        }

        public List<Entity> Query(string sEntityType, Filter fConditions, string sProperty, bool bSortDescending, string sUserName)
        {
            return Query(sEntityType, fConditions, sProperty, bSortDescending);
        }

        public abstract List<Entity> Query(string sEntityType, Filter fConditions, string sProperty, bool bSortDescending);

        /// <summary>
        /// Returns a new empty list on each call, in line with CountRelated returning zero.
        /// </summary>
        public List<Entity> QueryRelated(string sParentIdentifier, Filter filter)
        {
            return new List<Entity>();
        }

        public abstract ConnectCredentials ReturnCredentials();

        public abstract string GetIntroductionText(string sLanguage);

        public abstract void Dispose();
    }
}
