namespace Dorneno.DornenoApp
{
	/// <summary>
	/// The standard route plug-in of an application: initialised with the application, it counts
	/// the standard routes of an item type (-1 when it cannot).
	/// </summary>
	public interface IAppStandardRoute
	{
		void Init(App a);

		int StandardRouteCountForType(string sItemType);
	}
}
