<%@ Page Language="C#" Inherits="ExportAuditOverview" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page ExportAuditOverview (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:CheckBox ID="chkDeleteRecords" runat="server" />
<asp1:DornenoButtonBar ID="dbbReportButtons" runat="server" />
<asp:Image ID="imgTargetDatabase" runat="server" />
<asp:Label ID="lblTargetDatabase" runat="server" />
</form>
</body>
</html>
