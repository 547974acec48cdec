<%@ Page Language="C#" Inherits="Dorneno.SydaFen.FeedBack" %>
<%-- The plainest markup of the page Dorneno.SydaFen.FeedBack (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManager runat="server" />
<iframe id="ifFeedBack" src="<%: FeedBackURL %>" style="width:100%;height:100%;border:none"></iframe>
</asp:Content>
