using System.Web.UI;

namespace Dorneno.TorraDex {
  [Themeable(true)]
  public partial class DornenoScriptManager : DornenoBaseScriptManager {
  }
}
