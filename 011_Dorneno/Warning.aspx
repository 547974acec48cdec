<%@ Page Language="C#" Inherits="Decos.SydaFen.Warning" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Decos.SydaFen.Warning (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<cc1:DornenoScriptManager ID="smWarning" runat="server" />
<div id="divWarningText" runat="server"></div>
<asp:Label ID="lblWarningText" runat="server" />
<div id="divSetting" runat="server"></div>
<asp:CheckBox ID="chkDontShowAgain" runat="server" />
<asp:Button ID="btnOK" runat="server" />
<asp:Button ID="btnCancel" runat="server" />
</form>
</body>
</html>
