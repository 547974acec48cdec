<%@ Control Language="C#" Inherits="LoginControl" %>
<%-- The administrator's sign-in, checked by the site's membership provider (DornenoMembershipProviderAdministrator): name
     and password, then (the second factor, Login.aspx?action=SHOWOTP) the mail address and the code mailed to it. The
     texts are set by the code-behind. --%>
<asp:Panel ID="pnlLogin" runat="server" DefaultButton="btnHiddenSubmit">
  <asp:Login ID="LoginForm" runat="server" OnAuthenticate="LoginForm_Authenticate" OnLoggedIn="LoginForm_OnLoggedIn" OnLoginError="LoginForm_LoginError">
    <LayoutTemplate>
      <div id="divUserName" runat="server">
        <asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" />
        <asp:TextBox ID="UserName" runat="server" />
        <asp:RequiredFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName" ValidationGroup="LoginForm" />
      </div>
      <div id="divPassword" runat="server">
        <asp:Label ID="PasswordLabel" runat="server" AssociatedControlID="Password" />
        <asp:TextBox ID="Password" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="PasswordRequired" runat="server" ControlToValidate="Password" ValidationGroup="LoginForm" />
      </div>
      <asp:CheckBox ID="RememberMe" runat="server" />
      <div id="divEmail" runat="server">
        <asp:Label ID="EmailLabel" runat="server" AssociatedControlID="txtEmail" />
        <asp:TextBox ID="txtEmail" runat="server" />
        <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" ValidationGroup="LoginForm" Enabled="false" />
      </div>
      <div id="divOTP" runat="server">
        <asp:Label ID="OTPLabel" runat="server" AssociatedControlID="txtOTP" />
        <asp:TextBox ID="txtOTP" runat="server" />
        <asp:RequiredFieldValidator ID="rfvOtp" runat="server" ControlToValidate="txtOTP" ValidationGroup="LoginForm" Enabled="false" />
        <asp:LinkButton ID="BtnResendCode" runat="server" OnClick="btnResendCode_Click" />
      </div>
      <asp:Literal ID="FailureText" runat="server" EnableViewState="false" />
      <asp:Button ID="LoginButton" runat="server" CommandName="Login" ValidationGroup="LoginForm" />
    </LayoutTemplate>
  </asp:Login>
  <asp:Button ID="btnHiddenSubmit" runat="server" Style="display:none" OnClientClick="return false;" />
</asp:Panel>
