<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormField" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormField (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
