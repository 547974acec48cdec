/*
 * Pairs a user identifier with a document identifier as one entity derived from BaseEntity,
 * storing each in a private field behind a virtual property.
 */
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Documents.Entities
{
    public partial class UserDocumentRelationship : BaseEntity
    {
        private string _UserId;
        private string _DocumentId;

        public virtual string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public virtual string DocumentId
        {
            get { return _DocumentId; }
            set { _DocumentId = value; }
        }

        /// <summary>
        /// Both identifiers stay null until their setters are called.
        /// </summary>
        public UserDocumentRelationship()
        {
        }
    }
}
