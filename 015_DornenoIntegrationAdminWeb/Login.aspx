<%@ Page Language="C#" Inherits="Dorneno.Integration.Admin.Web.Login" %>
<%-- The plainest markup of the page Dorneno.Integration.Admin.Web.Login (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
</form>
</body>
</html>
