<%@ Control Language="C#" Inherits="IxtaVex.DornenoSystemConfigurationControl" %>
<%-- The plainest markup of the control IxtaVex.DornenoSystemConfigurationControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Label ID="lblSystemCode" runat="server" />
<asp:TextBox ID="txtSystemCode" runat="server" />
<asp:Label ID="lblSystemDescription" runat="server" />
<asp:TextBox ID="txtSystemDescription" runat="server" />
<asp:Label ID="lblSystemPWD" runat="server" />
<asp:TextBox ID="txtSystemPWD" runat="server" />
<asp:Label ID="lblSystemConfirmPWD" runat="server" />
<asp:TextBox ID="txtSystemConfirmPWD" runat="server" />
<asp:Label ID="lblSystemAllowImpersonation" runat="server" />
<asp:CheckBox ID="chkSystemAllowImpersonation" runat="server" />
<table><tr id="trSystemRequiredUserPwd" runat="server"></tr></table>
<asp:Label ID="lblSystemRequireUserPwd" runat="server" />
<asp:CheckBox ID="chkSystemRequireUserPwd" runat="server" />
<asp:HiddenField ID="hdnSystemRequireUserPwd" runat="server" />
<asp:Label ID="lblClientSecret" runat="server" />
<asp:Label ID="lblClientSecretValue" runat="server" />
<img id="imgClearClientSecret" runat="server" alt="" />
<img id="imgResetClientSecret" runat="server" alt="" />
<table><tr id="trAllowedURLS" runat="server"></tr></table>
<asp:Label ID="lblAllowedURLs" runat="server" />
<asp:TextBox ID="txtAllowedURLs" runat="server" />
