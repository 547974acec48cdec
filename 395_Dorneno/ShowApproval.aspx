<%@ Page Language="C#" Inherits="QuanoBex.ShowApproval" %>
<%-- The plainest markup of the page QuanoBex.ShowApproval (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<asp:Label ID="approvalInfo" runat="server" />
<asp:Label ID="closeWindow" runat="server" />
</form>
</body>
</html>
