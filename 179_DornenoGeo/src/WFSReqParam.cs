/*
 * Names the parameters a web feature service request can carry, each member spelled as a
 * lowercase-first identifier.
 */
namespace Dorneno.Geo
{
    /// <summary>
    /// Web feature services request parameters.
    /// </summary>
    public enum WFSReqParam
    {
        /// <summary>
        /// Zero and first, so a default or unset value of this enum means no parameter.
        /// </summary>
        none = 0,
        service,
        version,
        request,
        outputFormat,
        typeName,
        typeNames,
        exceptions,
        featureID,
        maxFeatures,
        count,
        startIndex,
        resultType,
        sortBy,
        propertyName,
        srsName,
        bbox
    }
}
