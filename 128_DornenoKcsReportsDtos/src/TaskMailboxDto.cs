/*
 * Task mailbox with a Name and a Department string, with Id inherited from BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]

   public class TaskMailboxDto : BaseDto
   {
      public string Name;
      public string Department;
   }
}
