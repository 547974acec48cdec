// Engine utilities that the XML and CSV import (429) uses and the first commit declares nowhere,
// written from how it calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Abstractions;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The file system the import reads and writes through.</summary>
		public static IFileSystem FileSystem { get; set; } = new FileSystem();

		/// <summary>The CRC-32 of the text (NortaLia's, under the name its callers use).</summary>
		public static int DornenoCrc32(string sVal)
		{
			return Dorneno.NortaLia.DornenoCrc32(sVal);
		}

		/// <summary>The CRC-32 of the text, going on from a CRC given.</summary>
		public static int DornenoCrc32(int iCrc, string sVal)
		{
			return Dorneno.NortaLia.DornenoCrc32(iCrc, sVal);
		}

		/// <summary>The folder the program runs from.</summary>
		public static string BaseDirectory
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>The text is made of hexadecimal digits only (an item key); false when empty.</summary>
		public static bool IsHexaDecimal(string sText)
		{
			if (string.IsNullOrEmpty(sText))
				return false;
			foreach (char c in sText)
				if (!Uri.IsHexDigit(c))
					return false;
			return true;
		}

		/// <summary>The text (HTML or plain) with every character outside ASCII written as a numeric entity (&amp;#N;); the
		/// markup stays as it is.</summary>
		public static string HtmlEntityEncode(string sText)
		{
			if (string.IsNullOrEmpty(sText))
				return sText;
			var sb = new StringBuilder(sText.Length);
			for (int i = 0; i < sText.Length; i++)
			{
				if (sText[i] < 128)
					sb.Append(sText[i]);
				else if (char.IsHighSurrogate(sText[i]) && i + 1 < sText.Length && char.IsLowSurrogate(sText[i + 1]))
					sb.Append("&#").Append(char.ConvertToUtf32(sText[i], sText[++i])).Append(';');
				else
					sb.Append("&#").Append((int)sText[i]).Append(';');
			}
			return sb.ToString();
		}

		/// <summary>A reader of the text file and the encoding its byte order mark names.</summary>
		public static StreamReader OpenStreamReaderWithEncoding(string sFile, out Encoding encoding)
		{
			encoding = GetFileEncoding(sFile);
			return new StreamReader(sFile, encoding, true);
		}

		/// <summary>
		/// The values of one CSV record: fields split on the delimiter, a field in double quotes may hold
		/// the delimiter, doubled quotes and line breaks (the next lines are then read from the reader).
		/// </summary>
		public static string[] GetCsvValues(string sLine, TextReader reader, char cDelim)
		{
			var values = new List<string>();
			var field = new StringBuilder();
			bool bQuoted = false;
			string sRest = sLine ?? string.Empty;
			while (true)
			{
				for (int i = 0; i < sRest.Length; i++)
				{
					char c = sRest[i];
					if (bQuoted)
					{
						if (c == '"' && i + 1 < sRest.Length && sRest[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else if (c == '"')
							bQuoted = false;
						else
							field.Append(c);
					}
					else if (c == '"')
						bQuoted = true;
					else if (c == cDelim)
					{
						values.Add(field.ToString());
						field.Clear();
					}
					else
						field.Append(c);
				}
				if (!bQuoted || reader == null)
					break;
				sRest = reader.ReadLine();
				if (sRest == null)
					break;
				field.Append(Environment.NewLine);
			}
			values.Add(field.ToString());
			return values.ToArray();
		}

		/// <summary>Transforms the XML file with the style sheet file into a new temporary file (.tmp), whose name is returned.</summary>
		public static string XslTransformFiles(string sXmlFile, string sXslFile)
		{
			return XslTransformFiles(sXmlFile, sXslFile, null);
		}

		/// <summary>Transforms the XML file with the style sheet file and arguments into a new temporary file (.tmp), whose name is returned.</summary>
		public static string XslTransformFiles(string sXmlFile, string sXslFile, XsltArgumentList arglist)
		{
			var xslt = new XslCompiledTransform();
			xslt.Load(sXslFile, XsltSettings.TrustedXslt, new XmlUrlResolver());
			string sResultFile = Path.GetTempFileName();
			using (var output = FileSystem.File.Create(sResultFile))
				xslt.Transform(new XPathDocument(sXmlFile), arglist, output);
			return sResultFile;
		}

		/// <summary>The result of a loaded style sheet with its arguments on the XML stream, from its start.</summary>
		public static Stream XslTransformStreams(Stream xmlStream, XslTransform xslt, XsltArgumentList arglist)
		{
			var result = new MemoryStream();
			xslt.Transform(new XPathDocument(xmlStream), arglist, result);
			result.Position = 0;
			return result;
		}

		/// <summary>The result of the style sheet stream on the XML stream, from its start.</summary>
		public static Stream XslTransformStreams(Stream xmlStream, Stream xslStream)
		{
			var xslt = new XslCompiledTransform();
			using (var xr = XmlReader.Create(xslStream))
				xslt.Load(xr);
			var result = new MemoryStream();
			xslt.Transform(new XPathDocument(xmlStream), null, result);
			result.Position = 0;
			return result;
		}
	}
}
