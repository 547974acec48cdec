/*
 * One context-menu action: an integer type code and a string value, gathered in
 * CustomContextMenuContentDto.ActionList.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Configuration.Dtos
{
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class CustomContextMenuActionDto : BaseDto
    {
        public int ActionType;

        public string ActionValue;
    }
}
