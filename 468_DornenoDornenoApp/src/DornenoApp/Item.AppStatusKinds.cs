// The kinds of application status an item can have (the STATUS_KIND of APP_STATUS), as the ZGW document services
// name them: a document's check-out is kept under kind 1, as the file-part service reads it.
namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		public enum AppStatusItemKinds
		{
			AppDocument = 1
		}
	}
}
