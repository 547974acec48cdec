/*
 * Total letter count for one letter box at OnDateTime; OldestLetter is nullable, OnDateTime is not
 * and defaults to DateTime.MinValue.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class LetterCountDto : BaseDto
   {
      public string LetterBox { get; set; }

      public int TotalCount { get; set; }

      public DateTime? OldestLetter { get; set; }
      
      public DateTime OnDateTime { get; set; }
   }
}
