/*
 * Holds one compile-time text constant, an empty string, for shared use.
 */
namespace Dorneno.Kcs.Core.Global
{
    public class PrivateFieldDefaultValue
    {
        public const string TEXT = "";
    }
}
