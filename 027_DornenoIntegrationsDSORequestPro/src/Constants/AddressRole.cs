/*
 * Holds two fixed address role strings, Initiator and Gemachtigde, as constants.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Constants
{
    public class AddressRole
    {
        #region Constants
        public const string INITIATOR = "Initiator";
        public const string GEMACHTIGDE = "Gemachtigde";
        #endregion Constants
    }
}
