/*
 * Task-specific subtype of BusinessExceptionMessage that adds no members, so only its type sets it
 * apart.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    #region TaskBusinessExceptionMessage
    [Serializable]
    public class TaskBusinessExceptionMessage : BusinessExceptionMessage
    {
        public TaskBusinessExceptionMessage()
        {
        }
    }
    #endregion
}
