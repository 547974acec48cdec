/*
 * Converts PHPKB article objects to ProductDto. A reference becomes a partial DTO with only the id
 * and name. A full Article becomes a non-partial DTO with its deeplink and its body as a single
 * description titled "Algemeen". Because Article derives from ArticleReference, C# picks the
 * overload from the static type, so an Article typed as ArticleReference gets the partial form.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    public static class PHPKBHelper
    {
        public static ProductDto ToProductDto(this ArticleReference articleReference)
        {
            ProductDto productDto = new ProductDto
            {
                Id = articleReference.Id,
                Name = articleReference.Title,
                ObjectSource = "Dorneno.Kcs.Products.PHPKB",
                Partial = true
            };
            return productDto;
        }

        public static ProductDto ToProductDto(this Article article)
        {
            ProductDto productDto = new ProductDto
            {
                Id = article.Id,
                Name = article.Title,
                SourceApplicationDeeplink = article.Deeplink,
                ObjectSource = "Dorneno.Kcs.Products.PHPKB",
            };
            // The body becomes the only description, so the detail view shows it under the
            // "Algemeen" heading.
            productDto.Descriptions.Add(new DescriptionDocumentDto { Title = "Algemeen", Description = article.Body });
            productDto.Partial = false;
            return productDto;
        }
    }
}
