<%@ Control Language="C#" Inherits="Dorneno.QuanoBex.WorkflowControl" %>
<%-- The plainest markup of the control Dorneno.QuanoBex.WorkflowControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
