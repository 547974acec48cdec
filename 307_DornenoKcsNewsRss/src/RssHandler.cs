/*
 * Downloads an RSS document from one URL and turns it into a list of news item DTOs, each carrying
 * the parsed channel data. GetNews drives the work: it fetches and loads the XML, builds one
 * ChannelDto through GetChannel and GetImage, then maps each rss/channel/item element through
 * GetItem and GetEnclosure. Dates pass through GetDate, which falls back to DateTime.MinValue for
 * text it cannot parse. Any exception raised while fetching or converting is logged, and the items
 * added before it are returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.News.Dtos;
using log4net;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>
    /// Keeps only the feed URL and the logger, so every GetNews call downloads and parses the feed
    /// again with nothing cached between calls.
    /// </summary>
    internal class RssHandler
    {
        /// <summary>
        /// Passed to WebRequest.Create on each GetNews call without checks here, so a null or
        /// malformed address only fails inside GetNews, where it is logged.
        /// </summary>
        private string url;

        /// <summary>
        /// Logger implementation
        /// </summary>
        private ILog logger;
        /// <summary>
        /// News url
        /// </summary>
        public RssHandler(string url,ILog logger)
        {
            this.url = url;
            this.logger = logger;
        }
        /// <summary>
        /// Get news from rss file
        /// </summary>
        public List<ItemDto> GetNews()
        {
            // Created before the try block so the method still returns a list, possibly empty,
            // when the download or parsing fails.
            List<ItemDto> itemArray = new List<ItemDto>();
            try {                
                WebRequest request = WebRequest.Create(this.url);
                request.Method = "GET";
                request.Timeout = 60 * 1000; // 1 minute.   
                XmlDocument doc = new XmlDocument();
                // Response and stream are disposed as soon as Load returns, because the whole
                // document is in memory by then and the connection is no longer needed.
                using (WebResponse response = request.GetResponse())
                using (System.IO.Stream stream = response.GetResponseStream())
                {
                    doc.Load(stream);
                }
                // The channel is parsed once and the same ChannelDto instance is attached to every
                // item. If the root is not rss with a channel child, GetChannel throws, the catch
                // logs it and no items are returned. These XPath names match only elements without
                // a namespace.
                ChannelDto channel = this.GetChannel(doc.SelectSingleNode("rss/channel"));
                // Gives items 1-based positions in document order: the first item gets 1, the
                // third gets 3.
                int displayOrder = 0;
                XmlNodeList items = doc.SelectNodes("rss/channel/item");

                if (items != null && items.Count > 0)
                {
                    foreach (XmlNode xitem in items)
                    {
                        displayOrder++;
                        ItemDto dtoValue = this.GetItem(xitem);
                        dtoValue.Channel = channel;
                        // Every item from this handler gets the same source text, the namespace of
                        // this class, Dorneno.Kcs.News.Rss.
                        dtoValue.ObjectSource = this.GetType().Namespace;
                        dtoValue.DisplayOrder = displayOrder;
                        itemArray.Add(dtoValue);
                    }
                }
            }
            catch (Exception ex) 
            {
                // Network errors, timeouts, malformed XML and conversion errors all land here; the
                // error is logged and the items already added are still returned.
                logger.Error(ex);            
            }

            return itemArray;
        }
        /// <summary>
        /// Get Enclosure
        /// </summary>
        private static EnclosureDto GetEnclosure(XmlNode enclosureNode)
        {
            if (enclosureNode == null)
            {
                throw new ArgumentNullException("enclosureNode", "enclosureNode cannot be null");
            }

            EnclosureDto encl = new EnclosureDto();
            // The leading @ selects attributes of the enclosure element, so url, length and type
            // are read from attributes, not child elements.
            XmlNode urlNode = enclosureNode.SelectSingleNode("@url");
            XmlNode lengthNode = enclosureNode.SelectSingleNode("@length");
            XmlNode typeNode = enclosureNode.SelectSingleNode("@type");
            if (urlNode != null)
            {
                encl.Url = urlNode.Value;
            }

            if (lengthNode != null)
            {
                // Prefixing "0" lets an empty length convert to zero instead of throwing: ""
                // becomes "0" and gives 0, while "2048" becomes "02048" and gives 2048.
                // Non-numeric text still throws FormatException.
                encl.Length = System.Convert.ToInt64("0" + lengthNode.Value, CultureInfo.InvariantCulture);
            }

            if (typeNode != null)
            {
                encl.Type = typeNode.Value;
            }

            return encl;
        }
        /// <summary>
        /// Get Item
        /// </summary>
        private ItemDto GetItem(XmlNode itemNode)
        {
            if (itemNode == null)
            {
                throw new ArgumentNullException("itemNode", "itemNode cannot be null");
            }

            ItemDto item = new ItemDto();
            // Each child is looked up once by name; a missing element gives null and leaves the
            // matching DTO property unset.
            XmlNode titleNode = itemNode.SelectSingleNode("title");
            XmlNode linkNode = itemNode.SelectSingleNode("link");
            XmlNode descriptionNode = itemNode.SelectSingleNode("description");
            XmlNode authorNode = itemNode.SelectSingleNode("author");
            XmlNode categoryNode = itemNode.SelectSingleNode("category");
            XmlNode commentsNode = itemNode.SelectSingleNode("comments");
            XmlNode guidNode = itemNode.SelectSingleNode("guid");
            XmlNode pubDateNode = itemNode.SelectSingleNode("pubDate");
            if (titleNode != null)
            {
                // InnerText joins the text of all descendants, so CDATA content and any nested
                // markup come back as plain text.
                item.Title = titleNode.InnerText;
            }

            // A link that is not a well-formed relative or absolute URI string is dropped, not
            // stored.
            if (linkNode != null && Uri.IsWellFormedUriString(linkNode.InnerText, UriKind.RelativeOrAbsolute))
            {
                item.Link = linkNode.InnerText;
            }

            if (descriptionNode != null)
            {
                item.Description = descriptionNode.InnerText;
            }

            if (commentsNode != null)
            {
                item.Comments = commentsNode.InnerText;
            }

            if (authorNode != null)
            {
                item.Author = authorNode.InnerText;
            }

            if (guidNode != null)
            {
                item.Guid = guidNode.InnerText;
            }

            if (categoryNode != null)
            {
                item.Category = categoryNode.InnerText;
            }

            if (pubDateNode != null)
            {
                // An unparsable pubDate is stored as DateTime.MinValue instead of failing the
                // item.
                item.PublishDate = this.GetDate(pubDateNode.InnerText);
            }

            if (titleNode != null)
            {
                item.Title = titleNode.InnerText;
            }

            // An item may hold several enclosure elements; each is converted and appended in
            // document order. An exception from GetEnclosure stops the whole item loop in GetNews.
            foreach (XmlNode xmlNodeValue in itemNode.SelectNodes("enclosure"))
            {
                item.Enclosures.Add(GetEnclosure(xmlNodeValue));
            }

            return item;
        }
        /// <summary>
        /// Get channel
        /// </summary>
        private ChannelDto GetChannel(XmlNode channelNode)
        {
            if (channelNode == null)
            {
                throw new ArgumentNullException("channelNode", "channelNode cannot be null");
            }

            // Every channel field is optional: only elements present in the feed set a property,
            // the rest keep the DTO defaults.
            ChannelDto channel = new ChannelDto();
            XmlNode copyrightNode = channelNode.SelectSingleNode("copyright");
            XmlNode categoryNode = channelNode.SelectSingleNode("category");
            XmlNode descriptionNode = channelNode.SelectSingleNode("description");
            XmlNode generatorNode = channelNode.SelectSingleNode("generator");
            XmlNode imageNode = channelNode.SelectSingleNode("image");
            XmlNode languageNode = channelNode.SelectSingleNode("language");
            XmlNode lastBuildDateNode = channelNode.SelectSingleNode("lastBuildDate");
            XmlNode linkNode = channelNode.SelectSingleNode("link");
            XmlNode managingEditorNode = channelNode.SelectSingleNode("managingEditor");
            XmlNode pubDateNode = channelNode.SelectSingleNode("pubDate");
            XmlNode titleNode = channelNode.SelectSingleNode("title");
            XmlNode ttlNode = channelNode.SelectSingleNode("ttl");
            XmlNode webMasterNode = channelNode.SelectSingleNode("webMaster");
            if (copyrightNode != null)
            {
                channel.Copyright = copyrightNode.InnerText;
            }

            if (categoryNode != null)
            {
                channel.Category = categoryNode.InnerText;
            }

            if (descriptionNode != null)
            {
                channel.Description = descriptionNode.InnerText;
            }

            if (generatorNode != null)
            {
                channel.Generator = generatorNode.InnerText;
            }

            if (imageNode != null)
            {
                // The image element has its own children, so it is mapped to a separate DTO by
                // GetImage.
                channel.Image = this.GetImage(imageNode);
            }

            if (languageNode != null)
            {
                channel.Language = languageNode.InnerText;
            }

            if (lastBuildDateNode != null)
            {
                // Both lastBuildDate and pubDate use GetDate, so unparsable text becomes
                // DateTime.MinValue.
                channel.LastBuildDate = this.GetDate(lastBuildDateNode.InnerText);
            }

            if (linkNode != null && Uri.IsWellFormedUriString(linkNode.InnerText, UriKind.RelativeOrAbsolute))
            {
                channel.Link = linkNode.InnerText;
            }

            if (managingEditorNode != null)
            {
                channel.ManagingEditor = managingEditorNode.InnerText;
            }

            if (pubDateNode != null)
            {
                channel.PublishDate = this.GetDate(pubDateNode.InnerText);
            }

            if (titleNode != null)
            {
                channel.Title = titleNode.InnerText;
            }

            if (ttlNode != null)
            {
                // Same "0" prefix as the enclosure length: an empty ttl gives 0 and "60" becomes
                // "060", giving 60.
                channel.Ttl = System.Convert.ToInt32("0" + ttlNode.InnerText, CultureInfo.InvariantCulture);
            }

            if (webMasterNode != null)
            {
                channel.Webmaster = webMasterNode.InnerText;
            }

            return channel;
        }
        /// <summary>
        /// Get image
        /// </summary>
        private ImageDto GetImage(XmlNode imageNode)
        {
            if (imageNode == null)
            {
                throw new ArgumentNullException("imageNode", "imageNode cannot be null");
            }

            ImageDto image = new ImageDto();
            XmlNode descriptionNode = imageNode.SelectSingleNode("description");
            XmlNode heightNode = imageNode.SelectSingleNode("height");
            XmlNode widthNode = imageNode.SelectSingleNode("width");
            XmlNode linkNode = imageNode.SelectSingleNode("link");
            XmlNode titleNode = imageNode.SelectSingleNode("title");
            XmlNode urlNode = imageNode.SelectSingleNode("url");
            if (descriptionNode != null)
            {
                image.Description = descriptionNode.InnerText;
            }

            if (heightNode != null)
            {
                // Height and width are converted without the "0" prefix, so an empty or
                // non-numeric value throws FormatException; it leaves GetChannel and GetNews
                // returns no items.
                image.Height = System.Convert.ToInt32(heightNode.InnerText, CultureInfo.InvariantCulture);
            }

            if (widthNode != null)
            {
                image.Width = System.Convert.ToInt32(widthNode.InnerText, CultureInfo.InvariantCulture);
            }

            // The image link follows the same rule as item links: kept only when it is a
            // well-formed URI string.
            if (linkNode != null && Uri.IsWellFormedUriString(linkNode.InnerText, UriKind.RelativeOrAbsolute))
            {
                image.Link = linkNode.InnerText;
            }

            if (titleNode != null)
            {
                image.Title = titleNode.InnerText;
            }

            if (urlNode != null)
            {
                image.Url = urlNode.InnerText;
            }

            return image;
        }

        private DateTime GetDate(string rssDate)
        {            
            DateTime date;
            try
            {
                // No culture is passed, so TryParse uses the current culture and the same feed
                // text can parse differently under other regional settings; a failed parse returns
                // DateTime.MinValue.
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
    }
}
