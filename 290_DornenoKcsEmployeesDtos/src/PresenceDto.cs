/*
 * Records whether someone is present and, optionally, when that last changed.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class PresenceDto
    {
        public DateTime? LastChanged;

        public bool Present;

    }
}
