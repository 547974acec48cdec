/*
 * Document-specific query request that reuses QueryRequest's filter and linked-object fields
 * unchanged.
 */
using System;

namespace Dorneno.Integrations.Connect.Messages
{
  [Serializable]
  public class DocumentQueryRequest : QueryRequest
  {
    public DocumentQueryRequest() 
    {
    }
  }
}
