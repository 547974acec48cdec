/*
 * Builds the notes page's content for the master page: FrameworkInitialize sets page options and
 * registers BuildMainContent as the template for the MainContent placeholder. That template
 * creates a yellow notes textarea and a save button whose clicks go to btnSaveNotes_Click.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
  /// <summary>
  /// Set itemnotes
  /// </summary>
  public partial class SetNotes : System.Web.UI.Page, IRequiresSessionState
  {
    #region layout

    /// <summary>
    /// Builds the notes page inside the master page's main content
    /// </summary>
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      EnableEventValidation = false;
      EnableViewStateMac = true;
      Theme = "Dorneno";
      InitializeCulture();
      // The builder runs only when the master page instantiates MainContent, so txtNotes and
      // btnSaveNotes are null until then.
      AddContentTemplate("MainContent", new CompiledTemplateBuilder(BuildMainContent));
      ValidateRequestMode = ValidateRequestMode.Disabled;
    }

    private void BuildMainContent(Control container)
    {
      txtNotes = new HtmlTextArea();
      txtNotes.ID = "txtNotes";
      txtNotes.Attributes["style"] = "background-color: #f9f7c5; border: 1px solid black; font: 8pt Tahoma, Arial, sans-serif; width: 156px; height: 140px;";
      txtNotes.Attributes["wrap"] = "hard";
      container.Controls.Add(txtNotes);

      container.Controls.Add(new LiteralControl("\r\n  <br/>\r\n  "));

      btnSaveNotes = new Button();
      btnSaveNotes.ApplyStyleSheetSkin(this);
      btnSaveNotes.ID = "btnSaveNotes";
      // The handler is wired while the tree is built, so a postback from this button can reach
      // btnSaveNotes_Click.
      btnSaveNotes.Click += btnSaveNotes_Click;
      container.Controls.Add(btnSaveNotes);
    }

    #endregion layout
  }
}
