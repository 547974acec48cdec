/*
 * Holds one category's key and value attribute, as parsed by HandlerSettings.Categoties.
 */
namespace Dorneno.Kcs.Products.WordPress
{
    public class Category
    {
        public string Key;
        public string Value;
    }
}
