/*
 * Plain holder for one titled article section, its HTML content and an internal flag; the
 * constructors chain so each sets only the fields it is given.
 */
namespace Dorneno.Kcs.SupportClasses.SimSearch
{
	public class ArticleSection
	{
		public string Title { get; set; }
		public string Content { get; set; }
		public bool IsInternal { get; set; }

		public ArticleSection()
		{
		}

		public ArticleSection(string title)
		{
			Title = title;
		}

		public ArticleSection(string title, string content)
			: this(title)
		{
			Content = content;
		}
	}
}
