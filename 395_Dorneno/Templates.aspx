<%@ Page Language="C#" Inherits="Templates" %>
<%@ Register TagPrefix="uc" TagName="TemplateControl" Src="~/TemplateControl.ascx" %>
<%-- The plainest markup of the page Templates (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:TemplateControl ID="Template1" runat="server" />
</form>
</body>
</html>
