/*
 * Field-key strings for company items. CompanyMapper writes several of them, and
 * ChamberOfCommerceSubNumber holds the same text as the literal that AddressMapper writes for a
 * branch number.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    internal class CompanyNHR
    {
        public const string ParentKey = "ParentKey";
        public const string ItemtypeKey = "Itemtype_key";
        public const string ChamberOfCommerceNumber = "ChamberOfCommerceNumber";
        public const string ChamberOfCommerceSubNumber = "ChamberOfCommerceSubNumber";
        public const string StatutoryName = "StatutoryName";
        public const string CompanyName = "CompanyName";
        public const string TradeName = "TradeName";
        public const string EmailAddress = "EmailAddress";
        public const string PhoneNumber = "PhoneNumber";
    }
}
