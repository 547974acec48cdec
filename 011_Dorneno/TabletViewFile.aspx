<%@ Page Language="C#" Inherits="Dorneno.SydaFen.TabletViewFile" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.TabletViewFile (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="main" runat="server">
<cc1:DornenoScriptManager ID="smEditForm" runat="server" />
<div id="divOpenExt" runat="server"></div>
</form>
</body>
</html>
