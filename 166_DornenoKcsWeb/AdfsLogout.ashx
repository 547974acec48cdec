<%@ WebHandler Language="C#" Class="Dorneno.ADFS.Handlers.LogoutHandler" %>
