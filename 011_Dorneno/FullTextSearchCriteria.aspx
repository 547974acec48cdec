<%@ Page Language="C#" Inherits="Dorneno.SydaFen.FullTextSearchCriteria" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="cc2" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the page Dorneno.SydaFen.FullTextSearchCriteria (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form id="frmSearchCriteria" runat="server">
<cc1:DornenoScriptManager ID="smVisual" runat="server" />
<cc2:CollapsiblePanelExtender ID="cpeHistory" runat="server" />
<asp:Panel ID="btnCpeSearchCriteria" runat="server" />
<asp:ImageButton ID="imgCpeSearchCriteria" runat="server" />
<asp:Label ID="lblCpeSearchCriteria" runat="server" />
<asp:Localize ID="Localize1" runat="server" />
<asp:Panel ID="pnlSearchCriteria" runat="server" />
<asp:HiddenField ID="hdSearchMode" runat="server" />
<table><tr><td id="trNoResults" runat="server"></td></tr></table>
<asp:Label ID="lblNoResults" runat="server" />
<asp:Button ID="btnCatchWordSearch" runat="server" />
<asp:HiddenField ID="hdCatchWordClick" runat="server" />
<asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
<asp:Panel ID="pnlSearchHistory" runat="server" />
</form>
</body>
</html>
