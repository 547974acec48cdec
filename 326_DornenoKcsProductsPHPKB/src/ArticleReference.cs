/*
 * Holds the fields that describe one PHPKB article in a listing. Identity rests on the "Id |
 * Title" text built by ToString, which both equality and hashing use.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class ArticleReference
    {
        public ArticleReference() { }

        public ArticleReference(string id)
        {
            Id = id;
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public string ArticleLink { get; set; }

        public string Abstract { get; set; }

        public string Deeplink { get; set; }

        public override string ToString()
        {
            return string.Format("{0} | {1}", Id, Title);
        }

        public override bool Equals(object obj)
        {
            // Compares string forms, so references with the same Id and Title are equal, and so is
            // any object whose string form matches, such as the plain string "7 | Intro".
            return string.Equals(ToString(), System.Convert.ToString(obj));
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
