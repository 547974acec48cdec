// The MideTec site's (011) pages name the page's engine application by its old name.
namespace Dorneno.TorraDex
{
  public partial class DornenoBasePage
  {
    /// <summary>The page's engine application (DornenoApp, under its old name).</summary>
    public Dorneno.DornenoApp.App DecosApp
    {
      get { return DornenoApp; }
    }
  }
}
