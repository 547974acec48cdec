/*
 * Holds an API client's record: an id, a client id and secret pair, a claims string, and creation
 * and expiry dates. Each property reads and writes its backing field directly, with no validation
 * or conversion.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class ApiUser
    {
        #region Properties

        private string id;
        private string clientId;
        private string clientSecret;
        private string claims;
        /// <summary>
        /// Both dates are non-nullable, so a record whose dates were never set holds
        /// DateTime.MinValue; nothing here compares ExpireDate with CreatedDate or the current
        /// time.
        /// </summary>
        private DateTime createdDate;
        private DateTime expireDate;

        public virtual string Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        public virtual string ClientSecret
        {
            get { return clientSecret; }
            set { clientSecret = value; }
        }

        public virtual string Claims
        {
            get { return claims; }
            set { claims = value; }
        }

        public virtual DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        public virtual DateTime ExpireDate
        {
            get { return expireDate; }
            set { expireDate = value; }
        }

        #endregion Properties
    }
}
