<%@ Page Language="C#" Inherits="QuanoBex.TeamSyncZip" %>
<%-- The plainest markup of the page QuanoBex.TeamSyncZip (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<div id="divMessage" runat="server"></div>
<div id="divFailMessage" runat="server"></div>
</form>
</body>
</html>
