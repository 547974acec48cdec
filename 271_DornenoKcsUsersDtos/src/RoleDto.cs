/*
 * Serializable role record that adds only a name and a description to BaseDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class RoleDto : BaseDto
    {
        #region Variables
        public string Name;
        public string Description;
        #endregion
    }
}
