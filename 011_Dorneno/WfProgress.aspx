<%@ Page Language="C#" Inherits="WorkflowTest.WfProgress" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page WorkflowTest.WfProgress (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="wfProgressHeader" runat="server"><title id="lblTitle" runat="server"></title></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp1:WfTitle ID="WfTitleControl" runat="server" />
<asp1:WfTreeLayout ID="WfTreeLayoutControl" runat="server" />
</form>
</body>
</html>
