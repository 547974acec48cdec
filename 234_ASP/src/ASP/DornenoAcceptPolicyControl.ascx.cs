/*
 * Builds and renders a policy acceptance panel made of two labels and an accept button.
 * FrameworkInitialize creates the children and adds them in a fixed order, then installs
 * RenderControls as the render delegate. That delegate reaches the children by position (0 terms
 * label, 1 privacy label, 2 button), so the add order and the indices must stay in step. Each
 * label sits above an iframe loaded from a URL property of the base class. The button's Click goes
 * to the base class handler btnAcceptPolicy_Click.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.SydaFen;
using Dorneno.TorraDex;

namespace ASP
{
  public class DornenoAcceptPolicyControl : Dorneno.TorraDex.DornenoAcceptPolicyControl
  {
    public DornenoAcceptPolicyControl()
    {
      AppRelativeVirtualPath = "~/DornenoAcceptPolicyControl.ascx";
    }

    /// <summary>
    /// Hides the base Profile with a typed cast of Context.Profile; the cast throws
    /// InvalidCastException if the profile is of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;
    protected new global_asax ApplicationInstance => (global_asax)Context.ApplicationInstance;

    /// <summary>
    /// The base initialization runs first, and the child tree is built before later lifecycle
    /// stages that expect the children to exist.
    /// </summary>
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      BuildControlTree();
    }

    /// <summary>
    /// The activator local is always null, so every call takes the new T() branch; T therefore
    /// needs a public parameterless constructor.
    /// </summary>
    private static T CreateControl<T>() where T : Control, new()
    {
      IServiceProvider activator = ((System.IServiceProvider)null);
      return activator != null ? (T)activator.GetService(typeof(T)) : new T();
    }

    /// <summary>
    /// The skin is applied first, so the CssClass, ID and Width set afterwards override any skin
    /// values for those properties.
    /// </summary>
    private Label CreatePolicyLabel(string id)
    {
      Label label = CreateControl<Label>();
      label.ApplyStyleSheetSkin(Page);
      label.CssClass = "AcceptPolicyLabel";
      label.ID = id;
      label.Width = Unit.Percentage(100);
      return label;
    }

    private void BuildControlTree()
    {
      lblTermsConditions = CreatePolicyLabel("lblTermsConditions");
      AddParsedSubObject(lblTermsConditions);

      lblPrivacyStatement = CreatePolicyLabel("lblPrivacyStatement");
      AddParsedSubObject(lblPrivacyStatement);

      btnAcceptPolicy = CreateControl<Button>();
      btnAcceptPolicy.ApplyStyleSheetSkin(Page);
      btnAcceptPolicy.ID = "btnAcceptPolicy";
      btnAcceptPolicy.CssClass = "button green";
      // The handler is attached when the tree is built, so a postback from this button raises it
      // during event processing.
      btnAcceptPolicy.Click += btnAcceptPolicy_Click;
      AddParsedSubObject(btnAcceptPolicy);

      // Installs RenderControls in place of default child rendering; from here on, children appear
      // only where that method calls RenderControl.
      SetRenderMethodDelegate(RenderControls);
    }

    /// <summary>
    /// Writes one table row holding the label, a line break and an iframe; url and height fill the
    /// {0} and {1} placeholders of the format string.
    /// </summary>
    private static void RenderPolicyRow(HtmlTextWriter writer, Control label, string url, int height)
    {
      writer.WriteLine("  <tr>");
      writer.WriteLine("    <td>");
      writer.WriteLine("      <p>");
      writer.Write("        ");
      label.RenderControl(writer);
      writer.WriteLine("<br />");
      writer.WriteLine("        <iframe src=\"{0}\" height=\"{1}\" width=\"100%\" style=\"overflow: auto; padding-left: 20px; padding-right: 20px;\"></iframe>", url, height);
      writer.WriteLine("      </p>");
      writer.WriteLine("    </td>");
      writer.WriteLine("  </tr>");
    }

    private void RenderControls(HtmlTextWriter writer, Control container)
    {
      writer.Write("\r\n\r\n\r\n\r\n\r\n");
      writer.WriteLine("<table style=\"width: 100%;\" id=\"divMain\">");
      // The rows use iframe heights of 250 and 450 pixels, for the terms and privacy documents
      // respectively.
      RenderPolicyRow(writer, container.Controls[0], TermAndConditionsUrl, 250);
      RenderPolicyRow(writer, container.Controls[1], PrivacyStatementUrl, 450);
      writer.WriteLine("  <tr>");
      writer.WriteLine("    <td align=\"left\">");
      writer.WriteLine("      <div class=\"right\">");
      writer.Write("        ");
      // Index 2 is the accept button, placed right-aligned below both policy rows.
      container.Controls[2].RenderControl(writer);
      writer.WriteLine();
      writer.WriteLine("      </div>");
      writer.WriteLine("    </td>");
      writer.WriteLine("  </tr>");
      writer.WriteLine("</table>");
      writer.Write("\r\n\r\n");
    }
  }
}
