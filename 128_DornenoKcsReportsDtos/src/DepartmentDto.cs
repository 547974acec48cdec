/*
 * Department reference: a public Name field, with Id inherited from BaseDto.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]

   public class DepartmentDto : BaseDto
   {
      public string Name;

      public DepartmentDto() : base()
      {

      }
   }
}
