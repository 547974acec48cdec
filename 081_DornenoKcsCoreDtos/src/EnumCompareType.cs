/*
 * Comparison for enum-valued criteria, which offers equality only, with value 0.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum EnumCompareType
    {
        EqualsTo
    }
}
