<%@ Page Language="C#" Inherits="QuanoBex.AdminData" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page QuanoBex.AdminData (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"></head>
<body>
<form id="main" runat="server">
<asp:ScriptManager ID="smEditForm" runat="server" />
<asp1:EditForm ID="MainEditForm" runat="server" />
</form>
</body>
</html>
