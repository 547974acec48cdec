// Stand-in for AjaxControlToolkit, which is not served here: the extenders keep the settings the pages give them; their browser behaviour (the toolkit's scripts) is not rendered.
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>An extender of another control of the page (TargetControlID); it renders nothing itself.</summary>
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>The state the browser hands back on a postback.</summary>
        public string ClientState { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Completion list of a text box, filled by a web method (ServicePath, ServiceMethod).</summary>
    public class AutoCompleteExtender : ExtenderControlBase
    {
        public string ServicePath { get; set; }

        public string ServiceMethod { get; set; }

        public bool UseContextKey { get; set; }

        public int MinimumPrefixLength { get; set; } = 3;

        public int CompletionInterval { get; set; } = 1000;

        public bool FirstRowSelected { get; set; }

        public string DelimiterCharacters { get; set; }

        public bool ShowOnlyCurrentWordInCompletionListItem { get; set; }

        public string CompletionListCssClass { get; set; }

        public string CompletionListItemCssClass { get; set; }

        public string CompletionListHighlightedItemCssClass { get; set; }

        public string OnClientShown { get; set; }

        public string OnClientItemSelected { get; set; }
    }

    /// <summary>A panel that collapses and expands.</summary>
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public bool Collapsed { get; set; }

        public int CollapsedSize { get; set; } = -1;

        public string CollapsedText { get; set; }

        public string ExpandedText { get; set; }
    }

    /// <summary>A control that pops up beside its target.</summary>
    public class PopupControlExtender : ExtenderControlBase
    {
    }

    /// <summary>A date picker of a text box.</summary>
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; } = "d";
    }
}
