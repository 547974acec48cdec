/*
 * Case-specific query request that adds no members to QueryRequest's filter and linked-object
 * fields.
 */
using System;

namespace Dorneno.Integrations.Connect.Messages
{
  [Serializable]
  public class CaseQueryRequest : QueryRequest
  {
    public CaseQueryRequest() 
    {
    }
  }
}
