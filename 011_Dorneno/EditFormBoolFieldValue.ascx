<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormBoolFieldValue" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormBoolFieldValue (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:CheckBox ID="chkValue" runat="server" />
