/*
 * Requests that the persons listed in SourceIds be merged into the person named by TargetId. The
 * class carries the Person Delete action tag.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.Delete)]
    public class MergePersonRequest : Message
    {
        public string TargetId { get; set; }

        /// <summary>
        /// Has no initialiser, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> SourceIds { get; set; }
    }
}
