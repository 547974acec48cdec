<%@ Control Language="C#" Inherits="DornenoInputControl" %>
<%-- The plainest markup of the control DornenoInputControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Panel ID="pnlAddress" runat="server" />
<asp:ImageButton ID="imgAddress" runat="server" />
<asp:TextBox ID="txtAddress" runat="server" />
<asp:HiddenField ID="hfAddress" runat="server" />
<asp:LinkButton ID="lbAddress" runat="server" />
<asp:Panel ID="pnlContact" runat="server" />
<asp:ImageButton ID="imgContact" runat="server" />
<asp:TextBox ID="txtContact" runat="server" />
<asp:HiddenField ID="hfContact" runat="server" />
<asp:LinkButton ID="lbContact" runat="server" />
<asp:Panel ID="pnlDocument" runat="server" />
<asp:ImageButton ID="imgDocument" runat="server" />
<asp:TextBox ID="txtDocument" runat="server" />
<asp:HiddenField ID="hfDocument" runat="server" />
<asp:LinkButton ID="lbDocument" runat="server" />
<asp:Panel ID="pnlFolder" runat="server" />
<asp:ImageButton ID="imgFolder" runat="server" />
<asp:TextBox ID="txtFolder" runat="server" />
<asp:HiddenField ID="hfFolder" runat="server" />
<asp:LinkButton ID="lbFolder" runat="server" />
<asp:HiddenField ID="hfVisiblePanel" runat="server" />
