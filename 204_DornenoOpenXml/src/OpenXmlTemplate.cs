/*
 * Fills Word templates with values from DataRow objects by editing WordprocessingML through LINQ
 * to XML and the Open XML SDK. GetFields lists the merge-field names found in the body, headers
 * and footers. MergeRow and MergeRows fill the body with a fldSimple pass followed by a fldChar
 * pass, fill headers and footers, and then either create the output from the template or append
 * pages to an output that already has content. A NEXT field makes the following row fill the rest
 * of the same page; instance flags shared by the fill methods track this. An output that already
 * has content stays open in fields across calls until FinishMerge writes and closes it, while
 * QR-suffixed fields become marker text that a later pass turns into images.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.OpenXml
{
  public partial class OpenXmlTemplate : Dorneno.EvdaBex.EvtaDorlateFile
  {
    /// <summary>
    /// Set when a MERGEFIELD instruction carried no name, so ExtractFieldName takes the next
    /// instruction text it is given as the name; for example, runs "MERGEFIELD" then " City " yield
    /// "City" from the second call.
    /// </summary>
    private bool m_bMergeField;
    private const string QRPREFIX = "%QR%";
    /// <summary>
    /// Set by AddFieldValueToRun once QR marker text has been written; ReplaceQRFieldsByImages
    /// returns at once while it is false.
    /// </summary>
    private bool bQRPresent;
    /// <summary>
    /// Body XML of an output file that already held content; it and m_wpdMergeFile stay open across
    /// merge calls, collect the appended pages, and are written and released by FinishMerge.
    /// </summary>
    private XDocument m_xdMergeFile;
    private WordprocessingDocument m_wpdMergeFile;
    /// <summary>
    /// True only while MergeInternal loops over the rows, so NEXT fields are acted on in the body
    /// but not in headers or footers.
    /// </summary>
    private bool LookForNextField;
    /// <summary>
    /// Set when a NEXT field is met; the rest of the body is then copied unchanged, so the next row
    /// fills the fields that follow it.
    /// </summary>
    private bool AddNextRowInSameBody;
    /// <summary>
    /// Becomes true once any row stops at a NEXT field and stays true for the rest of the call;
    /// MergeRows clears it, MergeRow does not.
    /// </summary>
    private bool IsListTemplate;
    private static readonly XNamespace w = @"http://schemas.openxmlformats.org/wordprocessingml/2006/main";
    private static readonly XNamespace r = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships";
    /// <summary>
    /// Shared xml:space="preserve" attribute put on the w:t elements written here, so leading and
    /// trailing spaces of values are kept; LINQ to XML adds a copy when an attribute that already
    /// has a parent is added again.
    /// </summary>
    private static readonly XAttribute xaPreserveWhiteSpace = new XAttribute(XNamespace.Xml + "space", "preserve");

    /// <summary>
    /// Template extensions handled, as one comma-separated string.
    /// </summary>
    public string SupportedExtensions
    {
      get { return "DOTX,DOTM"; }
    }

    /// <summary>
    /// Returns each distinct field name followed by "|", for example "Name|City|", or "" when there
    /// are none. Names come from the body, then from every header part, then from every footer
    /// part; dictionary keys drop repeats, and a NEXT field is listed as "NEXT".
    /// </summary>
    public string GetFields(string sFile)
    {
      var dic = new Dictionary<string, int>();
      var sbFields = new System.Text.StringBuilder(500);

      using (WordprocessingDocument wpd = WordprocessingDocument.Open(sFile, false))
      {
        wpd.MainDocumentPart.GetStream();
        XDocument xd = XDocument.Load(XmlReader.Create(new StreamReader(wpd.MainDocumentPart.GetStream())));
        // The main part's root is w:document, so the search is limited to its w:body child.
        GetFieldsFromXDocument(ref dic, xd, w + "body");

        foreach (var part in wpd.MainDocumentPart.GetPartsOfType<HeaderPart>())
        {
          XDocument xdHeader = XDocument.Load(XmlReader.Create(new StreamReader(part.GetStream())));
          // A header part's root is w:hdr itself, so GetFieldsFromXDocument searches the whole
          // part.
          GetFieldsFromXDocument(ref dic, xdHeader, w + "hdr");
        }

        foreach (var part in wpd.MainDocumentPart.GetPartsOfType<FooterPart>())
        {
          XDocument xdFooter = XDocument.Load(XmlReader.Create(new StreamReader(part.GetStream())));
          GetFieldsFromXDocument(ref dic, xdFooter, w + "ftr");
        }
      }

      foreach (string sKey in dic.Keys)
      {
        sbFields.Append(sKey + "|");
      }
      return sbFields.ToString();
    }

    /// <summary>
    /// Adds names to dic and returns how many fldSimple and instrText nodes were visited, including
    /// those that yield no name. When root equals the document root's name the whole document is
    /// searched; otherwise only that child of the root is searched. ReplaceFields uses the count
    /// only to tell whether a part holds fields.
    /// </summary>
    private int GetFieldsFromXDocument(ref Dictionary<string, int> dic, XDocument xd, XName root)
    {
      int iFieldCount = 0;
      XName w_instr = w + "instr";

      foreach (var l_fields in root == xd.Root.Name ? xd.Root.Descendants(w + "fldSimple").Select(l_fields => new { InStr = l_fields.Attribute(w_instr) }) : xd.Root.Element(root).Descendants(w + "fldSimple").Select(l_fields => new { InStr = l_fields.Attribute(w_instr) }))
      {
        AddField((String)l_fields.InStr, ref dic);
        iFieldCount++;
      }

      // instrText nodes are read in document order after all the fldSimple nodes, so a bare
      // MERGEFIELD gets its name from the next instrText through m_bMergeField.
      foreach (var l_fields in root == xd.Root.Name ? xd.Root.Descendants(w + "instrText").Select(l_fields => new { Content = l_fields.Value }) : xd.Root.Element(root).Descendants(w + "instrText").Select(l_fields => new { Content = l_fields.Value }))
      {
        AddField(l_fields.Content, ref dic);
        iFieldCount++;
      }

      return iFieldCount;
    }

    /// <summary>
    /// Single-row entry point; an output file that already has content gets a page appended instead
    /// of being created.
    /// </summary>
    public bool MergeRow(string sTemplateFile, string sOutputFile, DataRow drData)
    {
      return MergeInternal(sTemplateFile, sOutputFile, drData, null);
    }

    /// <summary>
    /// Builds a new w:document element holding one body, fills that body row by row, and fills
    /// headers and footers with the first row. It then either appends the body to the open output,
    /// when the file exists and is not empty, or creates the output from the template and writes
    /// the body into it. Returns true whenever no exception escapes.
    /// </summary>
    private bool MergeInternal(string sTemplateFile, string sOutputFile, DataRow drData, DataRowCollection rows = null)
    {
      Dictionary<string, string> dicNewHeaders;
      Dictionary<string, string> dicNewFooters;
      XElement newBody = null;
      List<string> lsReplacedHeadersFooters;

      // A file that exists but is empty is treated as absent, and the output is created from the
      // template.
      bool bIsStartedMerge = File.Exists(sOutputFile);
      if (bIsStartedMerge)
      {
        var fi = new FileInfo(sOutputFile);
        bIsStartedMerge = fi.Length > 0;
      }

      using (WordprocessingDocument wpd = WordprocessingDocument.Open(sTemplateFile, false))
      {
        // Snapshot of the template's own footnotes, taken before any page adds copies;
        // CloneFootnotes renumbers from these.
        List<Footnote> originalFootnotesList = CollectFootnotes(wpd);
        XDocument xd = XDocument.Load(XmlReader.Create(wpd.MainDocumentPart.GetStream(FileMode.Open, FileAccess.Read)));
        XElement originalBody = xd.Root.Element(w + "body");
        XElement newData = null;

        //Create XElement to replace body later.
        newBody = new XElement(xd.Root.Name);
        // Copying the root's attributes keeps its namespace declarations on the new root.
        foreach (XAttribute attr in (xd.Root.Attributes()))
        {
          XAttribute newAttr = new XAttribute(attr.Name, attr.Value);
          newBody.Add(newAttr);
        }

        if (originalBody != null)
        {
          // With no row collection, the array holds only drData, which is null when MergeRows
          // receives an empty collection; a null row empties every merge field. A null array
          // leaves newBody with no body.
          DataRow[] aDr = CreateDataRowArray(drData, rows);
          if (aDr != null)
          {
            // Adding an element that already has a parent adds a copy in LINQ to XML, so the fill
            // passes work on new trees and originalBody stays untouched for reuse on later rows.
            newData = originalBody;
            LookForNextField = true;
            foreach (DataRow dr in aDr)
            {
              // When this row stops at a NEXT field, newData keeps the part already filled, and
              // the next row fills the fields after that NEXT, because filled fields are no longer
              // fields.
              newData = ReplaceBodyFields(newData, dr);
              if (AddNextRowInSameBody)
              {
                IsListTemplate = true;
              }
              else
              {
                // The first finished page becomes the body itself. Each later page gets a page
                // break on its first paragraph properties, a next-page section that restarts
                // numbering at 1, and renumbered footnote copies before its elements are appended.
                if (!newBody.HasElements)
                {
                  newBody.Add(newData);
                }
                else
                {
                  newData = AddSectionBreak(PageBreakBefore(newData));
                  CloneFootnotes(wpd, originalFootnotesList, newData);
                  AppendBody(newBody, newData);
                }
                // In a list template, the next page starts as a fresh copy of the original body
                // already filled with the current row; otherwise the next row starts from the
                // unfilled original.
                if (IsListTemplate)
                {
                  newData = ReplaceBodyFields(originalBody, dr);
                }
                else
                {
                  newData = originalBody;
                }
              }
            }
            LookForNextField = false;

            // The last row stopped at a NEXT field, so the remaining fields of that page are
            // filled with a null row, which empties them, and the page is added like the others.
            if (AddNextRowInSameBody)
            {
              newData = ReplaceBodyFields(newData, null);
              if (!newBody.HasElements)
              {
                newBody.Add(newData);
              }
              else
              {
                newData = AddSectionBreak(PageBreakBefore(newData));
                CloneFootnotes(wpd, originalFootnotesList, newData);
                AppendBody(newBody, newData);
              }
            }
            // Headers and footers use the first row only; with rows A, B and C they show A's
            // values.
            drData = aDr[0];
          }
        }

        // Yields, per relationship id, the filled XML of each header or footer part that contains
        // field nodes.
        lsReplacedHeadersFooters = ReplaceHeadersFooters(wpd.MainDocumentPart, drData, out dicNewHeaders, out dicNewFooters);

        if (bIsStartedMerge)
        {
          // The output is opened for writing only on the first append; later calls reuse the open
          // package and its loaded XML. If opening or loading throws, bIsStartedMerge is cleared
          // so the block below creates the output anew.
          if (m_xdMergeFile == null)
          {
            try
            {
              m_wpdMergeFile = WordprocessingDocument.Open(sOutputFile, true);
              using (var sr = new StreamReader(m_wpdMergeFile.MainDocumentPart.GetStream(FileMode.Open, FileAccess.Read)))
              {
                m_xdMergeFile = XDocument.Load(XmlReader.Create(sr));
              }
            }
            catch { bIsStartedMerge = false; }
          }

          if (m_xdMergeFile != null)
          {
            // The page is added only in memory; FinishMerge writes it to the file.
            m_xdMergeFile = AppendPage(m_xdMergeFile, newBody);
          }
          AppendNewParts<HeaderPart>(m_wpdMergeFile, dicNewHeaders, wpd);
          AppendNewParts<FooterPart>(m_wpdMergeFile, dicNewFooters, wpd);

          ReplaceQRFieldsByImages(m_wpdMergeFile);
          ReplaceFootnotes(m_wpdMergeFile, wpd);
        }

        if (!bIsStartedMerge)
        {
          //Create new OpenXml document from a template.
          OpenXmlGlobal.ConvertDotxToDocx(sTemplateFile, sOutputFile);

          using (var wpdOutput = WordprocessingDocument.Open(sOutputFile, true))
          {
            // Setting the stream length to the encoded size of the new XML leaves no bytes of the
            // previous main part after it.
            using (var sw = new StreamWriter(wpdOutput.MainDocumentPart.GetStream(FileMode.OpenOrCreate, FileAccess.Write)))
            {
              string bufferString = newBody.ToString(SaveOptions.DisableFormatting);
              sw.Write(bufferString);
              sw.BaseStream.SetLength(sw.Encoding.GetBytes(bufferString).Length);
            }

            AppendNewParts<HeaderPart>(wpdOutput, dicNewHeaders, wpd);
            AppendNewParts<FooterPart>(wpdOutput, dicNewFooters, wpd);

            // QR markers are turned into images, and the template's footnotes, including copies
            // made during this call, replace those of the output.
            ReplaceQRFieldsByImages(wpdOutput);
            ReplaceFootnotes(wpdOutput, wpd);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Clears the output's footnotes and appends deep clones of every footnote the template
    /// document currently holds, including copies that CloneFootnotes added in memory. Nothing
    /// changes unless both documents have a footnotes part, and exceptions are only traced.
    /// </summary>
    private static void ReplaceFootnotes(WordprocessingDocument wpdOutput, WordprocessingDocument wpd)
    {
      try
      {
        var outputFootnotesPart = wpdOutput.MainDocumentPart.FootnotesPart;
        var sourceFootnotesPart = wpd.MainDocumentPart.FootnotesPart;
        if (outputFootnotesPart != null && sourceFootnotesPart != null)
        {
          var outputFootnotes = outputFootnotesPart.Footnotes;
          var sourceFootnotes = sourceFootnotesPart.Footnotes;
          outputFootnotes.RemoveAllChildren<Footnote>();
          foreach (Footnote f in sourceFootnotes.Elements<Footnote>())
          {
            outputFootnotes.Append(f.CloneNode(true));
          }
          outputFootnotes.Save();
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }


    /// <summary>
    /// Returns the template's footnote elements as a list, or null when there is no footnotes part
    /// or reading fails; the list is a snapshot, so later appends to the part do not extend it.
    /// </summary>
    private static List<Footnote> CollectFootnotes(WordprocessingDocument wpd)
    {
      try
      {
        var footnotesPart = wpd.MainDocumentPart.FootnotesPart;
        if (footnotesPart != null)
        {
          return footnotesPart.Footnotes.Elements<Footnote>().ToList();
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// For each footnote with a positive id, appends a deep copy with the next id above the current
    /// maximum to the template's footnotes, and points matching w:footnoteReference elements in the
    /// page at the copy. Example: highest id 3 and originals 1 and 2 give copies 4 and 5, and page
    /// references "1" and "2" become "4" and "5". Exceptions are traced and swallowed.
    /// </summary>
    private static void CloneFootnotes(WordprocessingDocument wpd, List<Footnote> originalFootnotes, XElement newBody)
    {
      try
      {
        if (wpd.MainDocumentPart.FootnotesPart != null && originalFootnotes != null && originalFootnotes.Count > 0)
        {
          var footnotes = wpd.MainDocumentPart.FootnotesPart.Footnotes;

          int maxFootnoteId = footnotes.Elements<Footnote>().Max(f => (int)f.Id.Value);

          foreach (Footnote originalFootnote in originalFootnotes)
          {
            if (originalFootnote.Id != null && originalFootnote.Id.Value > 0)
            {
              int originalId = (int)(originalFootnote.Id.Value);

              maxFootnoteId++;
              Footnote newFootnote = (Footnote)originalFootnote.CloneNode(true);
              newFootnote.Id = maxFootnoteId;
              footnotes.Append(newFootnote);

              // The page was filled from the original body, so its references still carry the
              // original ids that are matched here.
              foreach (XElement footnoteReferenceElement in newBody.Descendants(w + "footnoteReference").Where(e => (string)e.Attribute(w + "id") == originalId.ToString()))
              {
                footnoteReferenceElement.SetAttributeValue(w + "id", maxFootnoteId.ToString());
              }
            }
          }
          footnotes.Save();
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }

    }

    /// <summary>
    /// Adds the elements of a filled body to the document's body; the body's last sectPr first
    /// moves into a paragraph of its own, as in AppendPage, so only the last one stays at body level.
    /// </summary>
    private void AppendBody(XElement document, XElement newData)
    {
      var body = document.Element(w + "body");
      var sectPr = body.Elements(w + "sectPr").LastOrDefault();
      if (sectPr != null)
      {
        sectPr.Remove();
        body.Add(new XElement(w + "p", new XElement(w + "pPr", sectPr)));
      }
      // newData's own body-level sectPr, if it has one, comes along and becomes the body's last
      // section properties.
      body.Add(newData.Elements());
    }

    /// <summary>
    /// Adds w:pageBreakBefore to the first w:pPr found anywhere in the body in document order; a
    /// body with no paragraph properties gets no break.
    /// </summary>
    private XElement PageBreakBefore(XElement body)
    {
      var descendants = body.Descendants(w + "pPr");
      if (descendants != null)
      {
        var pPr = descendants.FirstOrDefault();
        if (pPr != null)
        {
          pPr.Add(new XElement(w + "pageBreakBefore"));
        }
      }
      return body;
    }

    /// <summary>
    /// The flag is cleared before each pass, so after this returns, AddNextRowInSameBody reflects
    /// only the fldChar pass.
    /// </summary>
    private XElement ReplaceBodyFields(XElement body, DataRow dr)
    {
      AddNextRowInSameBody = false;
      body = ReplaceSimpleFields(body, dr);
      AddNextRowInSameBody = false;
      body = ReplaceComplexFields(body, dr);
      return body;
    }

    /// <summary>
    /// Copies the collection into an array; a null or empty collection gives an array holding only
    /// drData, and an exception is traced and yields null.
    /// </summary>
    private static DataRow[] CreateDataRowArray(DataRow drData, DataRowCollection rows)
    {
      try
      {
        if (rows == null || rows.Count == 0)
        {
          return new DataRow[] { drData };
        }
        var adr = new DataRow[rows.Count];
        rows.CopyTo(adr, 0);
        return adr;
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      return null;
    }

    /// <summary>
    /// Clears the NEXT state left by earlier calls, then fills the template with each row in turn.
    /// </summary>
    public bool MergeRows(string sTemplateFile, string sOutputFile, DataRowCollection rows)
    {
      AddNextRowInSameBody = false;
      IsListTemplate = false;
      return MergeInternal(sTemplateFile, sOutputFile, null, rows);
    }

    public void ConvertDotxToDocx(string sDotx, string sDocx)
    {
      OpenXmlGlobal.ConvertDotxToDocx(sDotx, sDocx);
    }

    /// <summary>
    /// Writes the pages held in m_xdMergeFile to the output's main part, truncates the part to the
    /// new length, disposes the package, and clears both fields so that the next merge into an
    /// existing file reopens it. Pages appended to an existing output are written only here. An
    /// exception is traced, and the fields then keep their values.
    /// </summary>
    public void FinishMerge()
    {
      try
      {
        if (m_wpdMergeFile != null && m_xdMergeFile != null)
        {
          using (var sw = new StreamWriter(m_wpdMergeFile.MainDocumentPart.GetStream(FileMode.OpenOrCreate, FileAccess.Write)))
          {
            string bufferString = m_xdMergeFile.ToString(SaveOptions.DisableFormatting);
            sw.Write(bufferString);
            sw.BaseStream.SetLength(sw.Encoding.GetBytes(bufferString).Length);
          }
        }
        if (m_wpdMergeFile != null)
        {
          m_wpdMergeFile.Dispose();
        }
        m_wpdMergeFile = null;
        m_xdMergeFile = null;
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Scans each w:t in the main body, not in headers or footers, for text that starts with
    /// "%QR%". Such text is split on "|" into at most three parts; for example, "%QR%|QRS|abc"
    /// gives kind "QRS" and payload "abc", and the payload may itself contain "|". Both are passed,
    /// with the text node, to CreateImageElement.
    /// </summary>
    private void ReplaceQRFieldsByImages(WordprocessingDocument wpd)
    {
      if (!bQRPresent)
      {
        return;
      }
      try
      {
        // The loop runs over a list copy, so changes made to the body inside it do not disturb the
        // enumeration.
        foreach (Text txt in wpd.MainDocumentPart.Document.Body.Descendants<Text>().ToList())
        {
          string s = txt.Text;
          if (!string.IsNullOrEmpty(s) && s.StartsWith(QRPREFIX))
          {
            var asVal = s.Split(new char[] { '|' }, 3);
            if (asVal.Length >= 3)
            {
              Dorneno.OpenXml.QR.ImageElement.CreateImageElement(wpd.MainDocumentPart, asVal[2], asVal[1], txt);
            }
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Fills header parts and then footer parts; both add to one list of relationship ids of parts
    /// that had field nodes, and that list is returned.
    /// </summary>
    private List<string> ReplaceHeadersFooters(MainDocumentPart mdp, DataRow drData, out Dictionary<string, string> dicNewHeaders, out Dictionary<string, string> dicNewFooters)
    {
      var lsReplacedHeadersFooters = new List<string>();

      dicNewHeaders = new Dictionary<string, string>();
      dicNewFooters = new Dictionary<string, string>();

      ReplaceFields<HeaderPart>(mdp, drData, dicNewHeaders, lsReplacedHeadersFooters, "hdr");
      ReplaceFields<FooterPart>(mdp, drData, dicNewFooters, lsReplacedHeadersFooters, "ftr");
      return lsReplacedHeadersFooters;
    }

    /// <summary>
    /// For each part of type T, loads its XML and fills it only when GetFieldsFromXDocument finds
    /// at least one field node, storing the filled XML string under the part's relationship id.
    /// Parts without fields are left out of dicNewParts, and dic only collects names.
    /// </summary>
    private void ReplaceFields<T>(MainDocumentPart mdp, DataRow drData, Dictionary<string, string> dicNewParts, List<string> lsReplacedHeadersFooters, string xml) where T : OpenXmlPart, IFixedContentTypePart
    {
      var dic = new Dictionary<string, int>();
      foreach (var part in mdp.GetPartsOfType<T>())
      {
        XDocument xd = XDocument.Load(XmlReader.Create(new StreamReader(part.GetStream())));
        var i = GetFieldsFromXDocument(ref dic, xd, w + xml);
        if (i > 0)
        {
          string id = mdp.GetIdOfPart(part);
          if (!lsReplacedHeadersFooters.Contains(id))
          {
            lsReplacedHeadersFooters.Add(id);
          }

          // The same two passes as the body, applied to the whole w:hdr or w:ftr root.
          XElement xeFooter = ReplaceSimpleFields(xd.Root, drData);
          xeFooter = ReplaceComplexFields(xeFooter, drData);

          dicNewParts[id] = xeFooter.ToString();
        }
      }
    }

    /// <summary>
    /// Walks the children of element: each w:p is rebuilt by ParseParagraphContent, and each
    /// paragraph nested inside it, such as one in a text box, is rebuilt too. Other elements with
    /// children, such as tables, rows and cells, are walked recursively. Changes happen in place,
    /// so the element passed in is returned.
    /// </summary>
    private XElement ReplaceComplexFields(XElement element, DataRow drData)
    {
      var paragraphTab = element.Elements().Select(p => p);
      // ParseParagraphContent empties and refills the same paragraph object, so the sibling
      // sequence and its indexes stay the same while this loop re-evaluates it.
      for (int i = 0; i < paragraphTab.Count(); ++i)
      {
        var paragraph = paragraphTab.ElementAt(i);
        if (paragraph.Name == w + "p")
        {
          ParseParagraphContent(ref paragraph, drData);
          var paragraphNumber = paragraph.Descendants(w + "p").Count();
          if (paragraphNumber > 0)
          {
            for (int y = 0; y < paragraphNumber; ++y)
            {
              XElement element2 = paragraph.Descendants(w + "p").ElementAt(y);
              ParseParagraphContent(ref element2, drData);
            }
          }
        }
        else
        {
          if (paragraph.Elements().Count() > 0)
          {
            ReplaceComplexFields(paragraph, drData);
          }
        }
      }
      return element;
    }

    /// <summary>
    /// Replaces simple fields
    /// </summary>
    private XElement ReplaceSimpleFields(XElement originalBody, DataRow drData)
    {
      try
      {
        var w_fldSimple = w + "fldSimple";
        var w_instr = w + "instr";
        // The copy gets the name but not the attributes of originalBody; children are added as
        // copies, so originalBody itself is not changed.
        var newBody = new XElement(originalBody.Name);
        foreach (XElement p in originalBody.Elements())
        {
          if (p.Name == w + "p")
          {
            // Check for simple fields
            if (p.Descendants(w_fldSimple).Select(el => el).Count() > 0)
            {
              // The rebuilt paragraph holds only the child elements handled below; the original
              // paragraph's attributes are not carried over.
              var x = new XElement(w + "p");

              foreach (var el in p.Elements())
              {
                // Once a NEXT has been met in this pass, the rest of the body is copied unchanged
                // for the next row.
                if (AddNextRowInSameBody)
                {
                  // Keep the rest of the paragraph unchanged
                  x.Add(el);
                }
                else
                {
                  if (el.Name == w_fldSimple)
                  {
                    // The new run keeps the formatting of the field's first run, if it has one.
                    XElement run = new XElement(w + "r", el.Element(w + "r") != null ? el.Element(w + "r").Element(w + "rPr") : null);
                    // ExtractFieldName gives "" for instructions other than MERGEFIELD or NEXT,
                    // such as a PAGE field, so those fields keep their markup.
                    string sFieldName = ExtractFieldName(el.Attribute(w_instr).Value);
                    // With no row, every merge field is emptied; fields that name no merge field,
                    // and with a row, fields not among its columns keep their field markup.
                    if (sFieldName.Length == 0 || (drData != null && !drData.Table.Columns.Contains(sFieldName)))
                    {
                      x.Add(el); // Leave the fldSimple as is when not it is present in the dataset
                    }
                    else
                    {
                      AddFieldValueToRun(ref run, drData, sFieldName);
                      x.Add(run);
                    }
                  }
                  else if (el.Name == w + "r" && el.Elements().Count() > 1)
                  {
                    var elCopy = new XElement(el);
                    var tbxElements = elCopy.Descendants(w + "txbxContent");
                    for (int iTxBx = tbxElements.Count() - 1; iTxBx >= 0; iTxBx--)
                    {
                      var xeContent = tbxElements.ElementAt(iTxBx);
                      var xeContainer = xeContent.Parent;
                      xeContainer.RemoveNodes();
                      xeContainer.Add(ReplaceSimpleFields(xeContent, drData));
                    }
                    x.Add(elCopy);
                  }
                  else
                  {
                    x.Add(el);
                  }
                }
              } // loop p elements
              newBody.Add(x);
            }
            else
            {
              // There is no Merge Field
              // Check for the next instruction
              if (LookForNextField)
              {
                // A paragraph without fldSimple is checked for a complex NEXT field, meaning an
                // instrText whose trimmed text is exactly "NEXT"; the paragraph itself is copied
                // unchanged.
                bool bNextFieldPresent = p.Descendants(w + "instrText").Any(el => el.Value.Trim() == "NEXT");
                if (bNextFieldPresent)
                {
                  AddNextRowInSameBody = true;
                }
              }
              newBody.Add(p);
            }
          }
          else
          {
            // Non-paragraph elements with children, such as tables or section properties, are
            // rebuilt recursively; childless ones are copied as they are.
            if (p.Elements().Count() > 0)
            {
              XElement ele = ReplaceSimpleFields(p, drData);
              newBody.Add(ele);
            }
            else
            {
              newBody.Add(p);
            }
          }
        }
        return newBody;
      }
      catch (Exception e)
      {
        // Traced and rethrown to the caller.
        Trace.Write(e);
        throw;
      }
    }

    /// <summary>
    /// Adds w:t, and possibly w:br, children holding the row's value to run. The value is "" when
    /// there is no row, the column is missing or the value is null, so the field vanishes from the
    /// text; a DBNull value also gives "" through ToString. A null run gets nothing, and exceptions
    /// are only traced.
    /// </summary>
    private void AddFieldValueToRun(ref XElement run, DataRow drData, string sFieldName)
    {
      try
      {
        if (run != null)
        {
          if (sFieldName.Length > 0)
          {
            // Having no value in the datarow in not an error, it means
            // we replace the field to removed it from the document.

            string sVal = "";
            if (drData != null && drData.Table.Columns.Contains(sFieldName) && drData[sFieldName] != null)
            {
              sVal = drData[sFieldName].ToString();
            }
            if (sVal.IndexOf("%LF%") >= 0 && ! sFieldName.StartsWith("QR") && ! new[] { "QRS", "QRREF", "QRVCARD", "QRPARENTREF" }.Contains(sFieldName.Split('_').Last()))
            {
              // Character 1 works as a split marker, turning "%CR%%LF%" and "%LF%" into w:br
              // elements between text pieces. Example: "A%LF%B" gives t "A", br, t "B". Fields
              // whose names start with "QR" or end with a QR suffix keep the markers.
              char nextLine = Convert.ToChar(1);
              sVal = sVal.Replace("%CR%%LF%", nextLine.ToString()).Replace("%LF%", nextLine.ToString());
              string[] aVal = sVal.Split(nextLine);
              bool bFirst = true;

              foreach (string s in aVal)
              {
                if (bFirst)
                {
                  bFirst = false;

                }
                else
                {
                  // Add break first
                  run.Add(new XElement(w + "br"));
                }
                run.Add(new XElement(w + "t", xaPreserveWhiteSpace, s));
              }
            }
            else
            {
              // when a {FLD} expression ends with specifici extensions
              var aF = sFieldName.Split('_');
              // The suffix is the part after the last "_": "Pay_QRREF" gives "QRREF", and a name
              // without "_" is its own suffix.
              string sExt = aF[aF.Length - 1];
              if (sExt == "QRS" || sExt == "QRREF" || sExt == "QRVCARD" || sExt == "QRPARENTREF")
              {
                var qr = sExt;
                // Example: name "Pay_QRS" with value "A%CR%%LF%B" gives the text
                // "%QR%|QRS|A\r\nB", which ReplaceQRFieldsByImages later replaces with an image.
                sVal = sVal.Replace("%CR%", "\r").Replace("%LF%", "\n");
                sVal = QRPREFIX + "|" + qr + "|" + sVal; // fill by replaceQRByImages
                run.Add(new XElement(w + "t", xaPreserveWhiteSpace, sVal));
                bQRPresent = true;
              }
              else
              {
                run.Add(new XElement(w + "t", xaPreserveWhiteSpace, sVal));
              }
            }
          }
          else
          {
            // An empty field name gives an empty w:t without xml:space.
            run.Add(new XElement(w + "t", ""));
          }
        }
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Moves the target body's last body-level sectPr into a new closing paragraph and appends the
    /// new page's body elements after it, so each earlier page keeps its own section end. Last()
    /// throws when the body has no body-level sectPr. The result is a new XDocument whose root
    /// holds a copy of the extended body; the old root's attributes are not copied to it.
    /// </summary>
    private XDocument AppendPage(XDocument targetDocument, XElement newPage)
    {
      var original = targetDocument.Element(w + "document").Element(w + "body");
      var sectPr = original.Elements(w + "sectPr").Last();
      // create a new paragraph to mark the end of the prior document.
      var pPr = new XElement(w + "p", new XElement(w + "pPr", sectPr));
      // remove the last sectPr element from the document since it is not needed to end a section during processing.
      original.Elements(w + "sectPr").Last().Remove();
      // add the new paragraph to document
      original.LastNode.AddAfterSelf(pPr);
      // Add the elements of the new other document.
      original.LastNode.AddAfterSelf(newPage.Element(w + "body").Elements());

      var result = new XDocument();
      result.Add(new XElement(w + "document", original));
      return result;
    }

    /// <summary>
    /// Stores the extracted name as a dictionary key, so a repeated name is kept once; instructions
    /// that yield no name are skipped.
    /// </summary>
    private void AddField(string sFieldText, ref Dictionary<string, int> dic)
    {
      sFieldText = ExtractFieldName(sFieldText);
      if (sFieldText.Length > 0)
      {
        dic[sFieldText] = 0;
      }
    }

    /// <summary>
    /// Trims the instruction and returns "NEXT" for a NEXT instruction, and the second token of a
    /// "MERGEFIELD ..." instruction split on spaces and double quotes; for example, ' MERGEFIELD
    /// City \* MERGEFORMAT ' and 'MERGEFIELD "City"' both give "City". After a bare MERGEFIELD it
    /// returns the whole trimmed text, and otherwise "". The result depends on m_bMergeField, so
    /// calls must come in document order.
    /// </summary>
    private string ExtractFieldName(string sFieldText)
    {
      sFieldText = sFieldText.Trim();
      // Having a field NEXT is legal and doesn't provide a problem.
      // Unless the field NEXT contains information whether to repeat the row.
      // Scenario #1
      //   <Paragraph>
      //       <fldSimple w:instr="MERGEFIELD Level18">
      //   <Paragraph>
      //      <instrText>NEXT</instrText>
      // </Paragraph>
      if (IsNextField(sFieldText))
      {
        // Clears the split-name flag, so the text after a NEXT is not taken as a field name.
        m_bMergeField = false;
        return sFieldText;
      }
      if (sFieldText.StartsWith("MERGEFIELD"))
      {
        var aFields = sFieldText.Split(new char[] { ' ', '"' }, StringSplitOptions.RemoveEmptyEntries);
        if (aFields.GetLength(0) > 1 && aFields.Length > 1)
        {
          return aFields[1];
        }
        // A bare "MERGEFIELD" means the name sits in the next instruction text, as with an
        // instruction split over several instrText runs.
        m_bMergeField = true;
        return string.Empty;
      }
      if (m_bMergeField)
      {
        m_bMergeField = false;
        return sFieldText;
      }
      return string.Empty;
    }

    /// <summary>
    /// Exact, case-sensitive match; callers pass text that is already trimmed.
    /// </summary>
    private static bool IsNextField(string sFieldText)
    {
      return sFieldText == "NEXT";
    }

    /// <summary>
    /// Sets the first sectPr found in the body to start on a new page and to restart page numbers
    /// at 1, adding w:type and w:pgNumType where they are missing. A body with no sectPr gets a new
    /// one holding both, appended as its last child.
    /// </summary>
    private XElement AddSectionBreak(XElement newBody)
    {
      var matchedElements = newBody.Descendants(w + "sectPr");
      if (matchedElements.Count() > 0)
      {
        var sPr = matchedElements.First();
        var matchedPrTypes = sPr.Descendants(w + "type");
        XElement type = null;
        if (matchedPrTypes.Count() > 0)
        {
          type = matchedPrTypes.First();
          if (type != null)
          {
            type.Attribute(w + "val").SetValue("nextPage");
          }
        }
        else
        {
          type = new XElement(w + "type", new XAttribute(w + "val", "nextPage"));
          sPr.Add(type);
        }

        var matchedPgNbr = sPr.Descendants(w + "pgNumType");
        XElement pgNbr = null;
        if (matchedPgNbr.Count() > 0)
        {
          pgNbr = matchedPgNbr.First();
          if (pgNbr != null)
          {
            pgNbr.SetAttributeValue(w + "start", "1");
          }
        }
        else
        {
          pgNbr = new XElement(w + "pgNumType", new XAttribute(w + "start", 1));
          sPr.Add(pgNbr);
        }
      }
      else
      {
        XElement sectionBreak = new XElement(w + "sectPr",
          new XElement(w + "type",
              new XAttribute(w + "val", "nextPage")),
          new XElement(w + "pgNumType",
              new XAttribute(w + "start", 1))
        );
        newBody.Add(sectionBreak);
      }
      return newBody;
    }

    /// <summary>
    /// Rebuilds paragraph in place from a copy of its children. RemoveAll also drops the
    /// paragraph's attributes, and each child is then re-added as a copy, except that a run
    /// starting a complex field (fldChar "begin") is passed to ParseMergeFields, which moves iIndex
    /// past the field. Once a NEXT has been met, begin runs are copied like the rest.
    /// </summary>
    private void ParseParagraphContent(ref XElement paragraph, DataRow drData)
    {
      XElement paragraphOriginal = new XElement(paragraph);

      // Lazy projection over the copy, which is never changed; a missing fldChar type or
      // instruction text becomes "".
      var elements = paragraphOriginal.Elements().Select(
                                r => new Field
                                {
                                  IsRun = r.Name == w + "r",
                                  FldCharType = r.Element(w + "fldChar") != null ? r.Element(w + "fldChar").Attribute(w + "fldCharType").Value : "",
                                  InstrText = r.Element(w + "instrText") != null ? r.Element(w + "instrText").Value : "",
                                  XmlValue = r
                                });
      paragraph.RemoveAll();

      for (int iIndex = 0; iIndex < elements.Count(); ++iIndex)
      {
        var field = elements.ElementAt(iIndex);
        if (field.FldCharType == "begin" && ! AddNextRowInSameBody)
        {
          ParseMergeFields(elements, ref iIndex, ref paragraph, drData);
        }
        else
        {
          paragraph.Add(field.XmlValue);
        }
      }
    }

    /// <summary>
    /// Handles one complex field, starting at its begin run at iIndex. When the instruction right
    /// after begin is MERGEFIELD or NEXT, the field's begin, separate, end and result runs are
    /// dropped and one new run holds the value; any other field is copied run for run. Non-run
    /// elements are kept, and nested begin runs recurse. On return, iIndex points at the field's
    /// end run, or past the last element when no end run is found.
    /// </summary>
    private void ParseMergeFields(IEnumerable<Field> elements, ref int iIndex, ref XElement par, DataRow drData)
    {
      bool bIsOpeningTag;

      var element = elements.ElementAt(iIndex + 1);
      bool bIsNextField = element.InstrText.Trim() == "NEXT";
      // A field that is not a merge field keeps its begin run here and, below, every later run.
      if (!bIsNextField && !element.InstrText.Trim().StartsWith("MERGEFIELD"))
      {
        par.Add(elements.ElementAt(iIndex).XmlValue);
        bIsOpeningTag = false;
      }
      else
      {
        bIsOpeningTag = true;
      }

      iIndex++;
      for (; iIndex < elements.Count(); ++iIndex)
      {
        element = elements.ElementAt(iIndex);

        if (AddNextRowInSameBody || !element.IsRun)
        {
          par.Add(element.XmlValue);
          continue;
        }

        switch (element.FldCharType)
        {
          case "begin":
            ParseMergeFields(elements, ref iIndex, ref par, drData);
            break;

          case "separate":
            if (!bIsOpeningTag)
            {
              par.Add(element.XmlValue);
            }
            break;

          case "end":
            if (!bIsOpeningTag)
            {
              par.Add(element.XmlValue);
            }
            return;

          case "":
            if (bIsOpeningTag)
            {
              // "MERGEFIELD City" gives a run with City's value in the instruction run's
              // formatting. A bare "MERGEFIELD" adds nothing and sets m_bMergeField, so the
              // following instruction run supplies the name. In a NEXT field, the instruction run
              // gets the value of a column named NEXT, or "" when the row has none.
              if (element.InstrText.Trim().StartsWith("MERGEFIELD") || m_bMergeField || bIsNextField )
              {
                var sFieldName = ExtractFieldName(element.InstrText);
                if (sFieldName.Length > 0 || !m_bMergeField)
                {
                  var newRun = new XElement(w + "r", element.XmlValue.Element(w + "rPr"));
                  AddFieldValueToRun(ref newRun, drData, sFieldName);
                  par.Add(newRun);
                }
                // The first NEXT met while rows are merged marks the rest of the body for the next
                // row; the runs up to the field's end run are skipped, so only the empty value run
                // remains of the field. If a non-run element comes first, the loop goes on and
                // copies the rest unchanged.
                if (bIsNextField &&  LookForNextField && ! AddNextRowInSameBody)
                {
                  // Stop processing after the closing field
                  AddNextRowInSameBody = true;
                  for (int iNextClose = iIndex + 1; iNextClose < elements.Count(); iNextClose++)
                  {
                    var ef = elements.ElementAt(iNextClose);
                    if ( ! ef.IsRun)
                    {
                      break;
                    }
                    iIndex = iNextClose;
                    if ( ef.FldCharType == "end")
                    {
                      return; // Detected closing tag
                    }
                  }
                  // There is no closing run Element. Just proceede for now.
                }
              }
              else
              {
                if (!bIsOpeningTag)
                {
                  par.Add(element.XmlValue);
                }
              }
            }
            else
            {
              if (!bIsOpeningTag)
              {
                par.Add(element.XmlValue);
              }
            }
            break;

          default:
            if (!bIsOpeningTag)
            {
              par.Add(element.XmlValue);
            }
            break;
        }
      }
    }

    /// <summary>
    /// One child element of a paragraph as ParseParagraphContent sees it: whether it is a w:r, the
    /// w:fldCharType of its w:fldChar child, the text of its w:instrText child, and the element
    /// itself.
    /// </summary>
    private class Field
    {
      public bool IsRun { get; set; }
      public string FldCharType { get; set; }
      public string InstrText { get; set; }
      public XElement XmlValue { get; set; }
    }

  }
}
