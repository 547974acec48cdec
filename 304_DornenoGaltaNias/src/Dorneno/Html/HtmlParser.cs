// The HTML parser that the HTML templates (OGaltaNiaHtmlTemplate) use and the first commit declares nowhere:
// a document of nodes, elements and attributes, handing the parsing and writing on to the served HtmlAgilityPack.
using System;
using System.Collections;
using System.Collections.Generic;
using Hap = HtmlAgilityPack;

namespace Dorneno.Html
{
	public class HtmlDocument
	{
		private readonly Hap.HtmlDocument m_Doc;

		private HtmlDocument(Hap.HtmlDocument doc)
		{
			m_Doc = doc;
			Nodes = new HtmlNodeCollection(doc.DocumentNode);
		}

		/// <summary>Parses the HTML text; white space is kept as it stands.</summary>
		public static HtmlDocument Create(string sHtml, bool bWantSpaces)
		{
			var doc = new Hap.HtmlDocument();
			doc.LoadHtml(sHtml ?? String.Empty);
			return new HtmlDocument(doc);
		}

		public HtmlNodeCollection Nodes { get; private set; }

		public string HTML { get { return m_Doc.DocumentNode.OuterHtml; } }
	}

	public class HtmlNode
	{
		internal HtmlNode(Hap.HtmlNode node)
		{
			Node = node;
		}

		internal Hap.HtmlNode Node { get; private set; }

		internal static HtmlNode Wrap(Hap.HtmlNode node)
		{
			return node.NodeType == Hap.HtmlNodeType.Element ? new HtmlElement(node) : new HtmlNode(node);
		}

		public bool IsElement()
		{
			return this is HtmlElement;
		}

		public bool IsImage()
		{
			return IsElement() && String.Compare(Node.Name, "img", StringComparison.OrdinalIgnoreCase) == 0;
		}

		public string HTML { get { return Node.OuterHtml; } }
	}

	public class HtmlElement : HtmlNode
	{
		internal HtmlElement(Hap.HtmlNode node) : base(node)
		{
			Attributes = new HtmlAttributeCollection(node);
			Nodes = new HtmlNodeCollection(node);
		}

		public string Name { get { return Node.Name; } }

		public HtmlAttributeCollection Attributes { get; private set; }

		public HtmlNodeCollection Nodes { get; private set; }
	}

	public class HtmlNodeCollection : IEnumerable<HtmlNode>
	{
		private readonly Hap.HtmlNode m_Parent;

		internal HtmlNodeCollection(Hap.HtmlNode parent)
		{
			m_Parent = parent;
		}

		public int Count { get { return m_Parent.ChildNodes.Count; } }

		public HtmlNode this[int i] { get { return HtmlNode.Wrap(m_Parent.ChildNodes[i]); } }

		public IEnumerator<HtmlNode> GetEnumerator()
		{
			foreach (Hap.HtmlNode node in new List<Hap.HtmlNode>(m_Parent.ChildNodes))
				yield return HtmlNode.Wrap(node);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class HtmlAttribute
	{
		private Hap.HtmlAttribute m_Attribute;
		private readonly string m_sName;
		private string m_sValue;

		public HtmlAttribute(string sName, string sValue)
		{
			m_sName = sName;
			m_sValue = sValue;
		}

		internal HtmlAttribute(Hap.HtmlAttribute attribute)
		{
			m_Attribute = attribute;
		}

		public string Name { get { return m_Attribute != null ? m_Attribute.Name : m_sName; } }

		public string Value
		{
			get { return m_Attribute != null ? m_Attribute.Value : m_sValue; }
			set { if (m_Attribute != null) m_Attribute.Value = value; else m_sValue = value; }
		}

		internal void AttachTo(Hap.HtmlNode node)
		{
			m_Attribute = node.SetAttributeValue(m_sName, m_sValue);
		}
	}

	public class HtmlAttributeCollection : IEnumerable<HtmlAttribute>
	{
		private readonly Hap.HtmlNode m_Element;

		internal HtmlAttributeCollection(Hap.HtmlNode element)
		{
			m_Element = element;
		}

		/// <summary>The attribute of that name (any case), or null.</summary>
		public HtmlAttribute this[string sName]
		{
			get
			{
				Hap.HtmlAttribute a = m_Element.Attributes[sName.ToLowerInvariant()];
				return a == null ? null : new HtmlAttribute(a);
			}
		}

		public void Add(HtmlAttribute attribute)
		{
			attribute.AttachTo(m_Element);
		}

		public IEnumerator<HtmlAttribute> GetEnumerator()
		{
			foreach (Hap.HtmlAttribute a in m_Element.Attributes)
				yield return new HtmlAttribute(a);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
