<%@ Application Inherits="Dorneno.SydaFen.Global" Language="C#" %>
