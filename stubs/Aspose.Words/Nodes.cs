// Stand-in for Aspose.Words, which is not served here: a plain in-memory tree of sections,
// paragraphs, runs and tables that the project's code builds, edits and searches; no layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Words
{
    public enum NodeType { Any, Document, Section, Body, Paragraph, Run, Table, Row, Cell, Shape }

    public abstract class Node
    {
        private DocumentBase _document;

        protected Node(DocumentBase doc)
        {
            _document = doc;
        }

        public abstract NodeType NodeType { get; }

        public CompositeNode ParentNode { get; internal set; }

        public DocumentBase Document => _document ?? this as DocumentBase;

        public void Remove()
        {
            ParentNode?.RemoveChild(this);
        }

        public Node Clone(bool isCloneChildren)
        {
            Node copy = (Node)MemberwiseClone();
            copy.ParentNode = null;
            copy.OnCloned(this, isCloneChildren);
            return copy;
        }

        internal void SetDocument(DocumentBase doc)
        {
            _document = doc;
            if (this is CompositeNode composite)
            {
                foreach (Node child in composite)
                {
                    child.SetDocument(doc);
                }
            }
        }

        internal virtual void OnCloned(Node source, bool isCloneChildren)
        {
        }

        internal abstract string GetText();
    }

    public abstract class CompositeNode : Node, IEnumerable<Node>
    {
        private List<Node> _children = new List<Node>();

        protected CompositeNode(DocumentBase doc) : base(doc)
        {
        }

        public bool HasChildNodes => _children.Count > 0;

        public Node AppendChild(Node newChild)
        {
            newChild.Remove();
            newChild.ParentNode = this;
            _children.Add(newChild);
            return newChild;
        }

        public Node InsertAfter(Node newChild, Node refChild)
        {
            newChild.Remove();
            newChild.ParentNode = this;
            _children.Insert(refChild == null ? 0 : _children.IndexOf(refChild) + 1, newChild);
            return newChild;
        }

        public void RemoveAllChildren()
        {
            foreach (Node child in _children.ToList())
            {
                child.Remove();
            }
        }

        internal void RemoveChild(Node child)
        {
            if (_children.Remove(child))
            {
                child.ParentNode = null;
            }
        }

        /// <summary>
        /// The index-th node of the type among the children, or among all descendants in document
        /// order when isDeep; null when there are fewer.
        /// </summary>
        public Node GetChild(NodeType nodeType, int index, bool isDeep)
        {
            IEnumerable<Node> nodes = isDeep ? Descendants() : _children;
            return nodes.Where(n => nodeType == NodeType.Any || n.NodeType == nodeType).ElementAtOrDefault(index);
        }

        internal IEnumerable<Node> Descendants()
        {
            foreach (Node child in _children)
            {
                yield return child;
                if (child is CompositeNode composite)
                {
                    foreach (Node descendant in composite.Descendants())
                    {
                        yield return descendant;
                    }
                }
            }
        }

        internal NodeCollection<T> ChildrenOf<T>() where T : Node
        {
            return new NodeCollection<T>(this);
        }

        internal override void OnCloned(Node source, bool isCloneChildren)
        {
            _children = new List<Node>();
            if (isCloneChildren)
            {
                foreach (Node child in (CompositeNode)source)
                {
                    AppendChild(child.Clone(true));
                }
            }
        }

        internal override string GetText()
        {
            return string.Concat(_children.Select(c => c.GetText()));
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return _children.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The children of one type of a composite node, live.
    /// </summary>
    public class NodeCollection<T> : IEnumerable<T> where T : Node
    {
        private readonly CompositeNode _parent;

        internal NodeCollection(CompositeNode parent)
        {
            _parent = parent;
        }

        public int Count => this.Count();

        public T this[int index] => this.ElementAt(index);

        public void Add(T node)
        {
            _parent.AppendChild(node);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _parent.OfType<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class DocumentBase : CompositeNode
    {
        protected DocumentBase() : base(null)
        {
        }
    }

    public class Section : CompositeNode
    {
        internal Section(DocumentBase doc) : base(doc)
        {
            AppendChild(new Body(doc));
        }

        public override NodeType NodeType => NodeType.Section;

        public Body Body => this.OfType<Body>().FirstOrDefault();

        public PageSetup PageSetup { get; private set; } = new PageSetup();

        internal override void OnCloned(Node source, bool isCloneChildren)
        {
            base.OnCloned(source, isCloneChildren);
            PageSetup = PageSetup.Copy();
        }
    }

    public class Body : CompositeNode
    {
        internal Body(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Body;
    }

    public class Paragraph : CompositeNode
    {
        internal Paragraph(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Paragraph;

        public NodeCollection<Run> Runs => ChildrenOf<Run>();

        /// <summary>
        /// True for the last paragraph of a section's body.
        /// </summary>
        public bool IsEndOfSection => ParentNode is Body body && body.Last() == this;

        internal override string GetText()
        {
            return base.GetText() + Environment.NewLine;
        }
    }

    public class Run : Node
    {
        public Run(DocumentBase doc, string text) : base(doc)
        {
            Text = text;
        }

        public override NodeType NodeType => NodeType.Run;

        public string Text { get; set; }

        internal override string GetText()
        {
            return Text ?? string.Empty;
        }
    }

    public enum ImportFormatMode { UseDestinationStyles, KeepSourceFormatting }

    public class NodeImporter
    {
        private readonly DocumentBase _destination;

        public NodeImporter(DocumentBase srcDoc, DocumentBase dstDoc, ImportFormatMode importFormatMode)
        {
            _destination = dstDoc;
        }

        public Node ImportNode(Node srcNode, bool isImportChildren)
        {
            Node copy = srcNode.Clone(isImportChildren);
            copy.SetDocument(_destination);
            return copy;
        }
    }
}
