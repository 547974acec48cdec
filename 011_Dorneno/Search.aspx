<%@ Page Language="C#" Inherits="Dorneno.SydaFen.Search" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="cc2" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="asp3" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page Dorneno.SydaFen.Search (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<!DOCTYPE html>
<html>
<head runat="server"></head>
<body>
<form runat="server">
<cc1:DornenoScriptManager ID="smsearch" runat="server" />
<div id="divHeader" runat="server"></div>
<div id="divSearchInputs" runat="server"></div>
<div id="divSearchBox" runat="server"></div>
<asp:TextBox ID="txtSearchQuery" runat="server" />
<cc2:AutoCompleteExtender ID="aceFulltextSearch" runat="server" />
<div id="divSearchBtn" runat="server"></div>
<asp:Button ID="btnSearch" runat="server" />
<div id="divContent" runat="server"></div>
<div id="divRecentSearches" runat="server"></div>
<div id="divRecentSearchesTitle" runat="server"></div>
<asp:Label ID="lblRecentSearchesHeader" runat="server" />
<div id="divRecentSearchesList" runat="server"></div>
<div id="ulRecentSearches" runat="server"></div>
<div id="divTabs" runat="server"></div>
<asp:Table ID="tblItemTypes" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trItemTypes" runat="server" /></asp:Table>
<asp:HiddenField ID="hdnSearchResultsPageNumber" runat="server" />
<asp:HiddenField ID="hdnSearchResultsPageCount" runat="server" />
<asp:HiddenField ID="hdnSelectedItemType" runat="server" />
<div id="divRepeater" runat="server"></div>
<asp:Repeater ID="rptrResults" runat="server" />
<asp3:DornenoPaginationControl ID="dpcBottom" runat="server" />
<div id="divFooter" runat="server"></div>
<div id="divContentSPA" runat="server"></div>
</form>
</body>
</html>
