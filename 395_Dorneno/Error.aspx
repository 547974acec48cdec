<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Error" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.Error (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<asp1:DornenoUnexpectedErrorControl ID="errControl" runat="server" />
<table id="tdExpectedError" runat="server"></table>
<div id="errormessage" runat="server"></div>
</form>
</body>
</html>
