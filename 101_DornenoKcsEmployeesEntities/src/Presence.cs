/*
 * Holds whether someone is present and when that last changed, converted field by field to and
 * from PresenceDto, singly or as lists. Unlike the other records in this group, it has no base
 * entity and no id. Converted items can therefore be matched only by their position in a list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Entities
{
    public class Presence
    {
        /// <summary>
        /// Nullable, so an unknown change time stays null across conversion instead of defaulting
        /// to DateTime.MinValue.
        /// </summary>
        private DateTime? lastChanged;
        private bool present;

        public virtual DateTime? LastChanged
        {
            get
            {
                return this.lastChanged;
            }
            set
            {
                this.lastChanged = value;
            }
        }

        public virtual bool Present
        {
            get
            {
                return this.present;
            }
            set
            {
                this.present = value;
            }
        }

        #region Methods

        /// <summary>
        /// A null list returns null. Each item, null included, gives one entry in the same order,
        /// and that order is the only link between input and output items.
        /// </summary>
        public static List<Employees.Dtos.PresenceDto> ToDto(IList<Presence> presenceList)
        {
            List<Employees.Dtos.PresenceDto> PresenceDtoList = null;
            if (presenceList != null)
            {
                PresenceDtoList = new List<Employees.Dtos.PresenceDto>();
                foreach (Presence item in presenceList)
                {
                    PresenceDtoList.Add(Presence.ToDto(item));
                }
            }
            return PresenceDtoList;
        }

        public static Employees.Dtos.PresenceDto ToDto(Presence presence)
        {
            Employees.Dtos.PresenceDto presenceDto = null;
            if (presence != null)
            {
                presenceDto = new Employees.Dtos.PresenceDto();

                presenceDto.LastChanged = presence.LastChanged;
                presenceDto.Present = presence.Present;
            }
            return presenceDto;
        }

        /// <summary>
        /// A null DTO returns null. Otherwise both fields are copied into a new Presence.
        /// </summary>
        public static Presence FromDto(Employees.Dtos.PresenceDto presenceDto)
        {
            Presence presence = null;
            if (presenceDto != null)
            {
                presence = new Presence();
                presence.LastChanged = presenceDto.LastChanged;
                presence.Present = presenceDto.Present;
            }
            return presence;
        }

        /// <summary>
        /// Same null and ordering rules as the list form of ToDto: null in gives null out, and each
        /// DTO keeps its position.
        /// </summary>
        public static List<Presence> FromDto(IList<Employees.Dtos.PresenceDto> presenceDtoList)
        {
            List<Presence> presenceList = null;
            if (presenceDtoList != null)
            {
                presenceList = new List<Presence>();
                foreach (Employees.Dtos.PresenceDto item in presenceDtoList)
                {
                    presenceList.Add(Presence.FromDto(item));
                }
            }
            return presenceList;
        }
        #endregion
    }
}
