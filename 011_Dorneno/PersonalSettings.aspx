<%@ Page Language="C#" Inherits="PersonalSettings" %>
<%@ Register TagPrefix="cc1" Namespace="Dorneno.TorraDex" Assembly="Dorneno.TorraDex" %>
<%@ Register TagPrefix="asp2" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the page PersonalSettings (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:DornenoScriptManager ID="smUserSettings" runat="server" />
<asp:Panel ID="pnlTabStrip" runat="server" />
<div id="ulTabs" runat="server"></div>
<div id="divPersonalSetting" runat="server"></div>
<asp:Panel ID="pnlUserSettings" runat="server" />
<div id="divUserSettingHeader" runat="server"></div>
<div id="divUserName" runat="server"></div>
<asp2:DornenoUserImage ID="duiCurUsr" runat="server" />
<asp:Label ID="lblUserName" runat="server" />
<asp:Button ID="btnChangePassword" runat="server" />
<asp2:PersonalSettingsControl ID="psc" runat="server" />
<asp:Panel ID="pnlButtons" runat="server" />
<asp:Button ID="btnSave" runat="server" />
<div id="divDornenoMember" runat="server"></div>
<asp:Panel ID="pnlChangePasswordItemHeader" runat="server" />
<div id="lblChangePassWord" runat="server"></div>
<asp:Panel ID="pnlDornenoMember" runat="server" />
<asp2:DornenoMember ID="dornenoMemberControl" runat="server" />
<asp:HiddenField ID="hdfPersonalSettingWindowMode" runat="server" />
</asp:Content>
