<%@ Page Language="C#" Inherits="Dorneno.SydaFen.VisualizationPage" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.VisualizationPage (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<cc1:DornenoScriptManager ID="smVisual" runat="server" />
<asp2:DornenoVisualizationOptionsControl ID="dvoc" runat="server" />
<img id="imgResize" runat="server" alt="" />
</form>
</body>
</html>
