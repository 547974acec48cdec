<%@ Page Language="C#" Inherits="Overviews" %>
<%@ Register TagPrefix="uc" TagName="OverviewControl" Src="~/OverviewControl.ascx" %>
<%-- The plainest markup of the page Overviews (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:OverviewControl ID="Overview1" runat="server" />
</form>
</body>
</html>
