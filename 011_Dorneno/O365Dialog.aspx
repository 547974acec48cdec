<%@ Page Language="C#" Inherits="Dorneno.SydaFen.O365Dialog" %>
<%-- The plainest markup of the page Dorneno.SydaFen.O365Dialog (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<div id="message" runat="server"></div>
</form>
</body>
</html>
