<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Approval" %>
<%-- The plainest markup of the page Dorneno.QuanoBex.Approval (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptProxy1" runat="server" />
<asp:Panel ID="LoginPanel1" runat="server" />
<table><tr><td id="loginInfo" runat="server"></td></tr></table>
<input type="text" id="txtLoginName" runat="server" />
<asp:RequiredFieldValidator ID="userName" runat="server" Visible="false" />
<input type="password" id="txtPassword" runat="server" />
<asp:Image ID="imgStatus" runat="server" />
<asp:Label ID="lblMsg" runat="server" />
<input type="submit" id="btnLogin" runat="server" />
<input type="submit" id="btnCancel" runat="server" />
<input type="submit" id="btnEmail" runat="server" />
</form>
</body>
</html>
