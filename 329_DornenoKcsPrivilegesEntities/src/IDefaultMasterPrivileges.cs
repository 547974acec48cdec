/*
 * Contract for a source that supplies a list of privilege DTOs.
 */
using Dorneno.Kcs.Privileges.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Privileges.Entities
{
  public interface IDefaultMasterPrivileges
  {
    IList<PrivilegeDto> GetPrivilegeList();
  }
}
