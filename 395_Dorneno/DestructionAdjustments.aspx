<%@ Page Language="C#" Inherits="QuanoBex.DestructionAdjustments" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page QuanoBex.DestructionAdjustments (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="DestructionAdjustment" runat="server">
<asp:ScriptManager ID="smDestructionAdjustment" runat="server" />
<asp:HiddenField ID="hdnCheckedItemKeys" runat="server" />
<asp:HiddenField ID="hdnUnCheckedItemKeys" runat="server" />
<asp:HiddenField ID="hdnActive" runat="server" />
<asp1:DornenoBookTable ID="dbtDestructionList" runat="server" />
</form>
</body>
</html>
