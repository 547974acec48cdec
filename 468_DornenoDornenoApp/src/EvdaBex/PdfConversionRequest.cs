// A request to convert an item's files to PDF, which the PDF conversion (401) carries out and the background service
// (460) reads from its parameters; the first commit declares it nowhere: the members are those its callers use.
namespace Dorneno.EvdaBex
{
	public class PdfConversionRequest
	{
		/// <summary>The item (or |-list of books) whose files are converted.</summary>
		public string SourceKey { get; set; } = string.Empty;

		/// <summary>Only these files (|-list of keys); all of the item's files when empty.</summary>
		public string BlobKeys { get; set; }

		/// <summary>The description the converted copy gets.</summary>
		public string TargetFileDesc { get; set; } = string.Empty;

		public string UserName { get; set; } = string.Empty;

		public bool SignPdf { get; set; }

		/// <summary>The PDF is added as a new file beside the original instead of replacing it.</summary>
		public bool CreateNewCopy { get; set; }

		public bool IsScanPdf { get; set; }

		/// <summary>The request as the background job is handed it: an element per member under the document's root
		/// (as the XML serializer writes the class); a member that is not there keeps its default.</summary>
		public static PdfConversionRequest FromXml(System.Xml.XmlDocument document)
		{
			var request = new PdfConversionRequest();
			if (document == null || document.DocumentElement == null)
				return request;
			foreach (var property in typeof(PdfConversionRequest).GetProperties())
			{
				System.Xml.XmlElement element = document.DocumentElement[property.Name];
				if (element == null)
					continue;
				if (property.PropertyType == typeof(bool))
					property.SetValue(request, element.InnerText.ConvertNullToBool());
				else
					property.SetValue(request, element.InnerText);
			}
			return request;
		}

		/// <summary>The request as FromXml reads it: an element per member that is set, booleans as 1 or 0.</summary>
		public string ToXml()
		{
			var element = new System.Xml.Linq.XElement("PdfConversionRequest");
			foreach (var property in typeof(PdfConversionRequest).GetProperties())
			{
				object value = property.GetValue(this);
				if (value != null)
					element.Add(new System.Xml.Linq.XElement(property.Name, value is bool ? ((bool)value ? "1" : "0") : value));
			}
			return element.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
		}
	}
}
