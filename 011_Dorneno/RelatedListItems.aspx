<%@ Page Language="C#" Inherits="Dorneno.SydaFen.RelatedListItems" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.RelatedListItems (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="frmRelatedListItems" runat="server">
<cc1:DornenoScriptManager ID="smRelatedDocuments" runat="server" />
<div id="divNoAccessMsg" runat="server"></div>
<asp2:DornenoBookTable ID="dbtDocumentList" runat="server" />
</form>
</body>
</html>
