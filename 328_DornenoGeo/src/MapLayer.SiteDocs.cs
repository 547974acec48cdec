namespace Dorneno.Geo
{
  public partial class MapLayer
  {
    /// <summary>The lowest zoom level at which a layer of that many features is shown, with no bounding box known
    /// (the default area factor).</summary>
    public static int MinZoomFromFeatureCount(int iCount)
    {
      return MinZoomFromFeatureCount(iCount, EPSG.RD, null);
    }
  }
}
