// Stand-in for Aspose.Words, which is not served here: documents load a file's lines as
// paragraphs and save their plain text whatever the format; no rendering, no merge fields.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Loading;
using Aspose.Words.MailMerging;
using Aspose.Words.Replacing;

namespace Aspose.Words
{
    public enum SaveFormat { Doc, Docx, Html, Pdf, Xps, Text, Png, Bmp, Jpeg, Emf }

    public enum LoadFormat { Auto, Doc, Docx, Html, Rtf, WordML, Odt, Mhtml, FlatOpc, DocPreWord60, Dot, Docm, Dotx, Dotm, Ott }

    public class Document : DocumentBase
    {
        public Document()
        {
            Section section = (Section)AppendChild(new Section(this));
            section.Body.AppendChild(new Paragraph(this));
        }

        public Document(string fileName) : this(fileName, null)
        {
        }

        public Document(string fileName, LoadOptions loadOptions) : this(File.OpenRead(fileName), loadOptions)
        {
        }

        public Document(Stream stream, LoadOptions loadOptions)
        {
            Section section = (Section)AppendChild(new Section(this));
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Paragraph paragraph = (Paragraph)section.Body.AppendChild(new Paragraph(this));
                    paragraph.AppendChild(new Run(this, line));
                }
            }
            section.Body.AppendChild(new Paragraph(this));
        }

        public override NodeType NodeType => NodeType.Document;

        public NodeCollection<Section> Sections => ChildrenOf<Section>();

        public Section FirstSection => Sections.FirstOrDefault();

        public Section LastSection => Sections.LastOrDefault();

        public MailMerge MailMerge { get; } = new MailMerge();

        public Range Range => new Range(this);

        public void UpdateTableLayout()
        {
        }

        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            NodeImporter importer = new NodeImporter(srcDoc, this, importFormatMode);
            foreach (Section section in srcDoc.Sections)
            {
                AppendChild(importer.ImportNode(section, true));
            }
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            File.WriteAllText(fileName, GetText(), Encoding.UTF8);
        }

        /// <summary>The stand-in loads text only, so a document holds no macros.</summary>
        public bool HasMacros => false;

        public void RemoveMacros()
        {
        }

        /// <summary>The nodes of the type among the children, or among all descendants when isDeep.</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection((isDeep ? Descendants() : this).Where(n => nodeType == NodeType.Any || n.NodeType == nodeType).ToList());
        }

        public void Save(string fileName, Saving.SaveOptions saveOptions)
        {
            Save(fileName, saveOptions.SaveFormat);
        }

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            byte[] text = Encoding.UTF8.GetBytes(GetText());
            stream.Write(text, 0, text.Length);
        }
    }

    /// <summary>
    /// Finds and replaces text within the runs of a node.
    /// </summary>
    public class Range
    {
        private readonly CompositeNode _node;

        internal Range(CompositeNode node)
        {
            _node = node;
        }

        public int Replace(Regex pattern, string replacement)
        {
            return Replace(pattern, replacement, new FindReplaceOptions());
        }

        /// <summary>
        /// Each match is offered to the callback first; Skip leaves it, Stop ends the search.
        /// </summary>
        public int Replace(Regex pattern, string replacement, FindReplaceOptions options)
        {
            int count = 0;
            foreach (Run run in _node.Descendants().OfType<Run>().ToList())
            {
                foreach (Match match in pattern.Matches(run.Text ?? string.Empty).Cast<Match>().Reverse())
                {
                    ReplaceAction action = options?.ReplacingCallback?.Replacing(new ReplacingArgs(run, match)) ?? ReplaceAction.Replace;
                    if (action == ReplaceAction.Stop)
                    {
                        return count;
                    }
                    if (action == ReplaceAction.Replace)
                    {
                        run.Text = run.Text.Substring(0, match.Index) + replacement + run.Text.Substring(match.Index + match.Length);
                        count++;
                    }
                }
            }
            return count;
        }
    }

    /// <summary>
    /// The documents of this stand-in hold no merge fields, so a merge leaves them as they are.
    /// </summary>
    public class MailMerge
    {
        public MailMergeCleanupOptions CleanupOptions { get; set; }

        public void Execute(DataTable table)
        {
        }

        public void DeleteFields()
        {
        }
    }
}

namespace Aspose.Words.Loading
{
    public class LoadOptions
    {
        public LoadFormat LoadFormat { get; set; }
    }
}

namespace Aspose.Words.MailMerging
{
    [System.Flags]
    public enum MailMergeCleanupOptions { None = 0, RemoveEmptyParagraphs = 1 }
}

namespace Aspose.Words.Replacing
{
    public enum ReplaceAction { Replace, Skip, Stop }

    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    public class ReplacingArgs
    {
        internal ReplacingArgs(Node matchNode, System.Text.RegularExpressions.Match match)
        {
            MatchNode = matchNode;
            Match = match;
        }

        public Node MatchNode { get; }

        public System.Text.RegularExpressions.Match Match { get; }
    }

    public class FindReplaceOptions
    {
        public IReplacingCallback ReplacingCallback { get; set; }
    }
}
