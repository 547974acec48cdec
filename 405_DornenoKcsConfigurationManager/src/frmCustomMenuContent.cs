using Dorneno.Kcs.Configuration.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The custom context menu contents (CustomContextMenuContent table).
    /// </summary>
    public class frmCustomMenuContent : EntityListForm<CustomContextMenuContent>
    {
        public frmCustomMenuContent()
            : base("Custom Menu", "select c from Dorneno.Kcs.Configuration.Entities.CustomContextMenuContent c order by c.StringId",
                   "StringId", "EntityId", "ViewType", "ActForSelected")
        {
        }
    }
}
