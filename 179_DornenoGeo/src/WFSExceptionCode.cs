namespace Dorneno.Geo
{
    /// <summary>
    /// WFS Exception codes.
    /// </summary>
    [System.Serializable]
    public enum WFSExceptionCode
    {
        /// <summary>
        /// Zero means no error and has no XmlEnum name, so the XML serializer writes it under its
        /// member name rather than as one of the spaced code strings used by the other members.
        /// </summary>
        OK = 0,
        /// <summary>
        /// Missing parameter value.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("Missing parameter value")]
        MissingParameterValue = 1,
        /// <summary>
        /// Invalid parameter value.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("Invalid parameter value")]
        InvalidParameterValue = 2,
        /// <summary>
        /// No applicable code.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("No applicable code")]
        NoApplicableCode = 3,
        /// <summary>
        /// Operation not supported.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("Operation not supported")]
        OperationNotSupported = 4
    }
}
