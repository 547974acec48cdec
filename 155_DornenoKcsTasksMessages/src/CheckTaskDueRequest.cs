using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region CheckTaskDueRequest
    /// <summary>
    /// Carries no data of its own.
    /// </summary>
    [System.Serializable]
    public class CheckTaskDueRequest : Message
    {
        public CheckTaskDueRequest()
        {
        }
    }
    #endregion
}
