<%@ Page Language="C#" Inherits="Userroles" %>
<%@ Register TagPrefix="uc" TagName="Controls_UserRolesControl" Src="~/Controls_UserRolesControl.ascx" %>
<%-- The plainest markup of the page Userroles (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:Controls_UserRolesControl ID="UserRolesControl1" runat="server" />
</form>
</body>
</html>
