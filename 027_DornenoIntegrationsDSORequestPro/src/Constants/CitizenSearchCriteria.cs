/*
 * Holds two citizen search key names; note CitizenServiceNumber is Pascal-cased while identifier
 * is all lowercase.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Constants
{
    public class CitizenSearchCriteria
    {
        #region Constants
        public const string CITIZENSERVICENUMBER = "CitizenServiceNumber";
        public const string IDENTIFIER = "identifier";
        #endregion Constants
    }
}
