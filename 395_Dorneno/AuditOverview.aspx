<%@ Page Language="C#" Inherits="AuditOverview" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page AuditOverview (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp1:DornenoButtonBar ID="dbbReportButtons" runat="server" />
<div id="frameReport" runat="server"></div>
</form>
</body>
</html>
