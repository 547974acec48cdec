<%@ Page Language="C#" Inherits="QuanoBex.ConfigurationEditor" %>
<%@ Register TagPrefix="uc" TagName="ConfigurationEditorControl" Src="~/ConfigurationEditorControl.ascx" %>
<%-- The plainest markup of the page QuanoBex.ConfigurationEditor (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:ConfigurationEditorControl ID="ConfigEditor" runat="server" />
</form>
</body>
</html>
