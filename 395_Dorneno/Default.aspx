<%@ Page Language="C#" Inherits="Dorneno.QuanoBex.Welcome" MasterPageFile="~/_Default.master" %>
<%@ Register TagPrefix="uc" TagName="WelcomeControl" Src="~/WelcomeControl.ascx" %>
<%-- The site's start page, where the sign-in sends the user (~/Default.aspx; no file holds it): the welcome page's controls
     (Welcome's code-behind) in the site's frame with its menu (the master _Default). --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptProxy1" runat="server" />
<uc:WelcomeControl ID="WelcomeControl" runat="server" />
</asp:Content>
