/*
 * Searches a remote site by downloading HTML pages through a lazily created web client and turning
 * them into ProductDto objects with a SimSearchParser that is configured from HandlerSettings. The
 * constructor copies XPath and list settings into the parser. The search methods then put the
 * query into the configured URLs, download each page through GetHtmlInfo, parse the result list
 * and remove duplicates by Id. Detail lookups either download a known deeplink or search by Id
 * first and then download the matched article page. Download failures are logged and become empty
 * HTML, so callers see empty results instead of exceptions.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Products.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    public class SimSearchHelper : IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SimSearchHelper));
        /// <summary>
        /// Created on the first access of WebClient and disposed in Dispose; it stays null if no
        /// request was ever made.
        /// </summary>
        private IWebClient _webClient;

        public IWebClient WebClient
        {
            get
            {
                if (_webClient == null)
                {
                    _webClient = new AllHandlers.KcsWebClient();
                    _webClient.AddWebHeaderCollectionPart("");
                }
                return _webClient;
            }
        }

        private HandlerSettings _settings;
        private string _objectSource;

        private SimSearchParser _parser;

        public SimSearchHelper(HandlerSettings settings, string objectSource)
        {
            _settings = settings;
            // The parser receives the main XPaths through its constructor. The list settings are
            // appended afterwards because the parser exposes them as lists it has already created.
            _parser = new SimSearchParser(settings.MainContentContainerXPath, settings.MainContentStartXPath, settings.MainContentEndXPath,
                settings.MainTitleXPath);
            splitAndAddItems(_parser.InternalContentElementIds, _settings.InternalTabsName);
            splitAndAddItems(_parser.NodesToRemoveXPathExpressions, _settings.NodesToRemoveXPathExpressions);
            _parser.SectionsContentXPath = _settings.SectionsContentXPath;
            _parser.SectionsTitleXPath = _settings.SectionsTitleXPath;
            _parser.IsDummyIdFeatureEnabled = _settings.IsDummyIdFeatureEnabled;
            _objectSource = objectSource;
        }

        /// <summary>
        /// Appends each '|'-separated part of setting to list, so "tabA|tabB" adds two entries and
        /// "a||b" adds an empty string between them. A null or empty setting leaves the list
        /// unchanged.
        /// </summary>
        private void splitAndAddItems(List<string> list, string setting)
        {
            if (string.IsNullOrEmpty(setting)) return;
            var settingValues = setting.Split('|');
            list.AddRange(settingValues);
        }

        /// <summary>
        /// Fetches the first results page and, only if that page yields a product, one more page
        /// from NextOpenSearchUrl. That URL is used as it stands apart from the query substitution.
        /// Duplicate Ids are then collapsed, keeping the first occurrence in order of appearance,
        /// so Ids 5, 7, 5 become 5, 7.
        /// </summary>
        public List<ProductDto> SearchProductByQuery(string query)
        {
            var productList = new List<ProductDto>();

            //search first page
            searchAndAddProducts(productList, query, _settings.OpenSearchUrl);

            //Paginate, if any results
            if (productList.Count > 0)
            {
                searchAndAddProducts(productList, query, _settings.NextOpenSearchUrl);

                productList = productList
                    .GroupBy(x => x.Id)
                    .Select(y => y.First())
                    .ToList();
            }
            return productList;
        }

        /// <summary>
        /// Keeps requesting pages until one yields no products, with {page} set to 2, 3, 4 and so
        /// on. The loop ends when a page parses to zero references, including a failed
        /// download, which gives empty HTML, or when a page adds no new Ids.
        /// </summary>
        public List<ProductDto> SearchProductByQueryWithDummyId(string query)
        {
            var productList = new List<ProductDto>();

            // Search first page
            bool hasMoreProducts = searchAndAddProducts(productList, query, _settings.OpenSearchUrl);

            // Paginate through additional pages, if any results
            int pageNumber = 1;
            while (hasMoreProducts)
            {
                // The first pass of the loop requests page 2 because pageNumber starts at 1.
                var urlWithPage = _settings.NextOpenSearchUrl.Replace("{page}", (pageNumber + 1).ToString());
                // Counts the distinct Ids known before this page, to compare after duplicates are
                // removed. For example, 10 known Ids plus a page with the same 10 leaves the count
                // at 10 and ends the loop.
                int knownIdCount = productList.Select(x => x.Id).Distinct().Count();

                hasMoreProducts = searchAndAddProducts(productList, query, urlWithPage);

                productList = productList
                    .GroupBy(x => x.Id)
                    .Select(y => y.First())
                    .ToList();

                if (productList.Count == knownIdCount)
                    hasMoreProducts = false;

                pageNumber++;
            }
            return productList;
        }

        /// <summary>
        /// Serializes message with XmlSerializer for its runtime type and writes the XML at debug
        /// level. Any failure, including a null message or a type XmlSerializer cannot handle, is
        /// logged as an error instead of being thrown.
        /// </summary>
        public static void LogMessage(object message)
        {
            try
            {
                var xmlSerializer = new XmlSerializer(message.GetType());
                var stringBuilder = new StringBuilder();

                using (var stringWriter = new StringWriter(stringBuilder))
                {
                    xmlSerializer.Serialize(stringWriter, message);
                }
                _logger.DebugFormat("Xml for {0} : {1}{2}", message.GetType().Name, Environment.NewLine, stringBuilder);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Returns true when this page produced at least one reference. The query is inserted into
        /// the URL encoded.
        /// </summary>
        private bool searchAndAddProducts(List<ProductDto> productList, string query, string searchUrl)
        {
            bool moreProductsFound = false;
            // A null query becomes empty, and a query "a b" is inserted as "a%20b".
            var urlOfKcsSearch = searchUrl.Replace("%q%", Uri.EscapeDataString(query ?? string.Empty));

            _logger.DebugFormat("URL of SimSearch: {0}", urlOfKcsSearch);
            var resultInfo = GetHtmlInfo(urlOfKcsSearch);
            // Empty HTML from a failed download parses to an empty list, so this method returns
            // false.
            var articleRefs = _parser.ParseSearchResults(resultInfo);
            _logger.DebugFormat("Parsed {0} product links on page", articleRefs.Count);
            var handlerProducts = articleRefs.Select(r => r.ToProductDto(_objectSource));

            if (handlerProducts.Any())
            {
                productList.AddRange(handlerProducts);
                moreProductsFound = true;
            }

            return moreProductsFound;
        }

        /// <summary>
        /// Returns a new empty ProductDto for a null partial or an empty Id. Otherwise the detail
        /// comes from the deeplink page if there is one, or else from a search on the Id. In both
        /// cases Name is taken from the partial, and the result is marked non-partial and tagged
        /// with this helper's source and its resource caption.
        /// </summary>
        public ProductDto FillProductDetailFromPartial(ProductDto partialDto)
        {
            ProductDto productDto = new ProductDto();
            if (partialDto == null || string.IsNullOrEmpty(partialDto.Id)) return productDto;

            productDto = partialDto;

            _logger.DebugFormat("FillProductDetailFromPartial URL of product detail: {0}", _settings.OpenSearchUrl);
            if (!string.IsNullOrEmpty(partialDto.SourceApplicationDeeplink))
            {
                productDto = GetProductFromUrl(partialDto.SourceApplicationDeeplink);
                // The Id has to be copied from the partial because downloadArticle(string) sets no
                // Id on the parsed article.
                productDto.Id = partialDto.Id; //URL search on number instead of full URL.
            }
            else
            {
                productDto = GetProductFromId(partialDto.Id);
            }


            productDto.Name = partialDto.Name;
            productDto.Partial = false;
            productDto.ObjectSource = _objectSource;
            productDto.ObjectSourceCaption = Dorneno.Kcs.Core.Resources.Resources.ToString(_objectSource + ".HandlerSettingName");
            ProductUtility.OverridePrefillEFormUrlFromCache(productDto);
            return productDto;
        }

        /// <summary>
        /// Returns null for a null or empty productId; otherwise it returns the product found by
        /// search, flagged as partial. A lookup that finds nothing still gives a non-null, empty
        /// ProductDto.
        /// </summary>
        public ProductDto RelatedSearchProduct(string productId)
        {
            ProductDto productDto = null;
            if (!string.IsNullOrEmpty(productId))
            {
                productDto = GetProductFromId(productId);
                productDto.Partial = true;
            }
            return productDto;
        }

        public ProductDto GetProductFromUrl(string url)
        {
            _logger.DebugFormat("Downloading product from url : {0}", url);
            return downloadArticle(url).ToProductDto(_settings.BaseUrl, _objectSource);
        }

        /// <summary>
        /// A null productId gives an empty ProductDto, and so does an id with no exact match in the
        /// search results.
        /// </summary>
        public ProductDto GetProductFromId(string productId)
        {
            var productDto = new ProductDto();
            if (productId == null) return productDto;

            var article = findAndDownloadArticle(productId, _settings.OpenSearchUrl);
            if (article != null)
                productDto = article.ToProductDto(_settings.BaseUrl, _objectSource);
            return productDto;
        }

        private Article findAndDownloadArticle(string id, string searchUrl)
        {
            Article article = null;
            var articleReference = findArticle(id, searchUrl);
            if (articleReference != null)
            {
                article = downloadArticle(articleReference);
            }
            return article;
        }

        /// <summary>
        /// Copies Id and Url from the search reference onto the parsed article, since ParseArticle
        /// fills in only the title and sections.
        /// </summary>
        private Article downloadArticle(ArticleReference articleReference)
        {
            Article article = downloadArticle(articleReference.Url);
            article.Id = articleReference.Id;
            article.Url = articleReference.Url;
            return article;
        }

        private Article downloadArticle(string url)
        {
            var resultInfo = GetHtmlInfo(url);
            return _parser.ParseArticle(resultInfo);
        }

        private ArticleReference findArticle(string id, string searchUrl)
        {
            // The id is inserted into the URL without escaping. Only a result whose parsed Id
            // equals id exactly is accepted, and the first such result wins.
            var resultInfo = GetHtmlInfo(Convert.ToString(searchUrl).Replace("%q%", id));
            return _parser.ParseSearchResults(resultInfo).FirstOrDefault(a => a.Id == id);
        }

        private string getSearchResults(string url, string query)
        {
            return GetHtmlInfo(Convert.ToString(url).Replace("%q%", query));
        }

        public string DecodeHTML(string inputHtml)
        {
            // Decodes an HTML-encoded string and returns the decoded string.
            return WebUtility.HtmlDecode(inputHtml);
        }

        public static string StripHTML(string input)
        {
            // The non-greedy pattern removes each tag separately, so "<b>x</b> y" gives "x y" and
            // text between tags is kept.
            return Regex.Replace(input, "<.*?>", String.Empty);
        }

        /// <summary>
        /// Returns an empty string for a null or empty url and for any download exception, which is
        /// logged. Callers rely on that empty string parsing to no results.
        /// </summary>
        private string GetHtmlInfo(string url)
        {
            string resultInfo = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(url))
                {
                    IgnoreCertification();
                    resultInfo = WebClient.DownloadString(url);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            return resultInfo;
        }

        public void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            // Adds TLS 1.1 and 1.2 to the process-wide ServicePointManager protocol set with a
            // bitwise OR, so protocols that are already enabled stay enabled. It runs before every
            // download, and repeating it changes nothing more.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        public void Dispose()
        {
            // Only a client that was created through WebClient is disposed.
            _webClient?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
