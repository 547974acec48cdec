/*
 * Holds the id, title and url of a search article and copies them onto a ProductDto. ToProductDto
 * creates a new dto, while UpdateProductDto fills an existing one, marks it partial, sets its
 * entity to product and looks up a source caption.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using System;
namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    public class ArticleReference
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public override string ToString()
        {
            return String.Format("{0} : {1}", Id, Title);
        }
        public ProductDto ToProductDto(string objectSource)
        {
            var productDto = new ProductDto();
            UpdateProductDto(productDto, objectSource);
            return productDto;
        }
        public void UpdateProductDto(ProductDto productDto, string objectSource)
        {
            productDto.Id = Id;
            productDto.Name = Title;
            productDto.SourceApplicationDeeplink = Url;
            productDto.ObjectSource = objectSource;
            productDto.Partial = true;
            // The resource key is the object source plus a fixed suffix, e.g. "Sim" looks up
            // "Sim.HandlerSettingName".
            productDto.ObjectSourceCaption = Resources.ToString(objectSource + ".HandlerSettingName");
            productDto.RelatedEntityFqdn = EntityFqdn.Product;
        }
    }
}
