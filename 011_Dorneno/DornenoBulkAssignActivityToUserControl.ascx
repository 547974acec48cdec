<%@ Control Language="C#" Inherits="Dorneno.TorraDex.BulkControls.DornenoBulkAssignActivityToUserControl" %>
<%@ Register TagPrefix="asp1" Namespace="EditFormControls" Assembly="ASP" %>
<%@ Register TagPrefix="uc" TagName="EditFormTextFieldValue" Src="~/EditFormTextFieldValue.ascx" %>
<%-- The plainest markup of the control Dorneno.TorraDex.BulkControls.DornenoBulkAssignActivityToUserControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divMain" runat="server"></div>
<asp:Panel ID="pnlData" runat="server" />
<div id="divHelpText" runat="server"></div>
<asp:Label ID="lblHelpText" runat="server" />
<div id="divForwardItem" runat="server"></div>
<asp1:EditFormFieldDescription ID="effDesc" runat="server" />
<uc:EditFormTextFieldValue ID="effText" runat="server" />
<asp:Label ID="lblRemarks" runat="server" />
<asp:TextBox ID="tb_e_Remarks" runat="server" />
<asp:Button ID="btnSave" runat="server" />
