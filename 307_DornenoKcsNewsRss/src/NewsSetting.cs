/*
 * Holds a feed URL, a color code and a source name, all set by the constructor and still publicly
 * settable afterwards.
 */
namespace Dorneno.Kcs.News.Rss
{
    public class NewsSetting
    {
        public string Url { get; set; }
        public string ColorCode { get; set; }
        public string SourceName { get; set; }

        public NewsSetting(string url,string colorCode,string sourceName)
        {
            Url = url;
            ColorCode = colorCode;
            SourceName = sourceName;
        }
    }
}
