/*
 * Holds the members shared by the derived entities: a string Id, a nullable last-changed time
 * stamp, a disabled flag and an object source.
 */
using System;


namespace Dorneno.Kcs.Core.Entities
{
    public class BaseEntity
    {
        #region Fields
        /// <summary>
        /// Id starts as an empty string, not null, so an unsaved entity has Id "". The other fields
        /// start as null or false.
        /// </summary>
        string id = string.Empty;
        DateTime? lastChangedDate;
        bool disabled;
        string objectSource;
        #endregion

        #region Properties
        public virtual string Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual DateTime? LastChangedDate
        {
            get { return lastChangedDate; }
            set { lastChangedDate = value; }
        }

        public virtual bool Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }

        public virtual string ObjectSource
        {
            get { return objectSource; }
            set { objectSource = value; }
        }
        #endregion

        #region Constructor
        public BaseEntity()
        {

        }
        #endregion
    }
}
