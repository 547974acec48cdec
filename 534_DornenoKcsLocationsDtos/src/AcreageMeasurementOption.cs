/*
 * Lists the ways an acreage value can have been obtained. BuiltObjectDto.AcreageMeasurement holds
 * one of these, and an unset field reads as None.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum AcreageMeasurementOption
    {
        None,
        CopiedFromBuildingPermitRequest,
        MeasuredOnsite,
        MeasuredFromBuildingPlans,
        FillingFromConversionTable,
        FillingFromBuildingCorporation,
        FillingFromWoz,
        FillingFromBuildingAdministration,
        FillingFromOther
    }
}
