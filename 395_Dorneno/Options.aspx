<%@ Page Language="C#" Inherits="Options" %>
<%@ Register TagPrefix="uc" TagName="OptionsControl" Src="~/OptionsControl.ascx" %>
<%-- The plainest markup of the page Options (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:OptionsControl ID="OptionsControl1" runat="server" />
</form>
</body>
</html>
