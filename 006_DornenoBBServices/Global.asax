<%@ Application Inherits="Dorneno.BB.Services.Global" Language="C#" %>
