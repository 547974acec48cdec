<%@ Page Language="C#" Inherits="Dorneno.SydaFen.SingleLogon" %>
<%-- The plainest markup of the page Dorneno.SydaFen.SingleLogon (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="loginform" runat="server">
<asp:ScriptManager runat="server" />
<input type="hidden" id="UID" runat="server" />
<input type="hidden" id="AUTO" runat="server" />
<input type="hidden" id="AutoLogin" runat="server" />
</form>
</body>
</html>
