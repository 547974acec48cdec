// The remoting contract of the background service (223's BackgroundServiceCall implements it; the sites 011, 012 and
// 395 call it through Common.GetServiceObject), declared in no file: written from the implementation's members.
namespace Dorneno.BackgroundServices
{
	public interface IBackgroundServiceCall
	{
		void SendCall(string sCall, string sAction, string sParameters, string sUserName);
		string GetStatus(string sUserName = null, bool bIncludeActionsOfOtherUser = false);
		string GetStatusForProcess(string sProcessID);
		string GetContinuousBackgroundProcStatus();
		bool RestartContinuousProcess(string id);
		bool SendRemoveProcessCall(string sProcessID);
		bool ToggleEnableContinuousProcess(string id);
		void ToggleTracingForProcess(string id);
		string GetRemoteContinuousProcessXml(string sProcessName);
	}
}
