<%@ Page Language="C#" Inherits="Dorneno.SydaFen.ViewEmail" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.ViewEmail (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title id="pageTitle" runat="server"></title></head>
<body>
<form id="form1" runat="server">
<cc1:DornenoScriptManager ID="smViewEmail" runat="server" />
</form>
</body>
</html>
