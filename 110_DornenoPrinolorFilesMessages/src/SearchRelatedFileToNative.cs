/*
 * Message that holds one MainItem and a list of SearchRelatedObject entries; unlike its sibling
 * messages, it has no Serializable attribute.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
namespace Dorneno.Kcs.Files.Messages
{
  public class SearchRelatedFileToNative : Message
  {
      public SearchRelatedObject MainItem { get; set; }
      public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

    public SearchRelatedFileToNative() : base() { }
  }
}
