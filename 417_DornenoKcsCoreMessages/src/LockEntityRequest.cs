/*
 * Request carrying an EntityLockDto and an IsLocked flag. Its only constructor takes two
 * arguments, so it cannot satisfy a new() constraint such as the one InstantiateFrom uses.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class LockEntityRequest:Message
    {
        public LockEntityRequest(EntityLockDto entityLockDto, bool isLocked)
        {
            EntityLockDto = entityLockDto;
            IsLocked = isLocked;
        }

        public EntityLockDto EntityLockDto { get; set; }
        public bool IsLocked { get; set; }
    }
}
