<%@ Page Language="C#" Inherits="Dorneno.SydaFen.DecisionMakingDetails" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%@ Register TagPrefix="uc" TagName="DornenoPendingItemSummary" Src="~/DornenoPendingItemSummary.ascx" %>
<%@ Register TagPrefix="uc" TagName="DornenoDecisionMakingConcept" Src="~/DornenoDecisionMakingConcept.ascx" %>
<%-- The plainest markup of the page Dorneno.SydaFen.DecisionMakingDetails (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<cc1:DornenoScriptManager ID="smDecisionMakingDetail" runat="server" />
<asp2:DornenoSubTitle ID="wpDornenoSubTitle" runat="server" />
<div id="divSubTitleMargin" runat="server"></div>
<uc:DornenoPendingItemSummary ID="wpDornenoPendingItemSummary" runat="server" />
<asp:HiddenField ID="hdnCurStepIdx" runat="server" />
<asp:HiddenField ID="hdnPendingItemKey" runat="server" />
<asp:UpdatePanel ID="upDMD" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="btnPostback" runat="server" />
<uc:DornenoDecisionMakingConcept ID="wpConceptTab" runat="server" />
<asp2:DornenoDecisionMakingApproval ID="wpApprovalTab" runat="server" />
<asp2:DornenoDecisionMakingMeeting ID="wpMeetingTab" runat="server" />
<asp2:DornenoDecisionMakingProcess ID="wpProcessTab" runat="server" />
<uc:DornenoDecisionMakingConcept ID="wpDecisionTab" runat="server" />
<div id="spanCommentsHeader" runat="server"></div>
<asp2:WfItemNotes ID="wpIcActivityPane" runat="server" />
<asp:Wizard ID="wz" runat="server"><WizardSteps><asp:WizardStep ID="wzsConcept" runat="server" /><asp:WizardStep ID="wzsApprove" runat="server" /><asp:WizardStep ID="wzsCollect" runat="server" /><asp:WizardStep ID="wzsProcess" runat="server" /><asp:WizardStep ID="wzsDecision" runat="server" /></WizardSteps></asp:Wizard>
</form>
</body>
</html>
