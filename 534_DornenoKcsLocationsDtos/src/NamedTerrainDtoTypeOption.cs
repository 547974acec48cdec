/*
 * Values for NamedTerrainDto.ObjectType; None is the zero default.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum NamedTerrainDtoTypeOption
    {
        None,
        NamedTerrainType,
        AnchorageType,
        SiteType,
        OtherTerrainType
    }
}
