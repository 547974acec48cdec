<%@ Page Language="C#" Inherits="Dorneno.SydaFen.DornenoFullTextPage" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.DornenoFullTextPage (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:DornenoScriptManager ID="ScriptManager1" runat="server" />
<div id="frSearchCriteria" runat="server"></div>
<table id="tblResults" runat="server"></table>
<table><tr><td id="tdResultsLeft" runat="server"></td></tr></table>
<div id="frVisualizations" runat="server"></div>
<table><tr><td id="tdResultsRight" runat="server"></td></tr></table>
<div id="frSearchResults" runat="server"></div>
</asp:Content>
