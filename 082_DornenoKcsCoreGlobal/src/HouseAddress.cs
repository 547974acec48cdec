/*
 * Mutable value type for one street address; unset strings are null, HouseNumber 0.
 */
namespace Dorneno.Kcs.Core.Global
{
    public struct HouseAddress
    {
        public string StreetName;
        public int HouseNumber;
        public string HouseLetter;
        public string HouseNumberAddition;
    }
}
