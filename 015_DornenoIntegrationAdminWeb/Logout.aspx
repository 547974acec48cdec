<%@ Page Language="C#" Inherits="Dorneno.Integration.Admin.Web.Logout" %>
<%-- The plainest markup of the page Dorneno.Integration.Admin.Web.Logout (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:HyperLink ID="lnkHome" runat="server" />
</form>
</body>
</html>
