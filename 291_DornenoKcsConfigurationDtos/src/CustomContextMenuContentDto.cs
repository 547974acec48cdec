/*
 * Describes a context-menu entry by caption, content type, view type and its actions; ActionList
 * has no initializer, so it stays null until assigned.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Dtos
{
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class CustomContextMenuContentDto : BaseDto
    {
        public String Caption;

        public String ContentType;

        public int ViewType;

        public List<CustomContextMenuActionDto> ActionList;

        public bool ActForSelected;
    }
}
