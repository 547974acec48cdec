// The document type details that a merge from a case overview is given (as JSON) and declared nowhere: written from its
// callers (390's OPritaNorMergeFilesFromCaseOverview).
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Dorneno.DornenoRpt
{
	/// <summary>The document type (its name) and the books that the new documents may go to.</summary>
	[DataContract]
	public partial class DocumentTypeDetails
	{
		private List<string> m_BookKeys;

		/// <summary>The document type's name.</summary>
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public List<string> BookKeys
		{
			get { return m_BookKeys ?? (m_BookKeys = new List<string>()); }
			set { m_BookKeys = value; }
		}

		public static DocumentTypeDetails FromJson(string sJson)
		{
			using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(sJson)))
				return (DocumentTypeDetails)new DataContractJsonSerializer(typeof(DocumentTypeDetails)).ReadObject(ms);
		}
	}
}
