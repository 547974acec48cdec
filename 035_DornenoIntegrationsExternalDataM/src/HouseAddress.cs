/*
 * Groups a street name with a house number, letter and number addition.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public struct HouseAddress
    {
        public string StreetName;
        public int HouseNumber;
        public string HouseLetter;
        public string HouseNumberAddition;
    }
}
