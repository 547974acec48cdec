<%@ Page Language="C#" Inherits="Tables" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%-- The plainest markup of the page Tables (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<uc:TableControl ID="Table1" runat="server" />
</form>
</body>
</html>
