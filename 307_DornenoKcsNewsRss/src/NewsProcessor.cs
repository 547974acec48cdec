using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using log4net;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>
    /// Fetches one configured feed per call and returns only the items whose title contains the
    /// first search value, ignoring case. Any failure is logged, and the items gathered so far are
    /// returned, usually none.
    /// </summary>
    public sealed class NewsProcessor
    {
        /// <summary>
        /// Target url the application will call to get the news.
        /// </summary>
        private NewsSetting newsSetting;

        /// <summary>
        /// Include the searchcriteria for search the news in rss.
        /// </summary>
        private SearchNewsRequest requestMessage;

        /// <summary>
        /// Logger of the news procesor.
        /// </summary>
        private ILog logger;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NewsProcessor"/> class.
        /// </summary>
        /// <param name="message">The searchnews request message.</param>
        /// <param name="newsSettingValue">Includes the url of the target webservice where the news is fetched.</param>
        /// <param name="logger">Logger for write logs in console,file,database.</param>
        public NewsProcessor(SearchNewsRequest message, NewsSetting newsSettingValue, ILog logger)
        {
            // Values are stored without checks. A null message or setting surfaces in SearchNews,
            // where it is logged and an empty list is returned.
            this.newsSetting = newsSettingValue;
            this.requestMessage = message;
            this.logger = logger;
        }

        /// <summary>
        /// Search news on target xml file.
        /// </summary>
        /// <returns>List of news items which match in <see cref="SearchNewsRequest"/>.</returns>
        public List<ItemDto> SearchNews()
        {
            List<ItemDto> itemArray = new List<ItemDto>();
            try
            {              
                // An empty query matches every item, because every string contains the empty
                // string. A missing or empty first value therefore returns the whole feed.
                string query = this.ParseQuery(this.requestMessage.SearchDto);
                int displayOrder = 0;
                WebRequest request = WebRequest.Create(this.newsSetting.Url);
                request.Method = "GET";
                request.Timeout = 60 * 1000; // 1 minute.   
                System.Xml.Linq.XDocument xDoc = new System.Xml.Linq.XDocument();
                using (WebResponse response = request.GetResponse())
                using (System.IO.Stream responseStream = response.GetResponseStream())
                {
                    xDoc = System.Xml.Linq.XDocument.Load(responseStream);
                }
                List<System.Xml.Linq.XElement> items = null;
                // Matches "item" elements at any depth, but only those without an XML namespace.
                // Title and query are both upper-cased invariantly, so "Storm" finds "STORMY
                // night".
                items = xDoc.Descendants("item").Where(x =>
                {
                    // An item without a title becomes empty, so it matches only the empty query.
                    string title = (string)x.Element("title") ?? string.Empty;
                    title = title.ToUpperInvariant();
                    return title.Contains(query);
                }).ToList();
                if (items != null && items.Count() > 0)
                {
                    foreach (System.Xml.Linq.XElement node in items)
                    {
                        // Only matching items are counted, starting at 1, in feed order. The third
                        // match gets 3 even if it is the tenth item in the feed.
                        displayOrder++;
                        ItemDto dto = this.GetItem(node);
                        dto.ObjectSource = newsSetting.SourceName;
                        dto.ObjectSourceCaption = newsSetting.SourceName;
                        dto.BackgroundColor = this.newsSetting.ColorCode;
                        dto.DisplayOrder = displayOrder;
                        itemArray.Add(dto);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return itemArray;
        }

        /// <summary>
        /// Parses the <see cref="SearchDto"/> for no-database search criteria.
        /// </summary>
        /// <param name="searchDto">The <see cref="SearchDto"/> to be parsed.</param>
        /// <returns>The parsed query as array.</returns>
        private string ParseQuery(SearchDto searchDto)
        {
            string query = string.Empty;
            // Only the first criterion is used; any further criteria are ignored.
            if (searchDto is not null && searchDto.StringCriteriaList is not null && searchDto.StringCriteriaList.Any() && !string.IsNullOrEmpty(searchDto.StringCriteriaList[0].Value))
            {
                // the free serch expects a string
                // currently it's just the first value in the string
                // convert search criteria to uppercase
                query = searchDto.StringCriteriaList[0].Value.ToUpperInvariant();
            }

            return query;
        }

        /// <summary>
        /// Reads a news item XML node and converts it to a news item DTO.
        /// </summary>
        /// <param name="itemNode">A news item to be convert.</param>
        /// <returns>A news item dto.</returns>
        private ItemDto GetItem(System.Xml.Linq.XElement itemNode)
        {
            if (itemNode == null)
            {
                throw new ArgumentNullException("itemNode", "itemNode cannot be null");
            }

            ItemDto item = new ItemDto();
            if (itemNode.Element("title") != null)
            {
                item.Title = itemNode.Element("title").Value;
            }

            // Relative links are accepted too. A link that fails the check leaves Link unset
            // rather than failing the item.
            if (itemNode.Element("link") != null && Uri.IsWellFormedUriString(itemNode.Element("link").Value, UriKind.RelativeOrAbsolute))
            {
                item.Link = itemNode.Element("link").Value;
            }

            if (itemNode.Element("description") != null)
            {
                item.Description = this.ParseDescription(itemNode.Element("description").Value);
            }

            if (itemNode.Element("comments") != null)
            {
                item.Comments = itemNode.Element("comments").Value;
            }

            if (itemNode.Element("author") != null)
            {
                item.Author = itemNode.Element("author").Value;
            }

            if (itemNode.Element("guid") != null)
            {
                item.Guid = itemNode.Element("guid").Value;
            }

            if (itemNode.Element("category") != null)
            {
                item.Category = itemNode.Element("category").Value;
            }

            if (itemNode.Element("pubDate") != null)
            {
                item.PublishDate = this.GetDate(itemNode.Element("pubDate").Value);
            }           
            return item;
        }

        /// <summary>
        /// Parses with the current culture's rules. Unparsable text becomes DateTime.MinValue
        /// instead of an error.
        /// </summary>
        private DateTime GetDate(string rssDate)
        {            
            DateTime date;
            try
            {
                if (DateTime.TryParse(rssDate, out date))
                {
                    return date;
                }

                return DateTime.MinValue;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                date = DateTime.MinValue;
            }

            return date;
        }

        /// <summary>
        /// Strips tabs and line feeds without inserting spaces, so "end.\n\tNext" becomes
        /// "end.Next". Carriage returns are kept, and null or empty input gives an empty string.
        /// </summary>
        private string ParseDescription(string inputText)
        {
            string description = "";
            if (!string.IsNullOrEmpty(inputText))
            {
                description = inputText;
                description = description.Replace("\n\t", "");
                description = description.Replace("\n", "");
                description = description.Replace("\t", "");
            }

            return description;
        }
    }
}
