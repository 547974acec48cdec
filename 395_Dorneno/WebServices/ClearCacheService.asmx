<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ClearCacheService, QuanoBex" %>
