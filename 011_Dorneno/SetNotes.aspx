<%@ Page Language="C#" Inherits="Dorneno.SydaFen.SetNotes" %>
<%-- The plainest markup of the page Dorneno.SydaFen.SetNotes (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<textarea id="txtNotes" runat="server"></textarea>
<asp:Button ID="btnSaveNotes" runat="server" OnClick="btnSaveNotes_Click" />
</asp:Content>
