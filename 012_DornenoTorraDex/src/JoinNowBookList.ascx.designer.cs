namespace Dorneno.TorraDex
{
    public partial class JoinNowBookList
    {
        protected global::System.Web.UI.WebControls.Repeater rpBooks;
    }
}
