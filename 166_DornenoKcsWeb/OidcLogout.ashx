<%@ WebHandler Language="C#" Class="Dorneno.OidcClient.LogoutHandler" %>
