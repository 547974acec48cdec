// The remoting interface of the background service (LantaLia, 223), which no file declared: written from the calls
// of the web parts (011, 012, 395) on the object that DornenoGlobal.GetBackgroundServiceObject hands them.
namespace Dorneno.BackgroundServices
{
	public interface IBackgroundServiceCall
	{
		void SendCall(string sCall, string sAction, string sParameters, string sUserName);
		string GetStatus(string sUserName = null, bool bIncludeActionsOfOtherUser = false);
		string GetContinuousBackgroundProcStatus();
		bool RestartContinuousProcess(string id);
		bool ToggleEnableContinuousProcess(string id);
		void ToggleTracingForProcess(string id);
		bool SendRemoveProcessCall(string sProcessID);
	}
}
