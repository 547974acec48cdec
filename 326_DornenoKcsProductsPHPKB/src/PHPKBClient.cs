/*
 * Fetches search results and article pages over HTTP from the configured knowledge base and hands
 * the raw HTML to PHPKBParser. Search formats the query into the live-search URL and returns the
 * parsed references. GetArticleById downloads the article page, parses it and stamps the requested
 * id on the result. Both go through Download, which reads BaseUrl, Username and Password from
 * HandlerSettings on each call.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class PHPKBClient : IDisposable
    {
        #region Data members
        /// <summary>
        /// Static, so all instances share it; each constructor assigns it again.
        /// </summary>
        private static ILog _logger;
        private PHPKBParser _parser;

        /// <summary>
        /// {0} takes BaseUrl and {1} the keywords; for the query printer the URL ends with
        /// /include/ajax-hub.php?ajax=true&amp;usefor=livesearch&amp;keywords=printer.
        /// </summary>
        private const string SearchUrlFormat = "{0}/include/ajax-hub.php?ajax=true&usefor=livesearch&keywords={1}";
        /// <summary>
        /// For id 42 this gives BaseUrl followed by /article.php?id=42.
        /// </summary>
        private const string ArticleUrlFormat = "{0}/article.php?id={1}";
        #endregion

        #region Constructor
        public PHPKBClient()
        {
            _logger = LogManager.GetLogger(typeof(PHPKBClient));
            _parser = new PHPKBParser();
        }
        #endregion

        #region Exposed method

        public List<ArticleReference> Search(string query)
        {
            _logger.Debug(string.Format("Searching product by QUERY: {0}", query));
            string searchResult = getRawSearchResults(query);
            _logger.Debug(string.Format("Searched result: {0}", searchResult));
            List<ArticleReference> productList = _parser.GetArticleReferencesFromSearchResult(searchResult);

            return productList;
        }

        private string getRawSearchResults(string query)
        {
            string searchUrl = string.Format(SearchUrlFormat, HandlerSettings.BaseUrl, query);

            return Download(searchUrl);
        }

        public Article GetArticleById(string id)
        {
            Article article = null;

            _logger.Debug(string.Format("Searching product by ID: {0}", id));
            string searchResult = downloadArticle(id);
            _logger.Debug(string.Format("Searched result: {0}", searchResult));
            article = _parser.GetArticleContentsFromPage(searchResult);
            _logger.Debug(string.Format("Parsed result: {0}", article.Body));
            // The parsed page does not supply the id, so the requested one is set here;
            // PHPKBHelper builds the product Id from it.
            article.Id = id;

            return article;
        }

        private string downloadArticle(string id)
        {
            string downloadUrl = string.Format(ArticleUrlFormat, HandlerSettings.BaseUrl, id);

            return Download(downloadUrl);
        }

        private string Download(string url)
        {
            // A new web client is created for each request. Credentials are attached only when
            // both Username and Password are non-empty; otherwise the request goes out without
            // network authentication.
            KcsWebClient client = new KcsWebClient();
            if (!string.IsNullOrEmpty(HandlerSettings.Username) && !string.IsNullOrEmpty(HandlerSettings.Password))
            {
                client.NetworkAuthentication(HandlerSettings.Username, HandlerSettings.Password);
            }

            return client.DownloadString(url);
        }
        #endregion

        /// <summary>
        /// Holds nothing to release; it lets handlers create the client in a using block.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
