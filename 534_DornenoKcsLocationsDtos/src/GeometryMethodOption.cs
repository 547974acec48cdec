/*
 * Ways a building outline can have been captured; BuildingDto keeps one value for each of its two
 * outlines.
 */
namespace Dorneno.Kcs.Locations.Dtos
{
    public enum GeometryMethodOption
    {
        None,
        Unknown,
        TerrestrialMeasurement,
        PhotogrammicMeasurementStereo,
        ScanningMap,
        PhotogrammicMeasurementMono,
        DigitizingMap,
        BuildingPlans,
        MeasurementPlans
    }
}
