/*
 * Storage type of a property value, where None (0) is the default.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum PropertyType
    {
        None = 0,
        Varchar = 1,
        DateTime = 2,
        Boolean = 3,
        Double = 4,
        Object = 5,
    }
}
