// The formatting of identifiers that the ZRC services (217) search with, declared nowhere in the first commit.
namespace Dorneno.Zgw.Common
{
    public static class FormatHelper
    {
        /// <summary>A citizen service number (BSN) as it is stored: its nine digits, a shorter number with leading zeros.</summary>
        public static string FormatBSN(string bsn)
        {
            string s = (bsn ?? string.Empty).Trim();
            return s.Length == 0 ? s : s.PadLeft(9, '0');
        }

        /// <summary>Links the item to the item of that key by the relation type, the item being the child (as LinkItemByKey's
        /// third argument false).</summary>
        public static void LinkItemByKey(this Dorneno.GaltaNia.IGaltaNia galtaNia, string itemKeyToLink, string relType)
        {
            galtaNia.LinkItemByKey(itemKeyToLink, relType, false);
        }
    }
}
