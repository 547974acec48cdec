<%@ Page Language="C#" Inherits="QuanoBex.CleanUp" %>
<%@ Register TagPrefix="uc" TagName="CleanDirControl" Src="~/CleanDirControl.ascx" %>
<%-- The plainest markup of the page QuanoBex.CleanUp (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<uc:CleanDirControl ID="CleanDirControl1" runat="server" />
</form>
</body>
</html>
