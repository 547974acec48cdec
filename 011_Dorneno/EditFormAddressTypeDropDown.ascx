<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormAddressTypeDropDown" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormAddressTypeDropDown (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Label ID="lblDefaultAddressTypeValue" runat="server" />
<asp:CheckBox ID="chkDefaultAddressType" runat="server" />
