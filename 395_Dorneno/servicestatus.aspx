<%@ Page Language="C#" Inherits="ServiceStatus" %>
<%-- The plainest markup of the page ServiceStatus (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
</form>
</body>
</html>
