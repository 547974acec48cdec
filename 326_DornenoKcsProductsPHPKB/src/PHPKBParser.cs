/*
 * Turns the HTML returned by the knowledge base into ArticleReference and Article objects using
 * HtmlAgilityPack. GetArticleReferencesFromSearchResult scans a live-search response's list items
 * for linked entries that have an id and a title. GetArticleContentsFromPage pulls the body and
 * title out of an article page. Each public entry point catches and logs any exception from its
 * private parser. It then returns an empty list or null respectively, so parse exceptions do not
 * reach callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using System.Web;
using log4net;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class PHPKBParser
    {
        #region Data memebers
        /// <summary>
        /// Static and shared by all instances; each constructor assigns it again.
        /// </summary>
        private static ILog _logger;
        #endregion

        #region Constructor
        public PHPKBParser()
        {
            _logger = LogManager.GetLogger(typeof(PHPKBParser));
        }
        #endregion

        #region Exposed method
        public List<ArticleReference> GetArticleReferencesFromSearchResult(string searchResult)
        {
            // Starts empty so a failed parse still returns a non-null list.
            List<ArticleReference> result = new List<ArticleReference>();
            try
            {
                result = parseArticleReferences(searchResult);
            }
            catch (Exception e)
            {
                _logger.Error("Error parsing searchresults. Details: {0}", e);
            }
            return result;
        }
        #endregion

        #region Private method
        private List<ArticleReference> parseArticleReferences(string html)
        {
            List<ArticleReference> resultList = new List<ArticleReference>();
            HtmlDocument htmlDoc = new HtmlDocument();

            htmlDoc.LoadHtml(html);

            // Descendants walks the whole tree, so nested li elements are examined as well as
            // top-level ones.
            IEnumerable<HtmlNode> liNodeList = htmlDoc.DocumentNode.Descendants("li");

            foreach (HtmlNode liNode in liNodeList)
            {
                ArticleReference reference = new ArticleReference();

                // The XPath a is relative, so only an anchor that is a direct child of the li
                // counts.
                if (liNode.SelectSingleNode("a") != null)
                {
                    // An anchor without href reads as an empty link, which yields no id and is
                    // skipped below.
                    string deeplink = liNode.SelectSingleNode("a").GetAttributeValue("href", string.Empty);
                    // Example: href article.php?id=42 splits into article.php and id=42, and the
                    // last piece yields id 42. An href with no question mark keeps the whole
                    // string, which has no id key, so the item is dropped.
                    string[] segments = deeplink.Split('?');
                    string querySegment = segments.Last();

                    reference.Id = GetQueryStringValue(querySegment, "id");
                    reference.Deeplink = deeplink;

                    HtmlNode spanNode = liNode.Descendants("span").FirstOrDefault();

                    // An entry is kept only when it has an id and a span; the title comes from the
                    // first span anywhere below the li, not only a direct child.
                    if (!string.IsNullOrEmpty(reference.Id) && spanNode != null)
                    {
                        reference.Title = spanNode.InnerText;

                        resultList.Add(reference);
                    }
                }
            }

            return resultList;
        }

        public string GetQueryStringValue(string queryString, string parameterName)
        {
            // The NameValueCollection indexer returns null for a missing key and joins repeated
            // keys with commas, so id=1&id=2 gives 1,2.
            var httpParserObj = HttpUtility.ParseQueryString(queryString);
            return httpParserObj[parameterName];
        }

        public Article GetArticleContentsFromPage(string page)
        {
            Article result = null;
            try
            {
                result = parseArticleContents(page);
            }
            catch (Exception e)
            {
                _logger.Error("Error parsing article from page. Details: {0}", e);
            }
            return result;
        }

        private Article parseArticleContents(string html)
        {
            // Returned even when the page has no articleContent div, in which case Body and Title
            // stay unset.
            Article result = new Article();
            HtmlDocument htmlDoc = new HtmlDocument();

            htmlDoc.LoadHtml(html);

            var contentDoc = htmlDoc.DocumentNode.Descendants("div").Where(e => e.Id == "articleContent").FirstOrDefault();
            if(contentDoc != null)
            {
                result.Body = contentDoc.OuterHtml;

                // The class attribute must equal article-title exactly, so a div with extra
                // classes is not matched. Without this div Title stays unset, while a title div
                // lacking the itemprop span gives an empty Title.
                var artDoc = contentDoc.Descendants("div").FirstOrDefault(e => e.GetAttributeValue("class", string.Empty).Equals("article-title"));
                if (artDoc != null)
                {
                    var titleDoc = artDoc.Descendants("span").FirstOrDefault(e => e.GetAttributeValue("itemprop", string.Empty).Equals("name"));
                    result.Title = titleDoc != null ? titleDoc.InnerText : string.Empty;
                }
            }

            return result;
        }
        #endregion
    }
}
