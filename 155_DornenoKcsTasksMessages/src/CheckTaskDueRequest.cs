using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CheckTaskDueRequest
    /// <summary>
    /// The tasks whose due date is checked, and whether the check comes from the scheduler or the start.
    /// </summary>
    [System.Serializable]
    public class CheckTaskDueRequest : Message
    {
        public CheckTaskDueRequest()
        {
        }

        public System.Collections.Generic.List<string> TaskIdList { get; set; }
        public bool IsFromScheduler { get; set; }
        public bool CalledFromStartup { get; set; }
    }
    #endregion
}
