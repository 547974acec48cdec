/*
 * Carries a document create request tied to a task: the task id and the ids of the cases to link.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message to request AddDocumentAsTask.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Create)]
    public class AddDocumentAsTaskRequest : Message
    {
        public  string TaskId { get; set; }
        /// <summary>
        /// With only the implicit constructor, this list stays null unless assigned.
        /// </summary>
        public  List<string> CaseIdList { get; set; }
    }
}
