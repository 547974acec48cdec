/*
 * Turns a collected message file into a standalone XML element, and moves rejected files aside.
 * GetSerialisableNode chains the steps: AddXmlDeclaration reads the file and forces a UTF-8
 * declaration, the version text is rewritten, the text is parsed, and ExtractSoapBody looks for a
 * SOAP-style Body wrapper. GetCorrectedMessage is the fallback when no Body is found.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Dorneno.Integrations.StUFLVO.Common;
using log4net;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
	public static class CollectorUtility
	{
		#region Constants
		private const string DefaultXmlHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
		#endregion

		#region Private Variables
		private static readonly ILog Logger = LogManager.GetLogger(typeof(CollectorUtility));
		#endregion

		/// <summary>
		/// Example: an Envelope holding a Body with a vrgDi01WijzigStatus child yields a new
		/// vrgDi01WijzigStatus element, while a file whose root is that element comes back through
		/// the fallback. Parse errors from LoadXml reach the caller.
		/// </summary>
		public static XmlNode GetSerialisableNode(string filePath)
		{
			var content = AddXmlDeclaration(filePath);
			content = Utility.ModifyLVOVersion(content, "0311", "0312");
			var doc = new XmlDocument();
			doc.LoadXml(content);
			return ExtractSoapBody(doc) ?? GetCorrectedMessage(doc);
		}

		private static XmlNode GetCorrectedMessage(XmlDocument document)
		{
			XmlNode correctedMessage = null;
			if (document.DocumentElement != null)
			{
				// Only the root's local name and inner XML are copied, so its prefix, namespace
				// and attributes are not carried over.
				correctedMessage = document.CreateElement(document.DocumentElement.LocalName);
				correctedMessage.InnerXml = document.DocumentElement.InnerXml;
			}
			return correctedMessage;
		}

		/// <summary>
		/// Each later sibling overwrites the result of an earlier one, so the last non-null child
		/// result wins.
		/// </summary>
		private static XmlNode ExtractSoapBody(XmlDocument document)
		{
			XmlNode messageNode = null;

			// Body is matched by local name alone, so a Body in any namespace counts, and only its
			// first child is taken.
			foreach (XmlNode node in document.ChildNodes)
			{
				if (node.LocalName == "Body" && node.FirstChild != null)
				{
					messageNode = document.CreateElement(node.FirstChild.LocalName);
					messageNode.InnerXml = node.FirstChild.InnerXml;
				}
				else
				{
					messageNode = ExtractSoapBody(node) ?? messageNode;
				}
			}

			return messageNode;
		}

		/// <summary>
		/// Searches one subtree depth first. Each call builds a fresh XmlDocument, so a node found
		/// below the top level belongs to that new document, not to the loaded one.
		/// </summary>
		private static XmlNode ExtractSoapBody(XmlNode node)
		{
			XmlNode messageNode = null;
			var document = new XmlDocument();
			if (node.LocalName == "Body" && node.FirstChild != null)
			{
				messageNode = document.CreateElement(node.FirstChild.LocalName);
				messageNode.InnerXml = node.FirstChild.InnerXml;
			}
			else
			{
				foreach (XmlNode childNode in node.ChildNodes)
				{
					messageNode = ExtractSoapBody(childNode) ?? messageNode;
				}
			}

			return messageNode;
		}

		private static string AddXmlDeclaration(string filePath)
		{
			Encoding encoding;
			// The reader only reads the first node to learn the declared encoding; UTF-8 is the
			// fallback.
			using (var reader = new XmlTextReader(filePath))
			{
				reader.Read();
				encoding = reader.Encoding ?? Encoding.UTF8;
			}
			var content = File.ReadAllText(filePath, encoding);
			// The text is already decoded, so a declaration that differs, say one naming
			// ISO-8859-1, is swapped for the UTF-8 header. A missing declaration is inserted.
			if (content.StartsWith("<?xml"))
			{
				if (!content.StartsWith(DefaultXmlHeader))
				{
					content = content.Replace(content.Substring(0, content.IndexOf('>') + 1), DefaultXmlHeader);
				}
			}
			else
			{
				content = content.Insert(0, DefaultXmlHeader);
			}

			return content;
		}

		public static void MoveToFaildeDirectory(string sourceFilePath, string destinationDirectoryPath, string prefix)
		{
			try
			{
				Logger.Debug("MoveToFaildeDirectory:Start");
				if (!string.IsNullOrEmpty(prefix))
				{
					prefix = prefix + "-";
				}
				var info = new FileInfo(sourceFilePath);
				// Example: prefix UNSUPPORTED and file a.xml give UNSUPPORTED-, then a new GUID,
				// then a.xml, with no separator after the GUID.
				var destinationFileName = prefix + Guid.NewGuid() + info.Name;
				var destinationFilePath = Path.Combine(destinationDirectoryPath, destinationFileName);
				Logger.InfoFormat("Moving file:{0} to file:{1}", sourceFilePath, destinationFilePath);
				// The file is copied and then deleted rather than moved. Any failure is only
				// logged, so callers cannot tell whether the file left its folder.
				File.Copy(sourceFilePath, destinationFilePath, overwrite: true);
				File.Delete(sourceFilePath);
				Logger.Info("Moving of files done successfully.");
				Logger.Debug("MoveToFaildeDirectory:End");
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}
	}
}
