/*
 * Two note kinds, marked EnumMember so data contracts can carry them.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    public enum NoteType
    {
        [EnumMember]
        SystemEvent = 0,

        [EnumMember]
        Text = 1
    }
}
