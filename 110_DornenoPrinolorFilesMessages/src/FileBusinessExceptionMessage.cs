/*
 * Serializable business-exception message for files that adds nothing to BusinessExceptionMessage.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FileBusinessExceptionMessage : BusinessExceptionMessage
  {
    public FileBusinessExceptionMessage() : base() { }
  }
}
