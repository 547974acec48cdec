<%@ Page Language="C#" Inherits="Restore" %>
<%@ Register TagPrefix="uc" TagName="RestoreControl" Src="~/RestoreControl.ascx" %>
<%-- The plainest markup of the page Restore (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<uc:RestoreControl ID="RestoreControl1" runat="server" />
</form>
</body>
</html>
