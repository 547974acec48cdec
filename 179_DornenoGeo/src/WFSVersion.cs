namespace Dorneno.Geo
{
    /// <summary>
    /// Web feature services versions.
    /// </summary>
    [System.Serializable]
    public enum WFSVersion
    {
        /// <summary>
        /// Zero means the client named no version. It has no XmlEnum name, unlike the others, so it
        /// serializes as its member name and not as a version string.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Version 1.0.0.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1.0.0")]
        v100 = 100,
        /// <summary>
        /// Version 1.1.0.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1.1.0")]
        v110 = 110,
        /// <summary>
        /// Version 2.0.0.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("2.0.0")]
        v200 = 200
    }
}
