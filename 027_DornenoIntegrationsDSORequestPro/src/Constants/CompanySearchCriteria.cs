/*
 * Holds the two company search key names as constants, so callers share one exact, case-sensitive
 * spelling.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Constants
{
    public class CompanySearchCriteria
    {
        #region Constants
        public const string CHAMBEROFCOMMERCESUBNUMBER = "ChamberOfCommerceSubNumber";
        public const string CHAMBEROFCOMMERCENUMBER = "ChamberOfCommerceNumber";
        #endregion Constants
    }
}
