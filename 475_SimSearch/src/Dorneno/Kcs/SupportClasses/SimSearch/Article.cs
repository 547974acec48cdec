/*
 * Builds a search article from titled sections and turns it into product data. Print renders the
 * id and title as HTML comments, then each section's heading and content. ToProductDto and
 * UpdateProductDtoDetails first fill the fields inherited from ArticleReference, then walk
 * Sections in order. For each section they add one description when it has content and at most one
 * e-form link. Before a description is stored, its relative image sources are made absolute
 * against baseUrl and its non-breaking spaces become plain spaces.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    public class Article : ArticleReference
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Article));
        /// <summary>
        /// Format for one field written as an HTML comment, e.g. ("Id", "42") gives "&lt;!-- Id :
        /// 42 --&gt;" followed by CRLF.
        /// </summary>
        private const string FieldComment = "<!-- {0} : {1} -->\r\n";
        List<ArticleSection> _sections = new List<ArticleSection>();

        public List<ArticleSection> Sections
        {
            get { return _sections; }
            set { _sections = value; }
        }

        public string Print()
        {
            var sb = new StringBuilder();
            sb.AppendFormat(FieldComment, "Id", Id);
            sb.AppendFormat(FieldComment, "Title", Title);
            foreach (var articleSection in Sections)
            {
                // The section title is written twice, in the start marker and as the visible h2
                // heading, and Content is then appended exactly as stored, without escaping.
                sb.AppendFormat("<!-- Section start : {0} !-->\r\n<h2>{0}</h2>\r\n", articleSection.Title);
                sb.AppendFormat(FieldComment, "IsInternal", articleSection.IsInternal);
                sb.Append(articleSection.Content);
                sb.Append("<!-- Section end -->\r\n");
            }
            return sb.ToString();
        }
        public ProductDto ToProductDto(string baseUrl, string objectSource)
        {
            var productDto = ToProductDto(objectSource);
            UpdateProductDtoDetails(productDto, baseUrl, objectSource);
            return productDto;
        }
        public void UpdateProductDtoDetails(ProductDto productDto, string baseUrl, string objectSource)
        {
            UpdateProductDto(productDto, objectSource);

            // Descriptions and links are appended rather than replaced, so running this twice on
            // the same dto adds every section's entries twice.
            foreach (var item in Sections)
            {
                addProductDescription(productDto, item.Content, item.Title, item.IsInternal, baseUrl);
                addEFormLinks(productDto, item.Content, baseUrl);
            }
        }
        /// <summary>
        /// Sections with empty content are skipped, so the dto gets one DescriptionDocumentDto per
        /// non-empty section, carrying that section's title and internal flag; product.Descriptions
        /// is only added to, never created here.
        /// </summary>
        private void addProductDescription(ProductDto product, string description, string title, bool isInternal, string baseUrl)
        {
            if (string.IsNullOrEmpty(description))
                return;

            var docDto = new DescriptionDocumentDto();
            var temp = ProductUtility.ConvertRelativeToAboluteImageSource(description, baseUrl);
            // The bare "&nbsp" form is replaced second, since replacing it first would leave a
            // stray ";".
            docDto.Description = temp.Replace("&nbsp;", " ").Replace("&nbsp", " ");
            docDto.Description = HtmlParser.CorrectHrefValueForEmail(docDto.Description);
            docDto.Title = title;
            docDto.IsInternal = isInternal;
            product.Descriptions.Add(docDto);
        }

        private void addEFormLinks(ProductDto productDto, string html, string baseUrl)
        {
            if (string.IsNullOrEmpty(html))
                return;

            List<LinkDto> eFormLinks = getEformLinks(html, baseUrl);
            productDto.Links.AddRange(eFormLinks);
        }
        /// <summary>
        /// Returns either an empty list or exactly one link: the first extracted link whose text
        /// contains "simeform.php" in any letter case, named "Formulier". Any exception is logged
        /// and the links collected so far are returned, so callers never see the failure.
        /// </summary>
        private static List<LinkDto> getEformLinks(string inputText, string baseUrl)
        {
            var linkDtoList = new List<LinkDto>();

            try
            {
                if (!string.IsNullOrEmpty(inputText))
                {
                    var outputLinkStringList = StringFunctions.GetLinksFromHtml(inputText);

                    if (outputLinkStringList != null && outputLinkStringList.Count > 0)
                    {
                        _logger.DebugFormat("Total {0} links found from e-form node", outputLinkStringList.Count);

                        foreach (var outputLinkString in outputLinkStringList)
                        {
                            if (!string.IsNullOrEmpty(outputLinkString) && outputLinkString.ToUpperInvariant().Contains("SIMEFORM.PHP"))
                            {
                                _logger.DebugFormat("Found correct e-form url: {0}", outputLinkString);
                                linkDtoList.Add(new LinkDto());
                                // Index 0 is the link just added, because the loop breaks right
                                // after the first match. ConvertRelativeToAboluteLink only
                                // resolves href="..." occurrences inside the string, so text
                                // without one comes back unchanged.
                                linkDtoList[0].UriText = ProductUtility.ConvertRelativeToAboluteLink(outputLinkString, baseUrl);
                                linkDtoList[0].Name = "Formulier";
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return linkDtoList;
        }

       
    }
}
