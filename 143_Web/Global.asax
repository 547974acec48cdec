<%@ Application Inherits="Dorneno.Kcs.SocialMedia.Web.Global" Language="C#" %>
