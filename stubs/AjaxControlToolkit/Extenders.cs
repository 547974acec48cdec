// Stand-in for AjaxControlToolkit, which is not served here: its extenders keep the settings the pages give them and render no client script, so the controls they extend work as plain ASP.NET controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
	/// <summary>An extender of the control named by TargetControlID (looked up in its naming container).</summary>
	public abstract class ExtenderControlBase : ExtenderControl
	{
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return (bool)(ViewState["Enabled"] ?? true); }
			set { ViewState["Enabled"] = value; }
		}

		public string BehaviorID
		{
			get { return (string)ViewState["BehaviorID"] ?? ClientID; }
			set { ViewState["BehaviorID"] = value; }
		}

		/// <summary>The state the client behaviour hands back on postback; here what the page last set.</summary>
		public string ClientState
		{
			get { return (string)ViewState["ClientState"]; }
			set { ViewState["ClientState"] = value; }
		}

		protected Control TargetControl
		{
			get
			{
				if (string.IsNullOrEmpty(TargetControlID))
					return null;
				Control container = NamingContainer ?? Page;
				return container == null ? null : container.FindControl(TargetControlID);
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// No client behaviour: the extended control renders as it is.
		}

		/// <summary>No client behaviour, so no script manager is asked to register one.</summary>
		protected override void OnPreRender(EventArgs e)
		{
		}

		protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
		{
			return new ScriptDescriptor[0];
		}

		protected override IEnumerable<ScriptReference> GetScriptReferences()
		{
			return new ScriptReference[0];
		}
	}

	public class AutoCompleteExtender : ExtenderControlBase
	{
		public string ServicePath { get; set; }
		public string ServiceMethod { get; set; }
		public string ServiceGetRelatedFieldsMethod { get; set; }
		public string ContextKey { get; set; }
		public bool UseContextKey { get; set; }
		public int MinimumPrefixLength { get; set; } = 3;
		public int CompletionInterval { get; set; } = 1000;
		public int CompletionSetCount { get; set; } = 10;
		public bool EnableCaching { get; set; } = true;
		public bool FirstRowSelected { get; set; }
		public string DelimiterCharacters { get; set; }
		public bool UseMulticharacterDelimiters { get; set; }
		public bool ShowOnlyCurrentWordInCompletionListItem { get; set; }
		public string CompletionListElementID { get; set; }
		public string SuffixControlID { get; set; }
		public string CompletionListCssClass { get; set; }
		public string CompletionListItemCssClass { get; set; }
		public string CompletionListHighlightedItemCssClass { get; set; }
		public string CompletionListHeaderItemCssClass { get; set; }
		public string OnClientShowing { get; set; }
		public string OnClientShown { get; set; }
		public string OnClientHiding { get; set; }
		public string OnClientHidden { get; set; }
		public string OnClientPopulating { get; set; }
		public string OnClientPopulated { get; set; }
		public string OnClientItemSelected { get; set; }
	}

	public enum CalendarPosition
	{
		BottomLeft,
		BottomRight,
		TopLeft,
		TopRight,
		Right,
		Left
	}

	/// <summary>Writes its selected date into the target text box (in Format) when the box is empty.</summary>
	public class CalendarExtender : ExtenderControlBase
	{
		public string Format { get; set; } = "d";
		public string PopupButtonID { get; set; }
		public CalendarPosition PopupPosition { get; set; }
		public bool Animated { get; set; } = true;

		public DateTime? SelectedDate
		{
			get { return (DateTime?)ViewState["SelectedDate"]; }
			set { ViewState["SelectedDate"] = value; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			var textBox = TargetControl as TextBox;
			if (Enabled && textBox != null && SelectedDate.HasValue && string.IsNullOrEmpty(textBox.Text))
				textBox.Text = SelectedDate.Value.ToString(Format);
		}
	}

	public enum MaskedEditType
	{
		None,
		Date,
		Number,
		Time,
		DateTime
	}

	public class MaskedEditExtender : ExtenderControlBase
	{
		public string Mask { get; set; }
		public MaskedEditType MaskType { get; set; }
		public string PromptCharacter { get; set; } = "_";
		public bool ClearMaskOnLostFocus { get; set; } = true;
	}

	/// <summary>Shows its text as the target box's placeholder.</summary>
	public class TextBoxWatermarkExtender : ExtenderControlBase
	{
		public string WatermarkText { get; set; }
		public string WatermarkCssClass { get; set; }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			var target = TargetControl as WebControl;
			if (Enabled && target != null && !string.IsNullOrEmpty(WatermarkText))
				target.Attributes["placeholder"] = WatermarkText;
		}
	}

	public enum PopupControlPopupPosition
	{
		Center,
		Top,
		Left,
		Bottom,
		Right,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public class PopupControlExtender : ExtenderControlBase
	{
		public string PopupControlID { get; set; }
		public PopupControlPopupPosition Position { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
	}

	public enum HoverMenuPopupPosition
	{
		Center,
		Top,
		Left,
		Bottom,
		Right
	}

	public class HoverMenuExtender : ExtenderControlBase
	{
		public string PopupControlID { get; set; }
		public HoverMenuPopupPosition PopupPosition { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
	}

	public enum ModalPopupRepositionMode
	{
		None,
		RepositionOnWindowResize,
		RepositionOnWindowScroll,
		RepositionOnWindowResizeAndScroll
	}

	public class ModalPopupExtender : ExtenderControlBase
	{
		public string CancelControlID { get; set; }
		public string PopupControlID { get; set; }
		public string BackgroundCssClass { get; set; }
		public ModalPopupRepositionMode RepositionMode { get; set; }
	}

	public enum CollapsiblePanelExpandDirection
	{
		Horizontal,
		Vertical
	}

	/// <summary>The panel stays shown; the text label (TextLabelID) shows CollapsedText or ExpandedText as Collapsed says.</summary>
	public class CollapsiblePanelExtender : ExtenderControlBase
	{
		public string CollapseControlID { get; set; }
		public string ExpandControlID { get; set; }
		public string TextLabelID { get; set; }
		public string CollapsedText { get; set; }
		public string ExpandedText { get; set; }
		public int CollapsedSize { get; set; } = -1;
		public CollapsiblePanelExpandDirection ExpandDirection { get; set; } = CollapsiblePanelExpandDirection.Vertical;
		public bool ScrollContents { get; set; }
		public bool SuppressPostBack { get; set; }
		public string ImageControlID { get; set; }
		public string CollapsedImage { get; set; }
		public string ExpandedImage { get; set; }

		public bool Collapsed
		{
			get { return (bool)(ViewState["Collapsed"] ?? false); }
			set { ViewState["Collapsed"] = value; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Control container = NamingContainer ?? Page;
			var label = string.IsNullOrEmpty(TextLabelID) || container == null ? null : container.FindControl(TextLabelID) as ITextControl;
			string text = Collapsed ? CollapsedText : ExpandedText;
			if (label != null && text != null)
				label.Text = text;
		}
	}

	/// <summary>The script manager of the toolkit's pages: ASP.NET's own.</summary>
	public class ToolkitScriptManager : ScriptManager
	{
	}
}
