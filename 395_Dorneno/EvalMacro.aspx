<%@ Page Language="C#" Inherits="QuanoBex.EvalMacro" %>
<%-- The plainest markup of the page QuanoBex.EvalMacro (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager runat="server" />
<asp:TextBox ID="macrotext" runat="server" />
<asp:Button ID="btnShowParameters" runat="server" />
<asp:Button ID="btnCommitChanges" runat="server" />
<asp:Panel ID="pnlMacroTester" runat="server" />
<div id="spanTestMacroResult" runat="server"></div>
</form>
</body>
</html>
