<%@ Page Language="C#" Inherits="SystemConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SystemConfigurationControl" Src="~/SystemConfigurationControl.ascx" %>
<%-- The plainest markup of the page SystemConfiguration (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:SystemConfigurationControl ID="SCControl1" runat="server" />
</form>
</body>
</html>
