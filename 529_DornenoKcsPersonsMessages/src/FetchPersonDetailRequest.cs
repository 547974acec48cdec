/*
 * Requests a person's details. All of its members come from FetchDetailRequest, and the class only
 * adds the Person FetchDetail tag.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.FetchDetail)]
    public class FetchPersonDetailRequest : FetchDetailRequest
    {
    }
}
