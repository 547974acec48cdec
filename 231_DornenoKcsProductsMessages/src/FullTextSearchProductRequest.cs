/*
 * Empty FullTextSearchRequest subclass that ties full-text search to the Products domain, using
 * MessageActionType.Any rather than one specific action.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Linq;

namespace Dorneno.Kcs.Products.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Products, MessageActionType.Any)]
    public class FullTextSearchProductRequest : FullTextSearchRequest
    { }
}
