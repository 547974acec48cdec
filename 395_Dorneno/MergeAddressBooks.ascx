<%@ Control Language="C#" Inherits="QuanoBex.Controls.MergeAddressBooks" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%@ Register TagPrefix="cc2" Namespace="skmExtendedControls" Assembly="skmExtendedControls" %>
<%-- The plainest markup of the control QuanoBex.Controls.MergeAddressBooks (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:UpdatePanel ID="pnlBooks" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp1:DornenoTreeControl ID="dtBooks" runat="server" />
<asp:Panel ID="PnlMerge" runat="server" />
<asp:RadioButton ID="rdoManual" runat="server" />
<asp:RadioButton ID="rdoAutomatic" runat="server" />
<input type="hidden" id="hidProfileKey" runat="server" />
<input type="hidden" id="hidBookKey" runat="server" />
<input type="hidden" id="hidBookType" runat="server" />
<input type="hidden" id="hidControl" runat="server" />
<div id="divBookContentStep" runat="server"></div>
<asp1:DornenoBookTable ID="dbtData" runat="server" />
<asp:Button ID="btnConfirm" runat="server" />
<div id="divMessage" runat="server"></div>
<div id="divPrimaryMerge" runat="server"></div>
<asp:RadioButtonList ID="rblLeft" runat="server" />
<asp:Button ID="btnMergeLeft" runat="server" />
<div id="divSecondaryMerge" runat="server"></div>
<cc2:skmCheckBoxList ID="cblRight" runat="server" />
<asp:ListBox ID="lstPreserve" runat="server" />
<asp:Button ID="btnMergeRight" runat="server" />
<asp:HiddenField ID="hidCheckedOrder" runat="server" />
