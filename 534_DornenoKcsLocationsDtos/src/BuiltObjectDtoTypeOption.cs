/*
 * Values for BuiltObjectDto.ObjectType; the field reads as None when unset.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum BuiltObjectDtoTypeOption
    {
        None,
        BuiltObjectType,
        OtherBuiltObjectType,
        ResidentialObjectType
    }
}
