// The HTML parser that the HTML templates (OGaltaNiaHtmlTemplate) use and the first commit declares nowhere:
// a document of nodes, elements and attributes, handing the parsing and writing on to the served HtmlAgilityPack.
using System;
using System.Collections;
using System.Collections.Generic;
using Hap = HtmlAgilityPack;

namespace Dorneno.Html
{
	public partial class HtmlDocument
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

		private readonly List<Hap.HtmlNode> m_lFound;

		internal HtmlNodeCollection(Hap.HtmlNode parent)
		{
			m_Parent = parent;
		}

		private HtmlNodeCollection(List<Hap.HtmlNode> found)
		{
			m_lFound = found;
		}

		private IList<Hap.HtmlNode> Items { get { return m_lFound ?? (IList<Hap.HtmlNode>)m_Parent.ChildNodes; } }

		public int Count { get { return Items.Count; } }

		public HtmlNode this[int i] { get { return HtmlNode.Wrap(Items[i]); } }

		public IEnumerator<HtmlNode> GetEnumerator()
		{
			foreach (Hap.HtmlNode node in new List<Hap.HtmlNode>(Items))
				yield return HtmlNode.Wrap(node);
		}

		/// <summary>The elements of that name (any case) among these nodes and, when bRecursive, below them.</summary>
		public HtmlNodeCollection FindByName(string sName, bool bRecursive)
		{
			List<Hap.HtmlNode> found = new List<Hap.HtmlNode>();
			foreach (Hap.HtmlNode node in Items)
				foreach (Hap.HtmlNode n in bRecursive ? node.DescendantsAndSelf() : new[] { node })
					if (n.NodeType == Hap.HtmlNodeType.Element && String.Compare(n.Name, sName, StringComparison.OrdinalIgnoreCase) == 0)
						found.Add(n);
			return new HtmlNodeCollection(found);
		}

		/// <summary>Removes the script elements and the script attributes (on...) among and below these nodes; true when
		/// there were any.</summary>
		public bool RemoveScript()
		{
			bool bFound = false;
			foreach (Hap.HtmlNode node in new List<Hap.HtmlNode>(Items))
				foreach (Hap.HtmlNode n in new List<Hap.HtmlNode>(node.DescendantsAndSelf()))
				{
					if (n.NodeType != Hap.HtmlNodeType.Element) continue;
					if (String.Compare(n.Name, "script", StringComparison.OrdinalIgnoreCase) == 0)
					{
						n.Remove();
						bFound = true;
						continue;
					}
					foreach (Hap.HtmlAttribute a in new List<Hap.HtmlAttribute>(n.Attributes))
						if (a.Name.StartsWith("on", StringComparison.OrdinalIgnoreCase))
						{
							a.Remove();
							bFound = true;
						}
				}
			return bFound;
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
