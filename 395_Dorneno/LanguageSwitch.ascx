<%@ Control Language="C#" Inherits="LanguageSwitch" %>
<%-- The plainest markup of the control LanguageSwitch (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
