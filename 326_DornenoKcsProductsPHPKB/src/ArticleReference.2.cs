namespace Dorneno.Kcs.Products.PHPKB
{
    /// <summary>
    /// Identity is the "Id | Title" text, so references with the same id but different titles are
    /// unequal.
    /// </summary>
    public class ArticleReference
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Deeplink { get; set; }

        public override string ToString()
        {
            return string.Format("{0} | {1}", Id, Title);
        }

        public override bool Equals(object obj)
        {
            // Also equals any object whose ToString gives the same text, including a plain string
            // such as "5 | Title".
            return string.Equals(ToString(), System.Convert.ToString(obj));
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
