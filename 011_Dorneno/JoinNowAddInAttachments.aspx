<%@ Page Language="C#" Inherits="Dorneno.SydaFen.JoinNowAddInAttachments" %>
<%-- The plainest markup of the page Dorneno.SydaFen.JoinNowAddInAttachments (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<div id="divSelAttachments" runat="server"></div>
<table><tr id="trSaveSeparately" runat="server"></tr></table>
<asp:CheckBox ID="chkSaveSeparately" runat="server" />
<table><tr id="trSaveMultipleItems" runat="server"></tr></table>
<asp:DropDownList ID="ddlSaveMultipleItems" runat="server" />
<table><tr id="trSep" runat="server"></tr></table>
<div id="divFiles" runat="server"></div>
<table id="tblFiles" runat="server"></table>
<asp:Label ID="lblTotalSize" runat="server" />
<asp:Button ID="btnOk" runat="server" />
</asp:Content>
