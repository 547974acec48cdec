/*
 * Turns downloaded HTML into search references and articles using HtmlAgilityPack and XPath
 * expressions, some of which the helper fills in after construction. ParseSearchResults finds the
 * result list, reads one link from each list item and derives an Id from its href. ParseArticle
 * picks the content container, removes its title and the configured unwanted nodes, and then
 * splits the rest into ArticleSection objects. IsDummyIdFeatureEnabled switches the container
 * lookup, the Id rule and the section splitting between two strategies. Parsing changes the loaded
 * document, so the title and unwanted nodes must be removed before sections are extracted, or
 * their markup ends up in section content.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using log4net;
using Dorneno.Kcs.Core.Global;
using System.Text;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    public class SimSearchParser
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SimSearchParser));

        /// <summary>
        /// Title given to sections that ParseSections builds without an explicit title, and to the
        /// single section created when no section XPath is set.
        /// </summary>
        private const string GenericTitle = "Algemeen";

        /// <summary>
        /// Element Ids whose sections are flagged IsInternal. The owner fills this list through the
        /// getter, since there is no setter.
        /// </summary>
        private List<string> _internalContentElementIds = new List<string>();

        public List<string> InternalContentElementIds { get { return _internalContentElementIds; } }

        /// <summary>
        /// Each XPath in this list is applied to the article container by RemoveUnwantedNodes
        /// before sections are built.
        /// </summary>
        private List<string> _nodesToRemoveXPathExpressions = new List<string>();

        public List<string> NodesToRemoveXPathExpressions
        {
            get { return _nodesToRemoveXPathExpressions; }
            set { _nodesToRemoveXPathExpressions = value; }
        }

        public string MainContentContainerXPath { get; set; }

        public string MainContentStartXPath { get; set; }

        public string MainContentEndXPath { get; set; }

        public string MainTitleXPath { get; set; }

        public string SectionsContentXPath { get; set; }

        public string SectionsTitleXPath { get; set; }

        public bool IsDummyIdFeatureEnabled { get; set; }

        public SimSearchParser(string mainContentContainerXPath, string mainContentStartXPath, string mainContentEndXPath, string mainTitleXPath)
        {
            MainContentContainerXPath = mainContentContainerXPath;
            MainContentStartXPath = mainContentStartXPath;
            MainContentEndXPath = mainContentEndXPath;
            MainTitleXPath = mainTitleXPath;
        }

        /// <summary>
        /// Returns an empty list and logs an error when no result container is found, which
        /// includes empty HTML. Descendants also yields nested li elements, so every li with a
        /// qualifying link produces its own reference.
        /// </summary>
        public List<ArticleReference> ParseSearchResults(string searchResultsContent)
        {
            List<ArticleReference> articleRefs = new List<ArticleReference>();

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(searchResultsContent);

            HtmlNode ulResultsNode = GetSearchContainerNode(doc);

            if (ulResultsNode != null)
            {
                var articleSummaryNodes = ulResultsNode.Descendants("li");
                foreach (var articleSummaryNode in articleSummaryNodes)
                {
                    ArticleReference articleRef = ParseArticleReference(articleSummaryNode);
                    if (articleRef != null)
                    {
                        articleRefs.Add(articleRef);
                    }
                }
            }
            else
            {
                _logger.Error("Could not parse searchresults, ul element with class 'searchresults' was not found");
            }

            return articleRefs;
        }

        private HtmlNode GetSearchContainerNode(HtmlDocument doc)
        {
            if (IsDummyIdFeatureEnabled)
            {
                // In dummy mode this picks the first ul whose previous sibling node has a class
                // containing "SearchDetailsContainer"; otherwise it picks the first ul whose own
                // class contains "searchresults". Both class tests are substring matches.
                return doc.DocumentNode.Descendants("ul").FirstOrDefault(e => e.PreviousSibling != null && e.PreviousSibling.Attributes.Contains("class") && e.PreviousSibling.Attributes["class"].Value.Contains("SearchDetailsContainer"));
            }
            return doc.DocumentNode.Descendants("ul").FirstOrDefault(e => e.Attributes.Contains("class") && e.Attributes["class"].Value.Contains("searchresults"));

        }

        /// <summary>
        /// Uses the first a element anywhere inside the item. Returns null when there is no link or
        /// href, when no Id can be derived, or when the link text ends with ".pdf", compared
        /// case-sensitively.
        /// </summary>
        private ArticleReference ParseArticleReference(HtmlNode resultLiElement)
        {
            ArticleReference articleRef = new ArticleReference();
            var refLink = resultLiElement.Descendants("a").FirstOrDefault();
            if (refLink == null || refLink.Attributes["href"] == null)
                return null;
            articleRef.Title = refLink.InnerText;
            articleRef.Url = refLink.Attributes["href"].Value;
            articleRef.Id = GetArticleIdFromHref(articleRef.Url);
            if (string.IsNullOrEmpty(articleRef.Id) || articleRef.Title.EndsWith(".pdf"))
            {
                return null;
            }
            return articleRef;
        }

        /// <summary>
        /// In default mode this takes the text after the last '_' and passes it to ExtractDigits.
        /// In dummy mode it takes the second-to-last '/' segment: "/a/b/4711/" splits into "", "a",
        /// "b", "4711", "" and yields "4711", while "/a/b/4711" yields "b". An href without '/'
        /// gives null.
        /// </summary>
        public string GetArticleIdFromHref(string href)
        {
            if (!IsDummyIdFeatureEnabled)
                return href.Split('_').Last().ExtractDigits();

            string[] hrefParts = href.Split('/');
            if (hrefParts.Length < 2)
                return null;
            return hrefParts[hrefParts.Length - 2];
        }

        public Article ParseArticle(string html)
        {
            Article art = new Article();
            // Removes the literal text class="pdf" from the raw HTML before loading, so those
            // elements lose that class value.
            html = Regex.Replace(html, @"class=""pdf""", "");
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);

            // If the container is missing, the Article is returned with nothing set on it here.
            HtmlNode articleNode = doc.DocumentNode.SelectSingleNode(MainContentContainerXPath);
            if (articleNode != null)
            {
                HtmlNode titleNode = articleNode.SelectSingleNode(MainTitleXPath);
                if (titleNode != null)
                {
                    art.Title = titleNode.InnerText;
                    // Removed so that the title does not reappear in any section's content.
                    titleNode.Remove();
                }

                // Runs before section parsing, so removed nodes are left out of every section and
                // can no longer act as start or end nodes.
                RemoveUnwantedNodes(articleNode);

                if (!IsDummyIdFeatureEnabled)
                {
                    ParseSections(art, articleNode);
                }
                else
                {
                    ParseSectionsByDummyId(art, articleNode);
                }
            }
            else
            {
                _logger.Error("Could not parse content: article container element was not found");
            }

            return art;
        }

        /// <summary>
        /// Devides the article content (which has already been parsed for the main content region: defined by MainContentXPath) into a set of sections.
        /// Each section: defined by overall section XPath, must have a title: defined by section title XPath.
        /// Content that is contained in the article, but not (within a) section: is placed in a section with a standard title.
        /// </summary>
        private void ParseSections(Article article, HtmlNode articleElement)
        {
            // Without a section XPath, the whole container, including its own tag, becomes a
            // single section.
            if (string.IsNullOrEmpty(SectionsContentXPath))
            {
                article.Sections.Add(new ArticleSection(GenericTitle, articleElement.OuterHtml));
                return;
            }

            HtmlNode mainContentStartNode = articleElement.SelectSingleNode(MainContentStartXPath);
            HtmlNode mainContentEndNode = articleElement.SelectSingleNode(MainContentEndXPath);

            // This is only logged. With a null start the prolog is empty, and with a null end the
            // last section continues until the walk in ExtractContentBetweenNodes runs out of
            // siblings.
            if ((mainContentStartNode == null) || (mainContentEndNode == null))
            {
                _logger.Error("Content could not be found in html based on MainContentStartXPath and MainContentEndXPath");
            }

            HtmlNodeCollection sectionNodeRefs = articleElement.SelectNodes(SectionsContentXPath);

            if ((sectionNodeRefs != null) && sectionNodeRefs.Count > 0)
            {
                _logger.DebugFormat("Found {0} sections", sectionNodeRefs.Count);
                // Content from the main start node up to the first section node is placed at the
                // front of the first section's content.
                var articleProlog = ExtractContentBetweenNodes(mainContentStartNode, sectionNodeRefs.First());
                for (int sectionIndex = 0; sectionIndex < sectionNodeRefs.Count(); sectionIndex++)
                {
                    ArticleSection articleSection = new ArticleSection(GenericTitle);
                    article.Sections.Add(articleSection);
                    if (sectionIndex == 0)
                        articleSection.Content = articleProlog;

                    // Each section runs from its own node to the next section node, and the last
                    // one runs to the main end node. With nodes S0, S1 and S2 the ranges are
                    // S0..S1, S1..S2 and S2..main end.
                    HtmlNode sectionStart = sectionNodeRefs[sectionIndex];
                    HtmlNode sectionEnd = mainContentEndNode;
                    if (sectionIndex < sectionNodeRefs.Count() - 1)
                    {
                        sectionEnd = sectionNodeRefs[sectionIndex + 1];
                    }

                    //The section title is supposed to be inside a separate element inside the section start element.
                    HtmlNode titleNode = sectionStart.SelectSingleNode(SectionsTitleXPath);
                    if (titleNode != null)
                    {
                        articleSection.Title = titleNode.InnerText;

                        //If the title is inside the section start Node, extraction of following Content should start with title's next sibling to prevent the title being included in the content.
                        if (sectionStart == titleNode)
                        {
                            // The next sibling may be null, and then extraction for this section
                            // yields empty content.
                            sectionStart = titleNode.NextSibling;
                        }

                        // Removing a title nested inside the start node also drops it from that
                        // node's OuterHtml before extraction.
                        titleNode.Remove();
                    }
                    articleSection.Content += ExtractContentBetweenNodes(sectionStart, sectionEnd);
                    // IsInternal is checked on the start node, which may have moved to the title's
                    // sibling; a null start is never internal.
                    articleSection.IsInternal = sectionStart != null && InternalContentElementIds.Contains(sectionStart.Id);
                }
            }
            else //no explicit sections found, put the whole content between mainContentStart and MainContentEnd in 1 Standard-titled section.
            {
                _logger.DebugFormat("XPath expression for sections did not return any result, returning general content between start/end nodes.");
                ArticleSection articleSection = new ArticleSection(GenericTitle);
                article.Sections.Add(articleSection);
                // With no section matches, one generic section covers everything from the main
                // start to the main end.
                articleSection.Content += ExtractContentBetweenNodes(mainContentStartNode, mainContentEndNode);
            }
        }

        /// <summary>
        /// Treats each '|'-separated part of SectionsContentXPath as a separate expression and
        /// appends sections expression by expression, then in document order within each. No prolog
        /// is collected, and sections with empty content are dropped.
        /// </summary>
        private void ParseSectionsByDummyId(Article article, HtmlNode articleElement)
        {
            if (string.IsNullOrEmpty(SectionsContentXPath))
            {
                article.Sections.Add(new ArticleSection(GenericTitle, articleElement.OuterHtml));
                return;
            }

            string[] sections = SectionsContentXPath.Split('|');
            foreach (var section in sections)
            {
                HtmlNodeCollection sectionNodeRefs = articleElement.SelectNodes(section);


                if ((sectionNodeRefs != null) && sectionNodeRefs.Count > 0)
                {
                    _logger.DebugFormat("Found {0} sections", sectionNodeRefs.Count);
                    for (int sectionIndex = 0; sectionIndex < sectionNodeRefs.Count; sectionIndex++)
                    {
                        ArticleSection articleSection = new ArticleSection();

                        HtmlNode sectionStart = sectionNodeRefs[sectionIndex];
                        // The last node of each expression ends at its parent's next sibling
                        // rather than at a main end node.
                        HtmlNode sectionEnd = sectionIndex == (sectionNodeRefs.Count - 1) ? null : sectionNodeRefs[sectionIndex + 1];
                        if (sectionEnd == null)
                            sectionEnd = sectionStart.ParentNode.NextSibling;

                        // When the end lies inside the start node, no title is taken. Extraction
                        // then stops immediately, the content stays empty and the section is
                        // dropped.
                        if (!sectionStart.DescendantNodesAndSelf().Contains(sectionEnd))
                        {
                            HtmlNode titleContainer = sectionStart;
                            // For a start node whose class contains "Documents", the title is
                            // looked up in the MainContentEndXPath node instead. That lookup may
                            // return null, and then no title is taken.
                            if (sectionStart.Attributes != null && sectionStart.Attributes.Count > 0 && sectionStart.Attributes["class"] != null && sectionStart.Attributes["class"].Value.Contains("Documents"))
                            {
                                titleContainer = articleElement.SelectSingleNode(MainContentEndXPath);
                            }

                            if (titleContainer != null)
                            {
                                HtmlNode titleNode = titleContainer.SelectSingleNode(SectionsTitleXPath);

                                if (titleNode != null)
                                {
                                    // Titles whose parent is an li are left in place, so they
                                    // remain part of the content and no title is assigned here.
                                    if (titleNode.ParentNode == null || titleNode.ParentNode.Name != "li")
                                    {
                                        articleSection.Title = titleNode.InnerText;
                                        titleNode.Remove();
                                    }
                                }
                            }
                        }

                        articleSection.Content += ExtractContentBetweenNodes(sectionStart, sectionEnd);
                        // Membership is tested on the original start node's Id; the start node
                        // never moves in this method.
                        articleSection.IsInternal = InternalContentElementIds.Contains(sectionStart.Id);

                        if (!String.IsNullOrEmpty(articleSection.Content))
                        {
                            article.Sections.Add(articleSection);
                        }
                    }
                }
            }
        }

        private void RemoveUnwantedNodes(HtmlNode sectionNode)
        {
            foreach (var xPathExpression in _nodesToRemoveXPathExpressions)
            {
                RemoveUnwantedNodes(sectionNode, xPathExpression);
            }
        }

        /// <summary>
        /// SelectNodes returns null when nothing matches, which is treated as nothing to remove.
        /// </summary>
        private void RemoveUnwantedNodes(HtmlNode sectionNode, string nodeToRemoveXPathExpression)
        {
            HtmlNodeCollection nodesToRemoveRefs = sectionNode.SelectNodes(nodeToRemoveXPathExpression);

            if (nodesToRemoveRefs == null)
                return;

            foreach (HtmlNode node in nodesToRemoveRefs)
            {
                node.Remove();
            }
        }

        /// <summary>
        /// Extract Content between startNode and endNode. At most 1 level removed from hierarchy of startNode and endNode, may miss content that is at the end of startNode.
        /// </summary>
        private static string ExtractContentBetweenNodes(HtmlNode startNode, HtmlNode endNode)
        {
            HtmlNode currentNode = startNode;
            StringBuilder htmlContentBuilder = new StringBuilder();

            // Stops at the end node, at a node that contains it, or at null. After the last
            // sibling it climbs one level to the parent's next sibling, and if that is null the
            // walk ends. For example, start <p>A</p>, its sibling <p>B</p> and end <h2> give
            // "<p>A</p><p>B</p>".
            while ((currentNode != null) && (currentNode != endNode) && !currentNode.DescendantNodesAndSelf().Contains(endNode))
            {
                htmlContentBuilder.Append(currentNode.OuterHtml);
                if (currentNode.NextSibling != null)
                {
                    currentNode = currentNode.NextSibling;
                }
                else
                {
                    currentNode = currentNode.ParentNode != null ? currentNode.ParentNode.NextSibling : null;
                }
            }
            return htmlContentBuilder.ToString();
        }

        /// <summary>
        /// Matches are copied into a list before any removal, so the document is not changed while
        /// it is being enumerated. Returns the concatenated OuterHtml of the removed nodes in
        /// document order.
        /// </summary>
        private static string RemoveNodes(HtmlNode node, Func<HtmlNode, bool> predicate)
        {
            var removeFromSectionRefs = node.DescendantNodesAndSelf().Where(n => predicate.Invoke(n)).ToList();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var removeFromSectionRef in removeFromSectionRefs)
            {
                stringBuilder.Append(removeFromSectionRef.OuterHtml);
                removeFromSectionRef.Remove();
            }
            return stringBuilder.ToString();
        }
    }
}
