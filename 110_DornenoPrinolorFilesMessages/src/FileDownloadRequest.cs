/*
 * Serializable download request that identifies the wanted file through FileDocument, a FileDto
 * that stays null unless a caller sets it.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FileDownloadRequest : Message
  {
      public FileDto FileDocument { get; set; }

    public FileDownloadRequest() : base() { }
  }
}
