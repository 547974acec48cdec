<%@ Page Language="C#" Inherits="Rights" %>
<%-- The plainest markup of the page Rights (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
</form>
</body>
</html>
