/*
 * Carries one RelatedEntityDto for the link; the request has no separate task id field.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region LinkRelatedEntityToTaskRequest
    [System.Serializable]
    public partial class LinkRelatedEntityToTaskRequest : Message
    {
        public RelatedEntityDto RelatedEntityDto { get; set; }

        public LinkRelatedEntityToTaskRequest()
        {
        }

        /// <summary>
        /// Stores the reference unchecked, including null.
        /// </summary>
        public LinkRelatedEntityToTaskRequest(RelatedEntityDto relatedEntityDto)
        {
            this.RelatedEntityDto = relatedEntityDto;
        }
    }
    #endregion
}
