// The admin menu (frmAdmin) opens these screens, which are not in the first commit. Each is an
// empty window that says so, so that the menu and the other screens build and run.
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Base of the screens that are missing from this build: a window with a note.
    /// </summary>
    public class MissingScreen : Form
    {
        public MissingScreen(string title)
        {
            Text = title;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = title + " is not part of this build." });
        }
    }

    public class frmApplicationCategory : MissingScreen
    {
        public frmApplicationCategory() : base("ApplicationCategory")
        {
        }
    }

    public class frmApplicationSettings : MissingScreen
    {
        public frmApplicationSettings() : base("ApplicationSettings")
        {
        }
    }

    public class frmCultureString : MissingScreen
    {
        public frmCultureString() : base("CultureString")
        {
        }
    }

    public class frmCustomMenuContent : MissingScreen
    {
        public frmCustomMenuContent() : base("CustomMenuContent")
        {
        }
    }

    public class frmDBMergetTool : MissingScreen
    {
        public frmDBMergetTool() : base("DBMergetTool")
        {
        }
    }

    public class frmDataMigrationToRportTool : MissingScreen
    {
        public frmDataMigrationToRportTool() : base("DataMigrationToRportTool")
        {
        }
    }

    public class frmDepartmentIdCorrectionTool : MissingScreen
    {
        public frmDepartmentIdCorrectionTool() : base("DepartmentIdCorrectionTool")
        {
        }
    }

    public class frmDuplicateFinderTool : MissingScreen
    {
        public frmDuplicateFinderTool() : base("DuplicateFinderTool")
        {
        }
    }

    public class frmHandlerSettings : MissingScreen
    {
        public frmHandlerSettings() : base("HandlerSettings")
        {
        }
    }

    public class frmImportExportEmployee : MissingScreen
    {
        public frmImportExportEmployee() : base("ImportExportEmployee")
        {
        }
    }

    public class frmLicense : MissingScreen
    {
        public frmLicense() : base("License")
        {
        }
    }

    public class frmReport : MissingScreen
    {
        public frmReport() : base("Report")
        {
        }
    }

    public class frmSettingsComparer : MissingScreen
    {
        public frmSettingsComparer() : base("SettingsComparer")
        {
        }
    }

    public class frmUser : MissingScreen
    {
        public frmUser() : base("User")
        {
        }
    }

    public class frmXsltParser : MissingScreen
    {
        public frmXsltParser() : base("XsltParser")
        {
        }
    }

}

namespace Dorneno.Kcs.Configuration.Manager.UI.Tools
{
    public class frmFacebookTool : MissingScreen
    {
        public frmFacebookTool() : base("FacebookTool")
        {
        }
    }
}
