<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoSearchResults" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoSearchResults (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<table id="tblSearchResults" runat="server"></table>
<asp1:DornenoPaginationControl ID="dpcTop" runat="server" />
<asp:Label ID="lblElapsedMilliseconds" runat="server" />
<asp:Label ID="lblItemCount" runat="server" />
<table><tr id="trDidYouMean" runat="server"></tr></table>
<asp:Label ID="lblDidYouMean" runat="server" />
<asp:HyperLink ID="hlSuggestSimilar" runat="server" />
<asp:Panel ID="pnlSearchResults" runat="server" />
<asp1:DornenoPaginationControl ID="dpcBottom" runat="server" />
<asp:HiddenField ID="hdnSearchResultsPageNumber" runat="server" />
<asp:HiddenField ID="hdnSearchResultsPageCount" runat="server" />
