<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormPartnerSelector" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormPartnerSelector (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
