<%@ Page Language="C#" Inherits="QuanoBex.DornenoBackgroundStatusFrame" %>
<%-- The plainest markup of the page QuanoBex.DornenoBackgroundStatusFrame (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<div id="container" runat="server"></div>
</form>
</body>
</html>
