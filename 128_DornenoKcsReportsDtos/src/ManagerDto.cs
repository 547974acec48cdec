/*
 * Manager reference: a public Name field, with Id inherited from BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class ManagerDto : BaseDto
   {
      public string Name;
   }
}
