/*
 * Requests a full-text search of persons, reusing the members of FullTextSearchRequest and adding
 * only the Person FullTextSearch tag.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.FullTextSearch)]
    public class FullTextSearchPersonRequest : FullTextSearchRequest
    {
    }
}
