namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    /// <summary>
    /// Common constant values for the mapping.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Address condition checking value for street value of postbus.
        /// </summary>
        public const string ADDRESS_POSTBUS = "Postbus";

        /// <summary>
        /// Address message constant of unused or not listed address.
        /// </summary>
        public const string ADDRESS_ANTWOORDNUMMER = "Antwoordnummer";
    }
}
