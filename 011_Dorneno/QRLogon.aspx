<%@ Page Language="C#" Inherits="Dorneno.SydaFen.QRLogon" %>
<%-- The plainest markup of the page Dorneno.SydaFen.QRLogon (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<asp:Image ID="ImageQRCode" runat="server" />
</asp:Content>
