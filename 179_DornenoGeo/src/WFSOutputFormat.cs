using System;

namespace Dorneno.Geo
{
    /// <summary>
    /// Output formats for WFS feature data.
    /// </summary>
    [Serializable]
    public enum WFSOutputFormat
    {
        /// <summary>
        /// Default output format. (GML3 for WFS 1.1.0, GML2 for WFS 1.0.0)
        /// </summary>
        Default = 0,
        /// <summary>
        /// GML2 format. (for WFS 1.1.0)
        /// </summary>
        [System.Xml.Serialization.XmlEnum("GML2")]
        GML2,
        /// <summary>
        /// GML3 format. (for WFS 1.1.0)
        /// </summary>
        [System.Xml.Serialization.XmlEnum("GML3")]
        GML3,
        /// <summary>
        /// Shapefile. (for WFS 1.1.0)
        /// </summary>
        [System.Xml.Serialization.XmlEnum("shape-zip")]
        Shapefile,
        /// <summary>
        /// JSON format.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("application/json")]
        JSON,
        /// <summary>
        /// JSONP format.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("text/javascript")]
        JSONP,
        /// <summary>
        /// CSV format.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("csv")]
        CSV
    }
}
