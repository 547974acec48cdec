namespace Dorneno.Kcs.Phone.Mitel.AdvCCService
{
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advACDRequestHelpCompletedEventHandler(object sender, advACDRequestHelpCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advACDSilentMonitorCompletedEventHandler(object sender, advACDSilentMonitorCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advACDSilentMonitorExCompletedEventHandler(object sender, advACDSilentMonitorExCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advAssignCallerIdCompletedEventHandler(object sender, advAssignCallerIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advCoachCallCompletedEventHandler(object sender, advCoachCallCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advCancelACDResezeWorkTimerCompletedEventHandler(object sender, advCancelACDResezeWorkTimerCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advCancelACDWorkTimerCompletedEventHandler(object sender, advCancelACDWorkTimerCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advClearCoachCallCompletedEventHandler(object sender, advClearCoachCallCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advCancelTrunkMakeBusyCompletedEventHandler(object sender, advCancelTrunkMakeBusyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDAgentStatusCompletedEventHandler(object sender, advGetACDAgentStatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDAgentStatusExCompletedEventHandler(object sender, advGetACDAgentStatusExCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDAgentDescriptionCompletedEventHandler(object sender, advGetACDAgentDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDAgentIdCompletedEventHandler(object sender, advGetACDAgentIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACD2GroupDescriptionCompletedEventHandler(object sender, advGetACD2GroupDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACD2GroupIdCompletedEventHandler(object sender, advGetACD2GroupIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACD2PathDescriptionCompletedEventHandler(object sender, advGetACD2PathDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACD2PathIdCompletedEventHandler(object sender, advGetACD2PathIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDGroupStatusCompletedEventHandler(object sender, advGetACDGroupStatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDXGroupDescriptionCompletedEventHandler(object sender, advGetACDXGroupDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetACDXGroupIdCompletedEventHandler(object sender, advGetACDXGroupIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void advGetCallStatusCompletedEventHandler(object sender, advGetCallStatusCompletedEventArgs e);
}
