using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.OpenXml
{
  public partial class OpenXmlTemplate
  {
    /// <summary>
    /// Writes the filled header or footer parts (XML by the template's relationship id) into the
    /// output. A new output holds the template's parts under the same ids, which are overwritten.
    /// In a merge file the earlier pages keep their parts: each filled part is added under a new id,
    /// and the section of the page just appended is pointed at it.
    /// </summary>
    private void AppendNewParts<T>(WordprocessingDocument wpdTarget, Dictionary<string, string> dicNewParts, WordprocessingDocument wpdSource)
      where T : OpenXmlPart, IFixedContentTypePart
    {
      if (wpdTarget == null || dicNewParts == null)
        return;
      var mdp = wpdTarget.MainDocumentPart;
      bool merge = wpdTarget == m_wpdMergeFile && m_xdMergeFile != null;
      foreach (var kv in dicNewParts)
      {
        var existing = mdp.Parts.FirstOrDefault(p => p.RelationshipId == kv.Key).OpenXmlPart as T;
        T part = existing;
        if (existing == null || merge)
        {
          part = mdp.AddNewPart<T>();
          if (merge && existing != null)
          {
            var sectPr = m_xdMergeFile.Root.Element(w + "body").Elements(w + "sectPr").LastOrDefault();
            if (sectPr != null)
              foreach (var reference in sectPr.Elements().Where(e => (string)e.Attribute(r + "id") == kv.Key))
                reference.SetAttributeValue(r + "id", mdp.GetIdOfPart(part));
          }
          else if (existing == null)
          {
            mdp.ChangeIdOfPart(part, kv.Key);
          }
        }
        using (var sw = new StreamWriter(part.GetStream(FileMode.Create, FileAccess.Write)))
          sw.Write(kv.Value);
      }
    }
  }
}
