/*
 * Root of the report DTOs in this namespace: every derived DTO gets an Id property and a public
 * ObjectSource field from it.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
   [Serializable, SchemaAttribute(ClassType.Detailed)]
   public class BaseDto
   {
      public string Id { get; set; }
      public string ObjectSource;

      public BaseDto() { }
   }
}
