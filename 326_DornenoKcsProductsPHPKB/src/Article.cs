/*
 * Extends ArticleReference with a Body holding the article text; the id constructor sets only Id.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class Article : ArticleReference
    {
        public Article() { }

        public Article(string id)
        {
            Id = id;
        }

        public string Body { get; set; }
    }
}
