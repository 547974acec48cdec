<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.ExcelOverviews" %>
<%@ Register TagPrefix="uc" TagName="ExcelOverviewControl" Src="~/ExcelOverviewControl.ascx" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.ExcelOverviews (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:ExcelOverviewControl ID="AuditRecord1" runat="server" />
</form>
</body>
</html>
