<%@ Control Language="C#" Inherits="UserControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control UserControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="Tab1" runat="server" />
<uc:TabControl ID="SubTabEmail" runat="server" />
<asp:CheckBox ID="chkAccountDisabled" runat="server" />
<asp:CheckBox ID="chkUserType4" runat="server" />
<asp:Label ID="lblEmailAddress" runat="server" />
<asp:Label ID="lblEmailSignature" runat="server" />
<asp:Label ID="lblRegister" runat="server" />
<asp:Label ID="lblRegisterSentEmail" runat="server" />
<asp:Label ID="lblSendNotification" runat="server" />
<asp:Label ID="lblUserType" runat="server" />
