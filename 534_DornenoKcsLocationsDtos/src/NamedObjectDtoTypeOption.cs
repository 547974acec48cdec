/*
 * Values for NamedObjectDto.ObjectType; an unset field reads as None.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum NamedObjectDtoTypeOption
    {
        None,
        NamedObjectType,
        BuiltObjectType,
        NamedTerrainType
    }
}
