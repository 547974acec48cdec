<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Welcome" %>
<%@ Register TagPrefix="uc" TagName="WelcomeControl" Src="~/WelcomeControl.ascx" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.Welcome (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<uc:WelcomeControl ID="WelcomeControl" runat="server" />
</form>
</body>
</html>
