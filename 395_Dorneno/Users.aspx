<%@ Page Language="C#" Inherits="Users" %>
<%@ Register TagPrefix="uc" TagName="UserControl" Src="~/UserControl.ascx" %>
<%-- The plainest markup of the page Users (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:UserControl ID="User1" runat="server" />
</form>
</body>
</html>
