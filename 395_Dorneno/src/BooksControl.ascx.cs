/**
 **
 ** This control is used to edit Folder/Container properties
 **
 **/

using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Xml.Schema;
using System.Security.Cryptography;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using System.Web.UI.WebControls;
using Microsoft.IdentityModel.Tokens;
using Dorneno.ADFS;

public partial class BookControl : System.Web.UI.UserControl
{
   /// <summary>
   /// Defaults to false and is set to true only by LoadStrings, when the container has the
   /// HierarchicalSubBook property.
   /// </summary>
   private bool m_bHierarchicalSubBook;

   protected void Page_Load(object sender, EventArgs e)
   {
      LoadStrings();
   }

   protected void LoadStrings()
   {
      try
      {
         // Members that are not approved get no tabs at all.
         if (!System.Web.Security.Membership.GetUser().IsApproved)
         {
            return;
         }

         string[] aTabStrings;
         string sTagType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("ITEM_TYPE"));

         // BOOK_TABS is pipe-separated, and indexes 0 to 7 feed the tabs below. If an index past
         // the end is reached, the exception is traced and the tabs already added stay.
         aTabStrings = Resources.LoadString("BOOK_TABS").Split(new char[] { '|' });

         string sItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("ITEM_KEY"));
         IGaltaNiaContainer idiContainer = null;
         if (!string.IsNullOrEmpty(sItemKey))
         {
            // The key is resolved as a CONTAINER. If the result is not an IGaltaNiaContainer, the
            // cast gives null and no tabs are built.
            idiContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, QuanoBexGlobal.Application, "CONTAINER") as IGaltaNiaContainer;
         }
         if (idiContainer != null)
         {
            this.Tab1.TabClickFunction = "MyTabClick";
            this.Tab1.SelectedIndex = 0;

            this.Tab1.AddTab(aTabStrings[0], "BookMain", "BookMain");
            this.Tab1.AddTab(aTabStrings[1], "BookOptions", "BookOptions");
            this.Tab1.AddTab(aTabStrings[2], "BookUPRights", "BookUPRights", "_USERPROFILES");
            this.Tab1.AddTab(aTabStrings[3], "BookUserRights", "BookUserRights", "_USERS");

            // The admin levels tab needs a book that is not an exclusive document book and a super
            // admin user.
            if (!idiContainer.IsExclusiveDocumentBook && QuanoBexGlobal.Application.User.IsSuperAdmin())
            {
               this.Tab1.AddTab(aTabStrings[4], "BookAdminLevels", "BookAdminLevels");
            }

            // Wrapping the type in pipes matches whole entries only. Example: "|FOLDER|DOC|"
            // contains "|FOLDER|" but not "|FOLD|". Workflow must also be enabled in the
            // configuration.
            if (QuanoBexGlobal.Application.WorkflowMainItemTypes.IndexOf("|" + sTagType + "|") > -1 && QuanoBexGlobal.Application.Config.UseWorkflow)
            {
               this.Tab1.AddTab(aTabStrings[5], "BookWorkFlow", "BookWorkFlow");
            }

            // This is a case-sensitive comparison, so only the exact value FOLDER adds the formula
            // tab.
            if (string.Compare(sTagType, "FOLDER") == 0)
            {
               this.Tab1.AddTab(aTabStrings[6], "BookFormula", "BookFormula");
            }

            if (idiContainer.IsHierarchicalBook)
            {
               this.Tab1.AddTab(aTabStrings[7], "MetaData", "MetaData");
            }

            // enable datatable design tab in Edit CO-DO's on HierarchicalSubBooks
            if (idiContainer.CheckBookProperty(Dorneno.DornenoApp.App.BookProperty.HierarchicalSubBook))
            {
               this.HierarchicalSubBook = true;
            }
         }
      }
      catch (Exception Ex)
      {
         Trace.WriteLine(Ex.ToString());
      }
   }

   public string GetToolBarImageName(string sImagePrefix)
   {
      // Example: the prefix "Small" gives "SmallContainer.png".
      return sImagePrefix + "Container.png";
   }

   // Specify if control is used with a hierachical subbook (data design tab needed)
   public bool HierarchicalSubBook
   {
      get
      {
         return m_bHierarchicalSubBook;
      }
      set
      {
         m_bHierarchicalSubBook = value;
      }
   }
}
