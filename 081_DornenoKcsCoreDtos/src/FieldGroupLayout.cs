/*
 * Placement of a field group: full width, left column or right column.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum FieldGroupLayout
    {
        FullWidth = 0,
        Left = 1,
        Right = 2
    }
}
