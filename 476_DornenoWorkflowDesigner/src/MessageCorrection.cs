/*
 * Rewrites a serialized request so that one workflow link element can be read by
 * DataContractSerializer as its concrete link class, and builds WCF messages or a WorkflowLink
 * from such text. CorrectMessageXml maps the link's LinkType value to a Workflow…Link class. It
 * then stamps the start tag with prefix declarations and an i:type, moves the children into the
 * d4p1 prefix, and reorders them to match a fresh instance's serialized form. Later steps rely on
 * the prefixes the first step declares, and each step looks up the closing tag again because
 * earlier steps change the text length. Failures go to Trace and come back as false, null or
 * unchanged text.
 */
namespace Dorneno.Workflow.Designer
{
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Runtime.Serialization;
  using System.Runtime.Serialization.Json;
  using System.ServiceModel.Channels;
  using System.Text;
  using System.Xml;

  public class MessageCorrection
  {
    /// <summary>
    /// Each step's result is assigned at once, so an exception in a later step returns false over
    /// partly rewritten text. The link position found once stays valid, since no step changes text
    /// before it.
    /// </summary>
    public static bool CorrectMessageXml(ref string sRequestXml, string sWFLinkNodeName)
    {
      try
      {
        int iWFLinkNodePos;
        string sLinkClass;

        if (MayNeedCorrection(sRequestXml, sWFLinkNodeName) &&
            GetWFLinkClassForWFLinkNode(sRequestXml, sWFLinkNodeName, out sLinkClass, out iWFLinkNodePos))
        {
          sRequestXml = AddWFLinkTypeAttribute(sRequestXml, sWFLinkNodeName, iWFLinkNodePos, sLinkClass);
          sRequestXml = NormalizeWFLinkNamespaces(sRequestXml, sWFLinkNodeName, iWFLinkNodePos, sLinkClass);
          sRequestXml = CorrectWFLinkFieldOrder(sRequestXml, sWFLinkNodeName, iWFLinkNodePos, sLinkClass);
          return true;
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return false;
    }

    /// <summary>
    /// Any d4p1 declaration marks the text as already corrected; null text gives false.
    /// </summary>
    private static bool MayNeedCorrection(string sRequestXml, string sWFLinkNodeName)
    {
      return sRequestXml != null && sRequestXml.Contains("<" + sWFLinkNodeName) && !sRequestXml.Contains(SLNamespacePrefix);
    }

    /// <summary>
    /// Swaps the whole link element, start tag through closing tag, for the reordered copy; with no
    /// closing tag or no copy the text is returned unchanged.
    /// </summary>
    private static string CorrectWFLinkFieldOrder(string sRequestXml, string sWFLinkNodeName, int iWFLinkNodePos, string sLinkClass)
    {
      try
      {
        int iEndWFLinkNodePos = sRequestXml.IndexOf(EndNode(sWFLinkNodeName), iWFLinkNodePos);
        if (iEndWFLinkNodePos > 0)
        {
          XmlDocument xDocCorrected = GetCorrectedWFLinkXml(sRequestXml, sWFLinkNodeName, iWFLinkNodePos, sLinkClass);
          if (xDocCorrected != null)
          {
            iEndWFLinkNodePos += EndNode(sWFLinkNodeName).Length;
            // InnerXml of a document without a declaration is just the element, so no XML
            // declaration lands in the middle of the request.
            sRequestXml = sRequestXml.Substring(0, iWFLinkNodePos) + xDocCorrected.InnerXml + sRequestXml.Substring(iEndWFLinkNodePos);
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return sRequestXml;
    }

    /// <summary>
    /// The shallow import keeps the root's attributes, including the declarations and i:type added
    /// earlier, but none of its children. An unresolved link class leaves xDocDefault null, and the
    /// resulting exception yields null.
    /// </summary>
    private static XmlDocument GetCorrectedWFLinkXml(string sRequestXml, string sWFLinkNodeName, int iWFLinkNodePos, string sLinkClass)
    {
      try
      {
        XmlDocument xDocRequest = LoadRequestWFXmlDocument(sRequestXml, sWFLinkNodeName, iWFLinkNodePos);
        XmlDocument xDocDefault = LoadDefaultWFXmlDocument(sLinkClass);

        XmlDocument xDocReordered = new XmlDocument();
        XmlNode xnLinkNode = xDocReordered.ImportNode(xDocRequest.DocumentElement, false);
        xDocReordered.AppendChild(xnLinkNode);

        AppendChildNodesInDefaultOrder(xDocReordered.DocumentElement, xDocRequest.DocumentElement, xDocDefault.DocumentElement);

        return xDocReordered;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return null;
    }

    /// <summary>
    /// For each element child of the template, copies the first request child with that local name.
    /// Request children unknown to the template are dropped, and template children missing from the
    /// request are omitted. A template leaf, such as an empty collection in a new instance, gets
    /// the request child copied deep. Otherwise the child is copied shallow and filled by
    /// recursion. A failing child is traced and skipped.
    /// </summary>
    private static void AppendChildNodesInDefaultOrder(XmlElement xeReordered, XmlElement xeRequest, XmlElement xeDefault)
    {
      if (xeDefault.HasChildNodes && xeRequest.HasChildNodes)
      {
        foreach (XmlNode xn in xeDefault.ChildNodes)
        {
          try
          {
            if (xn is XmlElement xeDef)
            {
              XmlElement xeReq = FindChildElement(xeRequest, xeDef.LocalName);
              if (xeReq != null)
              {
                if (xeReordered.OwnerDocument.ImportNode(xeReq, !xeDef.HasChildNodes) is XmlElement xeReo)
                {
                  xeReordered.AppendChild(xeReo);
                  // A value that is text in the request keeps its text even where the template has
                  // structure.
                  if (xeReq.HasChildNodes && xeReq.FirstChild is XmlText)
                  {
                    xeReo.InnerText = xeReq.InnerText;
                  }
                  else
                  {
                    AppendChildNodesInDefaultOrder(xeReo, xeReq, xeDef);
                  }
                }
              }
            }
          }
          catch (Exception ex)
          {
            Trace.Write(ex);
          }
        }
      }
    }

    /// <summary>
    /// Ignores namespaces and prefixes; the first match wins, and null means none.
    /// </summary>
    private static XmlElement FindChildElement(XmlElement xe, string sLocalName)
    {
      foreach (XmlNode xn in xe.ChildNodes)
      {
        if (xn is XmlElement && xn.LocalName == sLocalName)
        {
          return xn as XmlElement;
        }
      }
      return null;
    }

    /// <summary>
    /// Parses from the link's '&lt;' through its first closing tag, which works only if every
    /// prefix used is declared inside that span; this is why the type attribute step runs first. A
    /// missing closing tag makes the length negative, and Substring throws.
    /// </summary>
    private static XmlDocument LoadRequestWFXmlDocument(string sRequestXml, string sWFLinkNodeName, int iWFLinkNodePos)
    {
      XmlDocument xDocRequest = new XmlDocument();
      int iWFLinkNodeEndPos = sRequestXml.IndexOf(EndNode(sWFLinkNodeName), iWFLinkNodePos);
      xDocRequest.LoadXml(sRequestXml.Substring(iWFLinkNodePos, iWFLinkNodeEndPos + EndNode(sWFLinkNodeName).Length - iWFLinkNodePos));
      return xDocRequest;
    }

    /// <summary>
    /// The body is the text after the first '&gt;' followed by CRLF past the start tag and before
    /// the closing tag. Without that line break inside the link, the text is returned unchanged.
    /// </summary>
    private static string NormalizeWFLinkNamespaces(string sRequestXml, string sWFLinkNodeName, int iWFLinkNodePos, string sLinkClass)
    {
      int iLinkNodeEndPos = iWFLinkNodePos + sWFLinkNodeName.Length + 2;
      int iWFLinkNodeEndPos = sRequestXml.IndexOf(EndNode(sWFLinkNodeName), iWFLinkNodePos);
      if (iWFLinkNodeEndPos > 0)
      {
        int iBodyNodeEndPos = sRequestXml.IndexOf(EndNodeLine, iLinkNodeEndPos);
        if (iBodyNodeEndPos > 0 && iBodyNodeEndPos < iWFLinkNodeEndPos)
        {
          iBodyNodeEndPos += EndNodeLine.Length;
          int iCountBodyChars = iWFLinkNodeEndPos - iBodyNodeEndPos;
          string sUnionPrefix = null;

          int iNSPrefixPos = sRequestXml.IndexOf(" xmlns:Prefix", iBodyNodeEndPos);
          if (iNSPrefixPos > 0)
          {
            iNSPrefixPos += " xmlns:".Length;
            int iNSPrefixEqPos = sRequestXml.IndexOf('=', iNSPrefixPos);
            if (iNSPrefixEqPos > 0)
            {
              sUnionPrefix = sRequestXml.Substring(iNSPrefixPos, iNSPrefixEqPos - iNSPrefixPos);
            }
          }

          StringBuilder sbRequestBody = new StringBuilder(sRequestXml, iBodyNodeEndPos, iCountBodyChars, iCountBodyChars);
          // Drops the default designer namespace declaration and the ns11286202 declaration of the
          // instance namespace. That prefix's nil and type attributes move to i, which the start
          // tag now declares.
          sbRequestBody.Replace(" xmlns=\"http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer\"", String.Empty);
          sbRequestBody.Replace(" xmlns:ns11286202=\"http://www.w3.org/2001/XMLSchema-instance\"", String.Empty);
          sbRequestBody.Replace(" ns11286202:nil=\"true\"", " i:nil=\"true\"");
          sbRequestBody.Replace(" ns11286202:type=\"", " i:type=\"");
          // Renames uses of the found prefix to d4p1, both in tag names and in values such as
          // i:type.
          if (sUnionPrefix != null)
          {
            sbRequestBody.Replace(" xmlns:" + sUnionPrefix + "=\"http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer\"", String.Empty);
            sbRequestBody.Replace(sUnionPrefix + ":", "d4p1:");
          }

          // Prefixes every tag: <Name>a</Name> becomes <d4p1:Name>a<d4p1:/Name>, then
          // <d4p1:Name>a</d4p1:Name>. Tags that already had d4p1 double up, and the last pass
          // collapses them.
          sbRequestBody.Replace("<", "<d4p1:");
          sbRequestBody.Replace("<d4p1:/", "</d4p1:");
          sbRequestBody.Replace("d4p1:d4p1:", "d4p1:");

          sRequestXml = sRequestXml.Substring(0, iBodyNodeEndPos) + sbRequestBody.ToString() + sRequestXml.Substring(iWFLinkNodeEndPos);
        }
      }
      return sRequestXml;
    }

    private static string StartNode(string sNodeName)
    {
      return "<" + sNodeName;
    }

    private static string EndNode(string sNodeName)
    {
      return "</" + sNodeName + ">";
    }

    /// <summary>
    /// Clears the start tag's existing attributes up to its first '&gt;' and inserts the formatted
    /// ones right after the name. For &lt;Link xmlns="x"&gt; and class Wait, the tag becomes
    /// &lt;Link xmlns:d4p1=... i:type="d4p1:WorkflowWaitLink" ...&gt;. With no '&gt;' after the
    /// name, nothing is inserted.
    /// </summary>
    private static string AddWFLinkTypeAttribute(string sRequestXml, string sWFLinkNodeName, int iWFLinkNodePos, string sLinkClass)
    {
      string sType = String.Format(TypeAttributeFormat, sLinkClass);
      int iNextToLinkNodeName = iWFLinkNodePos + sWFLinkNodeName.Length + 1;
      if (sRequestXml[iNextToLinkNodeName] != '>')
      {
        //remove potential existing attributes
        int iClosingBlockChar = sRequestXml.IndexOf('>', iNextToLinkNodeName);
        if (iClosingBlockChar > 0)
        {
          sRequestXml = sRequestXml.Substring(0, iNextToLinkNodeName) + sRequestXml.Substring(iClosingBlockChar);
        }
      }
      if (sRequestXml[iNextToLinkNodeName] == '>')
      {
        sRequestXml = sRequestXml.Substring(0, iNextToLinkNodeName) + sType + sRequestXml.Substring(iNextToLinkNodeName);
      }
      return sRequestXml;
    }

    /// <summary>
    /// The template is a new instance of the link class serialized as is. The class therefore needs
    /// a public parameterless constructor, and the children come out in DataContractSerializer's
    /// member order. Returns null when the type can't be resolved or serialized.
    /// </summary>
    private static XmlDocument LoadDefaultWFXmlDocument(string sWFLinkClass)
    {
      try
      {
        Type t = GetWorkflowLinkType(sWFLinkClass);
        DataContractSerializer serWFLink = new DataContractSerializer(t);
        string sLinkXml;
        using (MemoryStream ms = new MemoryStream())
        {
          object o = Activator.CreateInstance(t);
          serWFLink.WriteObject(ms, o);
          ms.Position = 0;
          using (StreamReader sr = new StreamReader(ms))
          {
            sLinkXml = sr.ReadToEnd();
          }
        }
        XmlDocument xDoc = new XmlDocument();
        xDoc.LoadXml(sLinkXml);
        return xDoc;
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return null;
    }

    /// <summary>
    /// Wait gives Dorneno.Workflow.Designer.WorkflowWaitLink. Without an assembly name,
    /// Type.GetType searches only the calling assembly and the core library, and returns null on no
    /// match.
    /// </summary>
    private static Type GetWorkflowLinkType(string sWFLinkClass)
    {
      return Type.GetType(String.Format(
        "Dorneno.Workflow.Designer.Workflow{0}Link", sWFLinkClass));
    }

    /// <summary>
    /// Reads the first LinkType element, written exactly with the designer default namespace, that
    /// follows the link's first start tag. Its text is parsed as a LinkTypes name and mapped to the
    /// class-name fragment; unmapped values keep their enum name. A link at position 0, or a
    /// LinkType without a closing tag, gives false.
    /// </summary>
    private static bool GetWFLinkClassForWFLinkNode(string sRequestXml, string sWFLinkNodeName, out string sWFLinkClass, out int iWFLinkNodePos)
    {
      bool bRes = false;
      iWFLinkNodePos = sRequestXml.IndexOf(StartNode(sWFLinkNodeName));
      sWFLinkClass = String.Empty;
      try
      {
        if (iWFLinkNodePos > 0)
        {
          int iLinkTypeStrPos = sRequestXml.IndexOf(CSHTML5LinkTypeNode, iWFLinkNodePos);
          if (iLinkTypeStrPos > 0)
          {
            iLinkTypeStrPos += CSHTML5LinkTypeNode.Length;
            int iLinkTypeStrEndPos = sRequestXml.IndexOf(LinkTypeNodeEnd, iLinkTypeStrPos);
            string strLinkType = sRequestXml.Substring(iLinkTypeStrPos, iLinkTypeStrEndPos - iLinkTypeStrPos);

            if (Enum.TryParse(strLinkType, out LinkTypes enmLinkType))
            {
              switch (enmLinkType)
              {
                case LinkTypes.Action:
                  sWFLinkClass = "ActionHandler";
                  break;
                case LinkTypes.WaitPoint:
                  sWFLinkClass = "Wait";
                  break;
                case LinkTypes.Collector:
                  sWFLinkClass = "CollectorPoint";
                  break;
                case LinkTypes.ChecklistDecision:
                  sWFLinkClass = "Checklist";
                  break;
                case LinkTypes.SubWorkflowDecision:
                  sWFLinkClass = "SubWorkflow";
                  break;
                default:
                  sWFLinkClass = enmLinkType.ToString();
                  break;
              }
              bRes = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return bRes;
    }

    /// <summary>
    /// Parses the envelope and rewrites it with indentation and no character checks, then reads it
    /// back as a message. The buffered copy reads the message fully inside the using block, so the
    /// result stays readable after the reader is disposed.
    /// </summary>
    public static Message CreateMessageFromFullMessageXml(string sRequestXml, MessageVersion version)
    {
      XmlDocument xDoc = new XmlDocument();
      xDoc.PreserveWhitespace = true;
      xDoc.LoadXml(sRequestXml);

      MemoryStream ms = new MemoryStream();

      using (XmlWriter writer = XmlWriter.Create(ms, XmlWriterSettings))
      {
        xDoc.Save(writer);
      }
      ms.Position = 0;


      using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(ms, new XmlDictionaryReaderQuotas()))
      {
        Message correctedMessage = Message.CreateMessage(reader, int.MaxValue, version);

        Message msgCopy = correctedMessage.CreateBufferedCopy(int.MaxValue).CreateMessage();

        return msgCopy;
      }
    }

    /// <summary>
    /// Takes the trimmed text between the literal &lt;s:Body&gt; and &lt;/s:Body&gt; as the new
    /// body, keeping the request's version, headers and properties. Returns null when either tag is
    /// missing, the tags are out of order, or Body has attributes. The body is parsed only when
    /// written, so at that point it must be one well-formed element.
    /// </summary>
    public static Message CreateMessageFromRequestAndBodyXml(
      Message request, string sRequestXml)
    {
      int iBodyStartPos = sRequestXml.IndexOf(StartBodyTag);
      int iBodyEndPos = sRequestXml.IndexOf(EndBodyTag);

      if (iBodyStartPos >= 0 && iBodyEndPos > iBodyStartPos)
      {
        iBodyStartPos += StartBodyTag.Length;
        CorrectedBodyWriter bw = new CorrectedBodyWriter(
          sRequestXml.Substring(iBodyStartPos, iBodyEndPos - iBodyStartPos).Trim());

        Message msgCopy = Message.CreateMessage(request.Version, null, bw);
        msgCopy.Headers.CopyHeadersFrom(request);
        msgCopy.Properties.CopyProperties(request.Properties);

        return msgCopy;
      }

      return null;
    }

    /// <summary>
    /// Renames the link element to d4p1:WorkflowLink and reads it with a DataContractSerializer for
    /// WorkflowLink, so the start tag must already declare d4p1, as corrected text does. Returns
    /// null when the link isn't found past position 0, doesn't parse, or doesn't read as a
    /// WorkflowLink.
    /// </summary>
    public static WorkflowLink DeserializeWorkflowLinkFromRequest(string sRequestXml, string sWFLinkNodeName)
    {
      try
      {
        int iLinkNodePos = sRequestXml.IndexOf(StartNode(sWFLinkNodeName));
        if (iLinkNodePos > 0)
        {
          string sEndLinkTag = EndNode(sWFLinkNodeName);
          int iEndLinknodePos = sRequestXml.IndexOf(sEndLinkTag, iLinkNodePos);
          if (iEndLinknodePos > 0)
          {
            iEndLinknodePos += sEndLinkTag.Length;

            DataContractSerializer serWFLink = new DataContractSerializer(typeof(WorkflowLink));

            // The link's own element name is replaced by WorkflowLink in its start tag and its
            // closing tag only.
            StringBuilder sbRequestBody = new StringBuilder(sRequestXml, iLinkNodePos, iEndLinknodePos - iLinkNodePos, iEndLinknodePos);

            // The first range is the name just after '<'. The second range starts at the closing
            // tag and uses the length after the first replace, so </Link> becomes
            // </d4p1:WorkflowLink>.
            sbRequestBody.Replace(sWFLinkNodeName, "d4p1:WorkflowLink", 1, sWFLinkNodeName.Length);
            sbRequestBody.Replace(sWFLinkNodeName, "d4p1:WorkflowLink", sbRequestBody.Length - sEndLinkTag.Length, sEndLinkTag.Length);

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(sbRequestBody.ToString());

            using (MemoryStream ms = new MemoryStream())
            {
              using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(ms))
              {
                xDoc.WriteTo(writer);
                writer.Flush();
                ms.Position = 0;
                object o = serWFLink.ReadObject(ms);
                return o as WorkflowLink;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
      return null;
    }

    /// <summary>
    /// Reparses the stored text on every write; passing true marks the body as buffered, so it may
    /// be written more than once.
    /// </summary>
    class CorrectedBodyWriter : BodyWriter
    {
      private string m_sText;
      public CorrectedBodyWriter(string sText) : base(true)
      {
        m_sText = sText;
      }
      protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
      {
        XmlDocument xd = new XmlDocument();
        xd.LoadXml(m_sText);
        xd.WriteTo(writer);
        writer.Flush();
      }
    }

    /// <summary>
    /// Returns new settings on each access; with CheckCharacters off, characters that XML forbids
    /// pass through the writer instead of throwing.
    /// </summary>
    private static XmlWriterSettings XmlWriterSettings
    {
      get
      {
        return new XmlWriterSettings
        {
          Indent = true,
          IndentChars = "  ",
          CheckCharacters = false
        };
      }
    }

    private const string SLNamespacePrefix = " xmlns:d4p1=\"";

    /// <summary>
    /// Matched literally, so a LinkType element with other attributes or another namespace form
    /// isn't found.
    /// </summary>
    private const string CSHTML5LinkTypeNode = "<LinkType xmlns=\"http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer\">";
    private const string LinkTypeNodeEnd = "</LinkType>";


    /// <summary>
    /// {0} takes the class fragment. The declared d4p1, i and z prefixes are what the later
    /// rewrites and parses of the link text rely on.
    /// </summary>
    private const string TypeAttributeFormat = " xmlns:d4p1=\"http://schemas.datacontract.org/2004/07/Dorneno.Workflow.Designer\"" +
                                               " xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"" +
                                               " z:Id=\"i1\"" +
                                               " i:type=\"d4p1:Workflow{0}Link\"" +
                                               " xmlns:z=\"http://schemas.microsoft.com/2003/10/Serialization/\"";

    private const string EndNodeLine = ">\r\n";

    private const string StartBodyTag = "<s:Body>";
    private const string EndBodyTag = "</s:Body>";

  }
}
