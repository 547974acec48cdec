<%@ Page Language="C#" Inherits="Decos.SydaFen.SupportPage" %>
<%-- The plainest markup of the page Decos.SydaFen.SupportPage (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<iframe id="ifSupport" src="<%: SupportURL %>" style="width:100%;height:100%;border:none"></iframe>
</asp:Content>
