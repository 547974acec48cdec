<%@ Page Language="C#" Inherits="QuanoBex.NoAccess" %>
<%-- The plainest markup of the page QuanoBex.NoAccess (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<table id="tdExpectedError" runat="server"></table>
<div id="errormessage" runat="server"></div>
</form>
</body>
</html>
