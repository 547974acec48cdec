using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Extensions;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    /// <summary>
    /// Lightweight article summary, mapped to a partial ProductDto.
    /// </summary>
    public class ArticleReference
    {
        public ArticleReference() { }

        public ArticleReference(string id)
        {
            Id = id;
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public string ArticleLink { get; set; }

        public string Abstract { get; set; }

        public string Deeplink { get; set; }
    }
}
