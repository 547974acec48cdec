<%@ Page Language="C#" Inherits="WorkflowTest.WfDetails" %>
<%@ Register TagPrefix="uc" TagName="WfDetailsForm" Src="~/WfDetailsForm.ascx" %>
<%-- The plainest markup of the page WorkflowTest.WfDetails (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="wfDetailsHeader" runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:WfDetailsForm ID="WfDetailsControl" runat="server" />
</form>
</body>
</html>
