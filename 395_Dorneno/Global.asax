<%@ Application Inherits="QuanoBex.Global" Language="C#" %>
