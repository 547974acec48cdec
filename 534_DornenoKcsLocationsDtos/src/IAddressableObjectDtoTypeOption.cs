/*
 * Kinds of addressable object: anchorage, site or residential object, with None as the zero value.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum IAddressableObjectDtoTypeOption
    {
        None,
        AnchorageType,
        SiteType,
        ResidentialObjectType
    }
}
