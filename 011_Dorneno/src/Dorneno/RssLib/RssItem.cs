/*
 * Holds the values of one RSS feed item: title, description, link, publish date, category, geo
 * location, GUID and enclosure details. All members are plain get/set properties over private
 * fields, with no validation or formatting. The constructor seeds the GUID from the item key, and
 * every other value is filled in afterwards through the setters.
 */
namespace Dorneno.RssLib
{
    public class RssItem
    {
        private string m_sTitle;
        private string m_sDescription;
        private string m_sLink;
        /// <summary>
        /// The geo location, enclosure URL, MIME type and duration start as empty strings, while
        /// title, description, link, publish date and category start as null until set.
        /// </summary>
        private string m_sGeoLocation = string.Empty;
        private string m_sEnclosureUrl = string.Empty;
        private string m_sEnclosureMimeType = string.Empty;
        /// <summary>
        /// The enclosure length starts at 1 rather than 0, whereas width and height start at 0.
        /// </summary>
        private long m_lEnclosureLength = 1;
        private int m_iEnclosureWidth;
        private int m_iEnclosureHeight;
        private string m_sEnclosureDuration = string.Empty;
        private string _pubDate;
        private string _guid;
        private string m_sCategory;

        public string Category
        {
            get { return m_sCategory; }
            set { m_sCategory = value; }
        }

        /// <summary>
        /// Only sItemKey is used, and it becomes the initial GUID; the GUID setter can replace it
        /// later.
        /// </summary>
        public RssItem(string sItemKey, string linkFormat, string guidFormat)
        {
            _guid = sItemKey;
        }
       
        public string Title
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }
        public string Link
        {
            get { return m_sLink; }
            set { m_sLink = value; }
        }
        public string PubDate
        {
            get { return _pubDate; }
            set{ _pubDate = value;}
        }
        public string GeoLocation
        {
            get { return m_sGeoLocation; }
            set { m_sGeoLocation = value; }
        }
        public string EnclosureUrl
        {
            get { return m_sEnclosureUrl; }
            set { m_sEnclosureUrl = value; }
        }
        public string EnclosureMimeType
        {
            get { return m_sEnclosureMimeType; }
            set { m_sEnclosureMimeType = value; }
        }
        public long EnclosureLength
        {
            get { return m_lEnclosureLength; }
            set { m_lEnclosureLength = value; }
        }
        public int EnclosureWidth
        {
            get { return m_iEnclosureWidth; }
            set { m_iEnclosureWidth = value; }
        }
        public int EnclosureHeight
        {
            get { return m_iEnclosureHeight; }
            set { m_iEnclosureHeight = value; }
        }
        public string EnclosureDuration
        {
            get { return m_sEnclosureDuration; }
            set { m_sEnclosureDuration = value; }
        }
        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }
}
