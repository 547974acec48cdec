<%@ Page Language="C#" Inherits="Book" %>
<%@ Register TagPrefix="uc" TagName="BookControl" Src="~/BookControl.ascx" %>
<%-- The plainest markup of the page Book (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:BookControl ID="Book1" runat="server" />
</form>
</body>
</html>
