<%@ Page Language="C#" Inherits="Dorneno.SydaFen.DornenoFullTextPage" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%-- The plainest markup of the page Dorneno.SydaFen.DornenoFullTextPage (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:DornenoScriptManager ID="ScriptManager1" runat="server" />
<iframe id="frSearchCriteria" runat="server"></iframe>
<table id="tblResults" runat="server"></table>
<table><tr><td id="tdResultsLeft" runat="server"></td></tr></table>
<iframe id="frVisualizations" runat="server"></iframe>
<table><tr><td id="tdResultsRight" runat="server"></td></tr></table>
<iframe id="frSearchResults" runat="server"></iframe>
</asp:Content>
