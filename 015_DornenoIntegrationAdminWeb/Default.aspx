<%@ Page Language="C#" Inherits="Dorneno.Integration.Admin.Web.Default" %>
<%-- The plainest markup of the page Dorneno.Integration.Admin.Web.Default (no compiled class or markup of it is in any file): the controls its code-behind binds, and the Angular build's style and script tags it writes. --%>
<!DOCTYPE html>
<html>
<head runat="server"><%= AngularStyles %></head>
<body>
<form runat="server">
</form>
<%= AngularScripts %>
</body>
</html>
