/*
 * Records one change to a named object: when it happened, and the object before and after.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class NamedObjectHistoryDto : BaseDto
    {
        public DateTime DateChange;

        public NamedObjectDto NamedObjectNewDto;

        public NamedObjectDto NamedObjectOldDto;
    }
}
