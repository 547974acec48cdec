// Stand-in for AjaxControlToolkit, which is not served here: the tab container renders its tabs' headers as postback links and the active tab's panel.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
	/// <summary>The tabs of a TabContainer: its child controls.</summary>
	public class TabPanelCollection : ControlCollection
	{
		public TabPanelCollection(Control owner) : base(owner)
		{
		}

		public new TabPanel this[int index]
		{
			get { return (TabPanel)base[index]; }
		}

		public override void Add(Control child)
		{
			if (!(child is TabPanel))
				throw new ArgumentException("A TabContainer holds only TabPanels.");
			base.Add(child);
		}

		public override void AddAt(int index, Control child)
		{
			if (!(child is TabPanel))
				throw new ArgumentException("A TabContainer holds only TabPanels.");
			base.AddAt(index, child);
		}
	}

	public class TabPanel : WebControl, INamingContainer
	{
		private Control m_header;

		public TabPanel() : base(HtmlTextWriterTag.Div)
		{
		}

		public ITemplate HeaderTemplate { get; set; }

		/// <summary>Name of the client function asked before another tab is made active.</summary>
		public string OnClientActiveTabChanging { get; set; }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			EnsureHeader();
		}

		private void EnsureHeader()
		{
			if (m_header == null && HeaderTemplate != null)
			{
				m_header = new PlaceHolder { ID = "header" };
				HeaderTemplate.InstantiateIn(m_header);
				Controls.AddAt(0, m_header);
			}
		}

		internal void RenderHeader(HtmlTextWriter writer)
		{
			EnsureHeader();
			if (m_header != null)
				m_header.RenderControl(writer);
			else
				writer.WriteEncodedText(ID ?? string.Empty);
		}

		protected override void RenderChildren(HtmlTextWriter writer)
		{
			foreach (Control child in Controls)
			{
				if (child != m_header)
					child.RenderControl(writer);
			}
		}
	}

	/// <summary>Tabs whose headers post back to make their tab the active one (ActiveTabChanged).</summary>
	public class TabContainer : WebControl, INamingContainer, IPostBackEventHandler
	{
		public TabContainer() : base(HtmlTextWriterTag.Div)
		{
		}

		public event EventHandler ActiveTabChanged;

		public bool AutoPostBack { get; set; }
		public string OnClientActiveTabChanged { get; set; }

		public TabPanelCollection Tabs
		{
			get { return (TabPanelCollection)Controls; }
		}

		public int ActiveTabIndex
		{
			get
			{
				int i = (int)(ViewState["ActiveTabIndex"] ?? 0);
				return i < Tabs.Count ? i : Tabs.Count - 1;
			}
			set { ViewState["ActiveTabIndex"] = value; }
		}

		public TabPanel ActiveTab
		{
			get
			{
				int i = ActiveTabIndex;
				return i >= 0 && i < Tabs.Count ? Tabs[i] : null;
			}
			set { ActiveTabIndex = Tabs.IndexOf(value); }
		}

		protected override ControlCollection CreateControlCollection()
		{
			return new TabPanelCollection(this);
		}

		/// <summary>The markup's tab panels; the white space between them is dropped.</summary>
		protected override void AddParsedSubObject(object obj)
		{
			if (!(obj is LiteralControl))
				base.AddParsedSubObject(obj);
		}

		protected virtual void OnActiveTabChanged(EventArgs e)
		{
			if (ActiveTabChanged != null)
				ActiveTabChanged(this, e);
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int i;
			if (int.TryParse(eventArgument, out i) && i >= 0 && i < Tabs.Count && i != ActiveTabIndex)
			{
				ActiveTabIndex = i;
				OnActiveTabChanged(EventArgs.Empty);
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_header");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			for (int i = 0; i < Tabs.Count; i++)
			{
				TabPanel tab = Tabs[i];
				if (!tab.Visible)
					continue;
				writer.AddAttribute(HtmlTextWriterAttribute.Class, i == ActiveTabIndex ? "ajax__tab_tab ajax__tab_active" : "ajax__tab_tab");
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.AddAttribute(HtmlTextWriterAttribute.Href, Page == null ? "#" : Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
				if (!string.IsNullOrEmpty(tab.AccessKey))
					writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, tab.AccessKey);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				tab.RenderHeader(writer);
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			TabPanel active = ActiveTab;
			if (active != null && active.Visible)
				active.RenderControl(writer);
		}
	}
}
