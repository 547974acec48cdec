<%@ Page Language="C#" AutoEventWireup="true" Inherits="Dorneno.Kcs.Web.ManagementConsole.LoggedOut" %>
