// Stand-in for Aspose.Words, which is not served here: the builder writes text and tables into
// the in-memory tree at its cursor; formatting is kept as plain values with no layout.
using System.Linq;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public enum ParagraphAlignment { Left, Center, Right, Justify }

    public enum Orientation { Portrait, Landscape }

    public enum PaperSize { A4, Letter, EnvelopeDL }

    public enum SectionStart { NewPage, Continuous }

    public enum StyleIdentifier { Normal, MediumList2Accent1 }

    public enum BorderType { Left, Right, Top, Bottom }

    public enum LineStyle { None, Single }

    public class Font
    {
        public string Name { get; set; }

        public double Size { get; set; }

        public bool Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }
    }

    public class PageSetup
    {
        public double PageWidth { get; set; } = 595.3;

        public double PageHeight { get; set; } = 841.9;

        public double TopMargin { get; set; } = 72;

        public double BottomMargin { get; set; } = 72;

        public double LeftMargin { get; set; } = 72;

        public double RightMargin { get; set; } = 72;

        public Orientation Orientation { get; set; }

        public PaperSize PaperSize { get; set; }

        public SectionStart SectionStart { get; set; }

        internal PageSetup Copy()
        {
            return (PageSetup)MemberwiseClone();
        }
    }

    public class DocumentBuilder
    {
        private Document _document;
        private Paragraph _paragraph;
        private Table _table;
        private Row _row;

        public DocumentBuilder() : this(new Document())
        {
        }

        public DocumentBuilder(Document doc)
        {
            Document = doc;
        }

        /// <summary>
        /// Setting a document moves the cursor to the end of its last section.
        /// </summary>
        public Document Document
        {
            get { return _document; }
            set
            {
                _document = value;
                Body body = value.LastSection.Body;
                _paragraph = body.OfType<Paragraph>().LastOrDefault() ?? (Paragraph)body.AppendChild(new Paragraph(value));
                _table = null;
                _row = null;
            }
        }

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public PageSetup PageSetup => ((Section)_document.LastSection).PageSetup;

        public void Write(string text)
        {
            _paragraph.AppendChild(new Run(_document, text));
        }

        public void Writeln(string text)
        {
            Write(text);
            _paragraph = (Paragraph)_paragraph.ParentNode.InsertAfter(new Paragraph(_document), _paragraph);
        }

        /// <summary>
        /// The table goes before the paragraph at the cursor.
        /// </summary>
        public Table StartTable()
        {
            CompositeNode story = _paragraph.ParentNode;
            _table = new Table(_document);
            story.InsertAfter(_table, story.TakeWhile(n => n != _paragraph).LastOrDefault());
            return _table;
        }

        public Cell InsertCell()
        {
            if (_row == null)
            {
                _row = (Row)_table.AppendChild(new Row(_document));
            }
            Cell cell = (Cell)_row.AppendChild(new Cell(_document));
            cell.EnsureMinimum();
            _paragraph = cell.FirstParagraph;
            return cell;
        }

        public Row EndRow()
        {
            Row row = _row;
            _row = null;
            return row;
        }

        public Table EndTable()
        {
            Table table = _table;
            _paragraph = table.ParentNode.SkipWhile(n => n != table).OfType<Paragraph>().First();
            _table = null;
            return table;
        }
    }
}

namespace Aspose.Words.Tables
{
    public enum TableAlignment { Left, Center, Right }

    [System.Flags]
    public enum TableStyleOptions { None = 0, RowBands = 1 }

    public class PreferredWidth
    {
        private PreferredWidth(double percent)
        {
            Percent = percent;
        }

        public static PreferredWidth Auto { get; } = new PreferredWidth(0);

        internal double Percent { get; }

        public static PreferredWidth FromPercent(double percent)
        {
            return new PreferredWidth(percent);
        }
    }

    public class RowFormat
    {
        public bool HeadingFormat { get; set; }
    }

    public class CellFormat
    {
        public PreferredWidth PreferredWidth { get; set; } = PreferredWidth.Auto;
    }

    public class Table : CompositeNode
    {
        internal Table(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Table;

        public NodeCollection<Row> Rows => ChildrenOf<Row>();

        public Row FirstRow => Rows.FirstOrDefault();

        public Row LastRow => Rows.LastOrDefault();

        public TableAlignment Alignment { get; set; }

        public PreferredWidth PreferredWidth { get; set; } = PreferredWidth.Auto;

        public StyleIdentifier StyleIdentifier { get; set; }

        public TableStyleOptions StyleOptions { get; set; }

        public void ClearBorders()
        {
        }

        public void SetBorder(BorderType borderType, LineStyle lineStyle, double lineWidth, System.Drawing.Color color, bool isOverrideCellBorders)
        {
        }
    }

    public class Row : CompositeNode
    {
        internal Row(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Row;

        public NodeCollection<Cell> Cells => ChildrenOf<Cell>();

        public RowFormat RowFormat { get; private set; } = new RowFormat();

        internal override void OnCloned(Node source, bool isCloneChildren)
        {
            base.OnCloned(source, isCloneChildren);
            RowFormat = new RowFormat { HeadingFormat = RowFormat.HeadingFormat };
        }

        internal override string GetText()
        {
            return string.Join("\t", Cells.Select(c => c.GetText().TrimEnd())) + System.Environment.NewLine;
        }
    }

    public class Cell : CompositeNode
    {
        internal Cell(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Cell;

        public CellFormat CellFormat { get; private set; } = new CellFormat();

        public NodeCollection<Paragraph> Paragraphs => ChildrenOf<Paragraph>();

        public Paragraph FirstParagraph => Paragraphs.FirstOrDefault();

        /// <summary>
        /// An empty cell gets one empty paragraph.
        /// </summary>
        public void EnsureMinimum()
        {
            if (FirstParagraph == null)
            {
                AppendChild(new Paragraph(Document));
            }
        }

        internal override void OnCloned(Node source, bool isCloneChildren)
        {
            base.OnCloned(source, isCloneChildren);
            CellFormat = new CellFormat { PreferredWidth = CellFormat.PreferredWidth };
        }
    }
}
