<%@ Page Language="C#" Inherits="QuanoBex.LogFile" %>
<%-- The plainest markup of the page QuanoBex.LogFile (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:Literal ID="ltrlLogFile" runat="server" />
</form>
</body>
</html>
