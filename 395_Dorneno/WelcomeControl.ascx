<%@ Control Language="C#" Inherits="Dorneno.QuanoBex.WelcomeControl" %>
<%-- The plainest markup of the control Dorneno.QuanoBex.WelcomeControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
