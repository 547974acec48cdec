using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Quill.NET
{
    public enum EditorStyle
    {
        NotSet, HtmlEditor, Memo, DecisionMaking,
        // other names: the page's full HTML editor; the decision-making chapter editor with its own save
        Full = HtmlEditor, FullToolbarWithCustomSaveButton = DecisionMaking,
        // the editor test page's (234, Quill.aspx) serif editor, shown as the page's full HTML editor
        SerifFont = HtmlEditor
    }

    public enum ToolbarLocation
    { 
        NotSet, top, bottom
    }

    public class QuillControlDesigner : ControlDesigner
    {
        public QuillControlDesigner() : base() {  }
        public override string GetDesignTimeHtml()
        {
            QuillControl ctl = (QuillControl)this.Component;
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "<table width=\"{0}\" height=\"{1}\" bgcolor=\"#f5f5f5\" bordercolor=\"#c7c7c7\" cellpadding=\"0\" cellspacing=\"0\" border=\"1\"><tr><td valign=\"middle\" align=\"center\"><h3>Quill ASP.NET Control - <em>'{2}'</em></h3></td></tr></table>",
                new object[] { 
					(ctl.Width.Value == 0 || ctl.Width.IsEmpty) ? "100%" : ctl.Width.ToString(), 
                    ctl.Height, 
                    ctl.ID });
        }
    }
}
