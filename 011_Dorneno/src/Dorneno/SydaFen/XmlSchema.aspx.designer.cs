namespace Dorneno.SydaFen
{
	public partial class XmlSchema
	{
		protected System.Web.UI.WebControls.Panel pnlData;
		protected Dorneno.TorraDex.ObleRixSchemaControl xmlSchema;
	}
}
