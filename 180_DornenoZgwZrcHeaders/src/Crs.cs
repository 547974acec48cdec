namespace Dorneno.Zgw.Zrc.Models
{
    using System.Runtime.Serialization;

    /// <summary>Het gewenste 'Coordinate Reference System' (CRS) van de geometrie in het antwoord (Accept-Crs).</summary>
    public enum AcceptCrs
    {
        [EnumMember(Value = @"EPSG:4326")]
        EPSG4326 = 0,
    }

    /// <summary>Het 'Coordinate Reference System' (CRS) van de geometrie in de vraag (Content-Crs).</summary>
    public enum ContentCrs
    {
        [EnumMember(Value = @"EPSG:4326")]
        EPSG4326 = 0,
    }
}
