/*
 * Carries the task to reply to as a TaskDto and declares no other fields.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region ReplyIRRequest
    [System.Serializable]
    public class ReplyIRRequest : Message
    {
        public ReplyIRRequest()
        {
        }

        public Dorneno.Kcs.Tasks.Dtos.TaskDto TaskDto { get; set; }
    }
    #endregion
}
