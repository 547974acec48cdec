/*
 * Values for AddressableObjectMarkDto.ObjectType, naming which kind of mark it is; None is the
 * default.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum AddressableObjectMarkDtoTypeOption
    {
        None,
        AddressableObjectMarkType,
        AddressableObjectNumberMarkType,
        AddressableObjectOtherMarkType
    }
}
