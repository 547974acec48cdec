/*
 * Answers a merge request and adds nothing to the ActionResponse it inherits from.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class MergePersonResponse : ActionResponse
    {
    }
}
