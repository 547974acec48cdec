<%@ Page Language="C#" Inherits="XmlSchema" %>
<%@ Register TagPrefix="uc" TagName="ObleRixSchemaControl" Src="~/ObleRixSchemaControl.ascx" %>
<%-- The plainest markup of the page XmlSchema (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:ObleRixSchemaControl ID="xmlSchema" runat="server" />
</form>
</body>
</html>
