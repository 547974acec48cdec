<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormTextFieldValue" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormTextFieldValue (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:Label ID="lblFldValue" runat="server" />
<asp:TextBox ID="txtFldValue" runat="server" />
<img id="cmbDropdown" runat="server" alt="" />
<input type="checkbox" id="chkLink" runat="server" />
<asp:Label ID="lblSuffix" runat="server" />
<input type="hidden" id="inpSelValue" runat="server" />
<input type="hidden" id="inpDropdownParentKey" runat="server" />
