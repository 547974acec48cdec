namespace Dorneno.Geo
{
    /// <summary>
    /// Values are the EPSG registry codes for each coordinate system.
    /// </summary>
    public enum EPSG
    {
        NotSet = 0,
        WebMercator = 3857,
        LatLong = 4326,
        RD = 28992,
        OpenLayersMercator = 900913,
        // the names the map layers (328) give them
        Rijksdriehoek = RD,
        WGS84 = LatLong,
        // the names the site's map view (012) gives them
        Unknown = NotSet,
        WorldMercator = WebMercator,
        // the names the MideTec site (011) gives them
        WebMercatorWKID = WebMercator,
        WebMercatorWKID_Google = OpenLayersMercator,
        WebmercatorPseudo = WebMercator,
        WGS84Geographic = LatLong,
        DutchRD = RD,
        ReCRSRD = RD
    }

    public enum Base36Encoding
    {
        Default = 0,
        Differential = 0x01,
        LeadingZeros = 0x02,
        // the BAG services' (011) encoding, written as plain base 36 (no file gives its meaning)
        x100m = 0x04
    };
}
