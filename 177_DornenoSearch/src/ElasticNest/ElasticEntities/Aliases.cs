/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    public class Aliases
    {
        public Aliases()
        {
        }
    }
}
