<%@ Page Language="C#" Inherits="FieldMappings" %>
<%@ Register TagPrefix="uc" TagName="DornenoFieldMappingsControl" Src="~/DornenoFieldMappingsControl.ascx" %>
<%-- The plainest markup of the page FieldMappings (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:DornenoFieldMappingsControl ID="dfm1" runat="server" />
</form>
</body>
</html>
