/*
 * Organization-specific business exception message that adds nothing to BusinessExceptionMessage.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Organizations.Messages
{
   [Serializable]

   public class OrganizationBusinessExceptionMessage : BusinessExceptionMessage
    {

    }
}
