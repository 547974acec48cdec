<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.UserProfileService, QuanoBex" %>
