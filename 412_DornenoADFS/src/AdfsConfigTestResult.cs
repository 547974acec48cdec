/*
 * Lists the outcomes of an ADFS configuration test, from not yet run through success, invalid
 * configuration and failure. Each member carries an XmlEnum text, so XmlSerializer writes and
 * reads that phrase instead of the member name.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace Dorneno.ADFS
{
    public enum AdfsConfigTestResult
    {
        /// <summary>
        /// First member, value 0, so an unset field of this type reads as not executed.
        /// </summary>
        [XmlEnum("Test is not executed")]
        NotExecuted,

        [XmlEnum("Test executed successfully")]
        Succeeded,

        [XmlEnum("ADFS configuration not valid")]
        InvalidConfiguration,

        [XmlEnum("No test event handler configured")]
        NotConfigured,

        [XmlEnum("Test failed")]
        Failed,

        /// <summary>
        /// XmlSerializer fails on text it does not know for an enum, so changing one of these
        /// phrases breaks reading earlier serialized data.
        /// </summary>
        [XmlEnum("Test in progress ...")]
        InProgress
    }
}
