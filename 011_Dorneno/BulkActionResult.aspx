<%@ Page Language="C#" Inherits="Dorneno.SydaFen.BulkActionResult" %>
<%-- The plainest markup of the page Dorneno.SydaFen.BulkActionResult (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<div id="LabelHeader" runat="server"></div>
<div id="lblBulkResult" runat="server"></div>
<asp:Button ID="btnRefreshOverview" runat="server" />
</form>
</body>
</html>
