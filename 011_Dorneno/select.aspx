<%@ Page Language="C#" Inherits="Dorneno.SydaFen.Select" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.Select (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="SelectForm" runat="server">
<cc1:DornenoScriptManager ID="smEditForm" runat="server" />
<asp:HiddenField ID="inpBookKey" runat="server" />
<asp:HiddenField ID="hdnIsExclusiveDocumentRootBook" runat="server" />
<table id="tblSelect" runat="server"></table>
<table><tr><td id="tdSelectTree" runat="server"></td></tr></table>
<asp2:DornenoTreeControl ID="dtc" runat="server" />
<asp:HiddenField ID="hfdBookKey" runat="server" />
<table><tr><td id="tdSelectBook" runat="server"></td></tr></table>
<asp2:DornenoBookTable ID="dbt" runat="server" />
<table><tr><td id="tdSelectClose" runat="server"></td></tr></table>
<asp:LinkButton ID="lbCloseSelectionWindow" runat="server" />
<img id="ibCloseSelectionWindow" runat="server" alt="" />
</form>
</body>
</html>
