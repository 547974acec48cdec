<%@ Application Inherits="RebusWeb" Language="C#" %>
