/*
 * Builds a control whose only child is an HTML label element with class editformfielddesc, added
 * during framework initialization. No render delegate is set, so the default child rendering
 * outputs it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.SydaFen;
using Dorneno.TorraDex.EditFormControls;

namespace EditFormControls
{
  public class EditFormFieldDescription : Dorneno.TorraDex.EditFormControls.EditFormFieldDescription
  {
    public EditFormFieldDescription()
    {
      AppRelativeVirtualPath = "~/EditFormFieldDescription.ascx";
    }

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;
    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildControlTree();
    }

    private void BuildControlTree()
    {
      // HtmlGenericControl with the tag name label renders a plain label element, with the class
      // set through its raw attributes.
      lblDesc = new HtmlGenericControl("label");
      lblDesc.Attributes["class"] = "editformfielddesc";
      lblDesc.ID = "lblDesc";
      AddParsedSubObject(lblDesc);
    }
  }
}
