/*
 * Converts parsed knowledge-base items into ProductDto objects for the product hub. The
 * ArticleReference overload serves search hits and fills the link and display fields. The Article
 * overload serves articles fetched by id and fills Description from the body instead. Both return
 * null for a null input and build the same composite Id, so a hit and its full article map to one
 * product identity.
 */
using Dorneno.Kcs.Products.PHPKB;
using HtmlAgilityPack;
using System.Web;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Utility;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    public static class PHPKBHelper
    {
        public static ProductDto ToProductDto(this ArticleReference article)
        {
            if (article == null)
            {
                return null;
            }
            ProductDto productDto = new ProductDto();
            var sourceLocation = HandlerSettings.SourceLocation;

            #region DB values 

            productDto.DtoType = DtoType.PRODUCT;

            // Source is this namespace's name; SearchRelatedToNativeHandler matches ObjectSource
            // against the same namespace, so the two must stay in step.
            productDto.Source = typeof(PHPKBHelper).Namespace;

            productDto.SourceLocation = sourceLocation;

            productDto.RawId = article.Id;

            // Example: with SourceLocation main and id 42 the Id is
            // FullProductName/Dorneno.Kcs.Products.PHPKB/main/42. A null SourceLocation
            // concatenates as empty, giving .../Dorneno.Kcs.Products.PHPKB//42.
            productDto.Id = EntityFqdn.FullProductName + "/" + productDto.Source + "/" + sourceLocation + "/" + article.Id;

            productDto.Title = article.Title;

            productDto.Deeplink = article.Deeplink;
                        
            #endregion DB values

            #region Non-DB values (used for display purpose)

            productDto.DisplaySource = "PHPKB";

            // The deeplink doubles as the document info shown to the user, beside the fixed link
            // caption Open.
            productDto.DisplayDocInfo = article.Deeplink;

            productDto.DisplayLink = "Open";

            productDto.ReferenceId = productDto.Id;

            productDto.ReferenceSource = productDto.Source;

            #endregion Non-DB values (used for display purpose)
            return productDto;
        }

        public static ProductDto ToProductDto(this Article article)
        {
            if (article == null)
            {
                return null;
            }

            ProductDto productDto = new ProductDto();
            var sourceLocation = HandlerSettings.SourceLocation;
            
            #region DB values 
            productDto.DtoType = DtoType.PRODUCT;

            productDto.Source = typeof(PHPKBHelper).Namespace;

            productDto.SourceLocation = sourceLocation;

            // Same composition as the ArticleReference overload; if the two differ, related
            // results and search hits carry different Ids for one article.
            productDto.Id = EntityFqdn.FullProductName + "/" + productDto.Source + "/" + sourceLocation + "/" + article.Id;

            productDto.RawId = article.Id;

            productDto.Title = article.Title;

            // Body is the outer HTML of the article content div, so Description holds markup, not
            // plain text.
            productDto.Description = article.Body;
            #endregion DB values

            #region Non-DB values (used for display purpose)

            productDto.ReferenceId = productDto.Id;

            productDto.ReferenceSource = productDto.Source;

            #endregion Non-DB values (used for display purpose)
            return productDto;
        }
    }   
}
