<%@ Page Language="C#" Inherits="Logout" %>
<%-- The plainest markup of the page Logout (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
</form>
</body>
</html>
