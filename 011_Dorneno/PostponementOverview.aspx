<%@ Page Language="C#" Inherits="Dorneno.SydaFen.PostponementOverview" %>
<%-- The plainest markup of the page Dorneno.SydaFen.PostponementOverview (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<table id="tblPostponement" runat="server"></table>
<asp:Label ID="lblStartDate" runat="server" />
<asp:Label ID="lblActivity" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
<asp:Label ID="lblReason" runat="server" />
</asp:Content>
