<%@ Page Language="C#" Inherits="Dorneno.SydaFen.AboutUs" %>
<%-- The plainest markup of the page Dorneno.SydaFen.AboutUs (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<asp:Label ID="lblVersion" runat="server" />
<asp:Label ID="lblVersionClient" runat="server" />
<asp:Label ID="lblCopyright" runat="server" />
</asp:Content>
