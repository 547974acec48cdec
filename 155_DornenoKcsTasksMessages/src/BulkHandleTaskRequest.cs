/*
 * Asks for one answer, with optional free text, to be applied to a whole list of task ids at once.
 */
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region BulkHandleTaskRequest
    [System.Serializable]
    public partial class BulkHandleTaskRequest : Message
    {
        public string Answer { get; set; }
        public string AnswerFreeText { get; set; }
        public List<string> TaskIdList { get; set; }

        public BulkHandleTaskRequest()
        {
        }

        /// <summary>
        /// Neither constructor sets this, so it stays false unless assigned afterwards.
        /// </summary>
        public bool HandleOnBehalf { get; set; }

        /// <summary>
        /// Stores the list reference as given, so a null or empty list reaches the handler
        /// unchecked.
        /// </summary>
        public BulkHandleTaskRequest(string answer, 
                                     string answerFreeText, 
                                     List<string> taskIdList)
        {
            Answer = answer;
            AnswerFreeText = answerFreeText;
            TaskIdList = taskIdList;
        }
    }
    #endregion
}
