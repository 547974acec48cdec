<%@ Page Language="C#" Inherits="TemplateBlocks" %>
<%@ Register TagPrefix="uc" TagName="TemplateBlockControl" Src="~/TemplateBlockControl.ascx" %>
<%-- The plainest markup of the page TemplateBlocks (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:TemplateBlockControl ID="TemplateBlock1" runat="server" />
</form>
</body>
</html>
