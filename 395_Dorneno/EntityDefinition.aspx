<%@ Page Language="C#" Inherits="EntityDefinition" %>
<%@ Register TagPrefix="uc" TagName="EntityDefinitionControl" Src="~/EntityDefinitionControl.ascx" %>
<%-- The plainest markup of the page EntityDefinition (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:EntityDefinitionControl ID="EDCONTROL" runat="server" />
</form>
</body>
</html>
