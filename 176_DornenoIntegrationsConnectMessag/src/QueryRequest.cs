/*
 * Query request message that adds a filter and a linked-object selector on top of
 * VelviViaRequest's calling-system and initiator-check fields; the case and document query
 * requests derive from it.
 */
using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.Connect.Messages
{
  [Serializable]
  public class QueryRequest : VelviViaRequest
  {
    private FilterDto filter;
    private LinkedObjectEnum linkedObject;

    [DataMember]
    public FilterDto Filter { get { return filter; } set { filter = value; } }
    [DataMember]
    public LinkedObjectEnum LinkedObject { get { return linkedObject; } set { linkedObject = value; } }

    public QueryRequest() : base()
    {
    }
  }
}
