/*
 * Replaces a matched placeholder paragraph with the body content of another Word document during
 * find-and-replace. The source document is either passed in or loaded from the file name on the
 * first match and reused afterwards; Replacing hands the matched paragraph to InsertDocument, then
 * deletes it.
 */
using System;
using Aspose.Words.Replacing;
using Aspose.Words;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
    public sealed class DocumentReplacingCallback : IReplacingCallback
    {
        private Document _documentFile;
        private readonly string _fileName = string.Empty;
        public DocumentReplacingCallback()
        {
        }

        public DocumentReplacingCallback(Document documentFile)
        {
            this._documentFile = documentFile;
        }

        public DocumentReplacingCallback(string fileName)
        {
            this._fileName = fileName;
        }

        /// <summary>
        /// The match's parent is cast to Paragraph, so a match outside a paragraph throws. Skip is
        /// returned because the paragraph is already gone, so the library must not write its own
        /// replacement.
        /// </summary>
        ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
        {
            if (_documentFile == null)
            {
                _documentFile = new Document(_fileName);
            }
            if (_documentFile != null && e != null)
            {
                var paragraph = (Paragraph)e.MatchNode.ParentNode;
                InsertDocument(paragraph, _documentFile);
                paragraph.Remove();
            }
            return ReplaceAction.Skip;
        }

        /// <summary>
        /// Each imported node goes after the previous one, keeping source order: nodes A, B, C
        /// after paragraph P give P, A, B, C. An empty section-ending paragraph is left out.
        /// </summary>
        private static void InsertDocument(Node insertAfterNode, Document srcDoc)
        {
            if (!insertAfterNode.NodeType.Equals(NodeType.Paragraph) &
                !insertAfterNode.NodeType.Equals(NodeType.Table))
                throw new ArgumentException(
                    "The destination node should be either a paragraph or table.");
            CompositeNode dstStory = insertAfterNode.ParentNode;
            var importer = new NodeImporter(
                srcDoc, insertAfterNode.Document, ImportFormatMode.KeepSourceFormatting);
            foreach (Section srcSection in srcDoc.Sections)
                foreach (Node srcNode in srcSection.Body)
                {
                    if (srcNode.NodeType.Equals(NodeType.Paragraph))
                    {
                        var para = (Paragraph)srcNode;
                        if (para.IsEndOfSection && !para.HasChildNodes)
                            continue;
                    }
                    Node newNode = importer.ImportNode(srcNode, true);
                    dstStory.InsertAfter(newNode, insertAfterNode);
                    insertAfterNode = newNode;
                }
        }
    }
}
