<%@ Page Language="C#" Inherits="Dorneno.SydaFen.ViewFileFullImageView" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.ViewFileFullImageView (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="form1" runat="server">
<cc1:DornenoScriptManager ID="ScriptManager1" runat="server" />
<input type="hidden" id="inpShowNotes" runat="server" />
<input type="hidden" id="inpShowMarkings" runat="server" />
<div id="fullcontainer" runat="server"></div>
</form>
</body>
</html>
