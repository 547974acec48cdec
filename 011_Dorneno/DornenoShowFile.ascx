<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoShowFile" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoShowFile (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Button ID="btnSelectFolder" runat="server" />
<asp:Button ID="btnMainItem" runat="server" />
<input type="hidden" id="hdnSelectedFileKeys" runat="server" />
<input type="hidden" id="hdnSelectedDocumentKeys" runat="server" />
<table id="tblFiles" runat="server"></table>
<asp1:DornenoThumbnailViewer ID="ucFiles" runat="server" />
<asp:Panel ID="pnlData" runat="server" />
