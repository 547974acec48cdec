<%@ Page Language="C#" Inherits="Dorneno.SydaFen.OOSFrame" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.OOSFrame (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title id="title" runat="server"></title></head>
<body>
<form id="frm" runat="server">
<cc1:DornenoScriptManager ID="smOOSFrame" runat="server" />
<img id="imgWait" runat="server" alt="" />
<asp:Label ID="lblConverting" runat="server" />
</form>
</body>
</html>
