/*
 * Returns the id of the created task next to the inherited ActionResponse result.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CreateTaskResponse
    [System.Serializable]
    public partial class CreateTaskResponse : ActionResponse
    {
        /// <summary>
        /// Backing field for TaskId, which stays null until the handler assigns it.
        /// </summary>
        string taskId;

        public CreateTaskResponse()
        {
        }

        public string TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }
    }
    #endregion
}
