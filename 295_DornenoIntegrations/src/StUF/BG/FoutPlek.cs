using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG
{
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/StUF0204")]
	public enum FoutPlek
	{
		client,

		server,
	}
}
